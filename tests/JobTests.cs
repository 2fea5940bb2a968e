// One test a job, then the rules they rest on, all through play/'s scenes and
// frames. The engine's stand-in is static state, so all tests stay in this one class.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test loads a scene, steps it with chosen frame times, feeds it typed input, then reads the
/// recorded drawing, the scene's objects and the script's fields; Load clears the shared state, so
/// every test begins with it.
/// </summary>
public class JobTests
{
    static T Script<T>() where T : Component => Host.objects.SelectMany(o => o.components).OfType<T>().First();
    static GameObject Shown(string name) => Host.objects.First(o => o.name == name);
    static bool Drew(string text) => GUI.drawn.Any(d => d.text == text);

    /// <summary>
    /// One zero-time frame runs Start and the first OnGUI, so the question is set and its buttons
    /// drawn before a test reads them.
    /// </summary>
    static RandomSayi Game()
    {
        Host.Load("Game");
        Host.Frame(0);
        return Script<RandomSayi>();
    }

    /// <summary>
    /// The number's text matches a drawn answer button, so Type clicks its centre and this frame's
    /// OnGUI takes the click; zero time keeps the clock still.
    /// </summary>
    static void Answer(int answer)
    {
        Host.Type("" + answer);
        Host.Frame(0);
    }

    [Fact]
    public void IntroFadesInThenLoadsMenu()
    {
        Host.Load("Intro");
        Host.Frame(0);
        Assert.Equal(0.1f, GUI.drawn.Single(d => d.text == "fadeTexture").alpha, 3);
        Host.Frame(2);
        Assert.Equal(0.5f, GUI.drawn.Single().alpha, 3);
        Assert.Equal("Intro", Host.scene);
        Host.Frame(2.5f);
        // Single() here also shows that this frame loaded nothing, since Load would have cleared
        // the drawing; Menu comes one frame later.
        Assert.Equal(1f, GUI.drawn.Single().alpha);
        Host.Frame(0);
        Assert.Equal("Menu", Host.scene);
    }

    [Fact]
    public void QuestionOpensWithSumDecoysAndClock()
    {
        var quiz = Game();
        int sum = quiz.ikili1 + quiz.ikili2;
        Assert.InRange(quiz.ikili1, 50, 98);
        Assert.InRange(quiz.ikili2, 10, 58);
        Assert.True(Drew("Score : 0") && Drew("10") && Drew(quiz.ikili1 + " + " + quiz.ikili2));
        Assert.Equal(sum, quiz.cvp);
        Assert.InRange(sum - quiz.yecvp, 1, 14);
        Assert.InRange(quiz.yacvp - sum, 1, 14);
        // Sorted top to bottom, so rndm is the right answer's 1-based place: rndm 2 puts the sum
        // on the middle button.
        var buttons = GUI.drawn.Where(d => d.kind == "button").OrderBy(d => d.position.y).Select(d => d.text).ToArray();
        Assert.Equal(3, buttons.Length);
        Assert.Equal("" + sum, buttons[quiz.rndm - 1]);
    }

    [Fact]
    public void RightAnswerScoresAndAsksAgain()
    {
        var quiz = Game();
        // Three seconds come off the clock first, so reading 10 afterwards shows that a right
        // answer resets it.
        Host.Frame(3);
        Answer(quiz.cvp);
        Assert.Equal(1, quiz.score);
        Assert.Equal(10f, quiz.clock);
        Assert.InRange(quiz.ikili1 + quiz.ikili2 - quiz.yecvp, 1, 14);
        Assert.InRange(quiz.yacvp - quiz.ikili1 - quiz.ikili2, 1, 14);
        Host.Frame(0);
        Assert.True(Drew("Score : 1") && Drew(quiz.ikili1 + " + " + quiz.ikili2));
        Assert.Equal(1f, Shown("scoreobj").transform.position.x);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(50)]
    public void WrongAnswerEndsTheRound(int score)
    {
        var quiz = Game();
        quiz.score = score;
        Host.Frame(0);
        Answer(quiz.yecvp);
        Assert.Equal(1, quiz.gmovrint);
        Assert.False(Shown("krktr1").activeSelf);
        // Score 0 takes the branch with gmchar and the sound, score 50 the one with gmchar2 and no
        // sound.
        Assert.Equal(score < 50, Script<AudioSource>().isPlaying);
        Assert.Equal(score < 50, Shown("gmchar").activeSelf);
        Assert.Equal(score >= 50, Shown("gmchar2").activeSelf);
        Assert.True(new[] { "gmovr", "GlobalScore", "reklam", "gmbtn" }.All(name => Shown(name).activeSelf));
        Host.Frame(0);
        Assert.Equal("Score : " + score, Assert.Single(GUI.drawn).text);
        Script<AudioSource>().isPlaying = false; // the sound ends; no later frame may start it again
        Host.Frame(10.5f);
        Assert.False(Script<AudioSource>().isPlaying);
    }

    [Fact]
    public void TimeoutEndsTheRound()
    {
        var quiz = Game();
        // One frame longer than the 10-second clock; the clock stops at 0 rather than going
        // negative.
        Host.Frame(10.5f);
        Assert.Equal(0f, quiz.clock);
        Assert.True(Script<AudioSource>().isPlaying);
        Script<AudioSource>().isPlaying = false; // the sound ends; no later frame may start it again
        Host.Frame(0);
        Assert.False(Script<AudioSource>().isPlaying);
        Assert.True(Shown("gmovr").activeSelf && Shown("gmbtn").activeSelf);
        Assert.Equal("Score : 0", Assert.Single(GUI.drawn).text);
    }

    [Fact]
    public void EscapeLoadsMenu()
    {
        Game();
        // No drawn button or named object is called escape, so it becomes the next frame's key.
        Host.Type("escape");
        Host.Frame(0);
        Assert.Equal("Menu", Host.scene);
    }

    [Fact]
    public void GameOverButtonPlaysAgain()
    {
        var quiz = Game();
        // Before the round ends, typing gmbtn must not ask for a level.
        Host.Type("gmbtn");
        Assert.Null(Application.level);
        // yacvp differs from the sum, so this ends the round; typing gmbtn then has to request a
        // level, which the next frame loads as a new Game.
        Answer(quiz.yacvp);
        Host.Type("gmbtn");
        Host.Frame(0);
        Assert.Equal("Game", Host.scene);
        Assert.NotSame(quiz, Script<RandomSayi>());
    }

    [Fact]
    public void ScoresButtonShowsScores()
    {
        Host.Load("Menu");
        Host.Frame(0);
        Assert.False(Shown("Scores").activeSelf);
        Assert.Equal(Color.clear, GUI.backgroundColor);
        var button = GUI.drawn.Single(d => d.kind == "button" && d.text == "btntextr");
        // Screen is 800 by 600 and GUI y grows downward, so this is the lower-left quarter.
        Assert.True(button.position.x < Screen.width / 2 && button.position.y > Screen.height / 2);
        // A texture button's drawn text is the texture's name, so typing that name clicks it.
        Host.Type("btntextr");
        Host.Frame(0);
        Assert.True(Shown("Scores").activeSelf);
    }

    [Fact]
    public void CountdownGoesBelowZero()
    {
        Host.Load("Deneme");
        Host.Frame(0);
        Assert.True(Drew("10"));
        Host.Frame(11.2f);
        Assert.True(Drew("-1"));
    }

    /// <summary>
    /// Each row gives a starting score, the clock a right answer sets, and the widest gap between
    /// the result and either decoy.
    /// </summary>
    [Theory]
    [InlineData(10, 8f, 14)]
    [InlineData(20, 15f, 14)]
    [InlineData(30, 11f, 10)]
    public void LevelStepsChangeOperationClockAndDecoys(int score, float clock, int distance)
    {
        var quiz = Game();
        quiz.score = score;
        Host.Frame(0);
        // Only the score-30 row goes round all ten times, checking scores 31 to 40; lower rows
        // stop after one answer.
        for (int i = 0; i < 10; i++)
        {
            Answer(quiz.cvp);
            Assert.Equal(clock, quiz.clock);
            Host.Frame(0);
            int result = score < 20 ? quiz.ikili1 - quiz.ikili2 : quiz.ikili2 * quiz.ikili3;
            Assert.True(Drew(score < 20 ? quiz.ikili1 + " - " + quiz.ikili2 : quiz.ikili2 + " x " + quiz.ikili3));
            Assert.Equal(result, quiz.cvp);
            Assert.InRange(result - quiz.yecvp, 1, distance);
            Assert.InRange(quiz.yacvp - result, 1, distance);
            if (score < 30) break;
        }
    }
}
