/*
 * Runs a timed arithmetic quiz with Unity's immediate-mode GUI. Start and each correct click draw
 * fresh operands. Update picks the operation from the score, computes the correct answer and
 * counts the clock down. OnGUI draws the question and three answer buttons, with the correct one
 * in a randomly chosen row. A correct click raises the score and starts the next question, while a
 * wrong click or the clock reaching zero sets gmovrint to 1, after which OnGUI only shows the
 * end-of-game objects and score.
 */
using UnityEngine;
using UnityEngine.UI;

public class RandomSayi : MonoBehaviour {

    public Texture aTexture;
    public Texture buttonback;
    public Texture clockback;
    /// <summary>
    /// Seconds left for the current question. Update counts it down and clamps it at 0, and each
    /// correct answer resets it to a length chosen from the score.
    /// </summary>
    public float clock;
    public int score;
    /// <summary>
    /// Operands: ikili1 runs from 50 to 98 and ikili2 from 10 to 58, because integer Random.Range
    /// excludes its upper bound. Addition and subtraction use these two; multiplication uses ikili2
    /// and ikili3, which runs from 2 to 9.
    /// </summary>
    public int ikili1;
    public int ikili2;
    public int ikili3;
    /// <summary>
    /// The correct answer, recomputed every Update from the operands and cc, so after a correct
    /// click it matches the new operands by the next frame.
    /// </summary>
    public int cvp;
    /// <summary>
    /// Wrong answers: yecvp is 1 to 14 below the correct value and yacvp 1 to 14 above (1 to 10
    /// once score passes 30), so neither can equal cvp and only one button is right.
    /// </summary>
    public int yecvp;
    public int yacvp;
    public GUIStyle guiStyle;
    public GUIStyle guiStyle2;
    public GUIStyle guiStyle3;
    public GUIStyle clockstyle;
    public GUIStyle gmovrscr;

    public GameObject krktr2;
    public GameObject krktr1;
    public GameObject gmovr;
    public GameObject gmchar;
    public GameObject gmchar2;
    public GameObject reklam;
    /// <summary>
    /// 0 while a question is on screen, 1 once the game is over; OnGUI switches between its two
    /// parts on this value.
    /// </summary>
    public int gmovrint = 0;
    /// <summary>
    /// Divisors of the screen height that give the three button rows. A smaller divisor puts the
    /// button lower, so a is the top row and c the bottom; on a 1080-pixel screen they give 568,
    /// 730 and 885.
    /// </summary>
    public float a = 1.9f, b = 1.48f, c = 1.22f;
    /// <summary>
    /// Operation code set in Update from the score: 10 for addition, 8 for subtraction, 15 for
    /// multiplication.
    /// </summary>
    public int cc;
    /// <summary>
    /// Row that holds the correct answer, 1 to 3, matching the three branches in OnGUI.
    /// </summary>
    public int rndm;
    /// <summary>
    /// Scene object whose x position Update sets to the score every frame.
    /// </summary>
    public GameObject scoreobj;
    public GameObject GlobalScore;
    public GameObject gmbtn;
     




    // Use this for initialization
    void Start () {

        // Hides every end-of-game object and shows krktr1, so the scene opens in the playing
        // state.
        gmbtn.SetActive(false);
        GlobalScore.SetActive(false);
        reklam.SetActive(false);
        rndm = Random.Range(1,4);
        gmovr.SetActive(false);
        gmchar.SetActive(false);
        gmchar2.SetActive(false);
        gmovrint = 0;
        krktr1.SetActive(true);
        krktr2.SetActive(false);
        clock = 10;
        score = 0;
        // First question: score is 0 here, so the distractors are built around the sum.
        ikili1 = Random.Range(50,99);
        ikili2 = Random.Range(10, 59);
        ikili3 = Random.Range(2, 10);
        if (score >= 0){
             yecvp = (ikili1 + ikili2) - Random.Range (1, 15);
             yacvp = (ikili1 + ikili2) + Random.Range (1, 15);
        }
        if (score >= 10) {
             yecvp = (ikili1 - ikili2) - Random.Range (1, 15);
             yacvp = (ikili1 - ikili2) + Random.Range (1, 15);
        }


	
	}

    // Update is called once per frame
    void Update() {

        // transform.position returns a copy, so the vector is edited and then assigned back.
        Vector3 pos = scoreobj.transform.position;
        pos.x = score;
        scoreobj.transform.position = pos;

        // Later checks override earlier ones: score 0 to 10 gives addition, 11 to 20 subtraction,
        // and 21 and up multiplication. For example, score 15 sets 10, then 8, and stops there.
        if (score >= 0) cc = 10;
        if (score > 10) cc = 8;
        if (score > 20) cc = 15;
        if (score > 30) cc = 15;
        

       

        // Counts down in real seconds. The clamp on the next line stops a frame's overshoot from
        // leaving the clock negative, which matters because the timeout check in OnGUI tests for
        // exactly 0.
        if (clock != 0) clock -= 1 * Time.deltaTime;
        if (clock <= 0) clock = 0;
        // Example: with cc 8, ikili1 61 and ikili2 24, cvp is 37. A difference can fall below
        // zero, as 50 - 58 gives -8.
        if (cc == 10) cvp = ikili1 + ikili2;
        if (cc == 8) cvp = ikili1 - ikili2;
        if (cc == 15) cvp = ikili2 * ikili3;

        


        // Escape leaves the quiz at any time by loading scene index 1.
        if (Input.GetKeyDown("escape")){
            Application.LoadLevel(1);
        }




 
    }




    /// <summary>
    /// OnGUI can run several times a frame, once per GUI event. GUI.Button returns true only in the
    /// call that handles the click, so each click is acted on once.
    /// </summary>
    void OnGUI() {
        if (gmovrint == 0){



            // Each branch draws the same question, clock and score, then spreads cvp, yecvp and
            // yacvp over the rows. rndm 1 puts the correct answer at row a, yecvp at b and yacvp
            // at c.
            if (rndm == 1) {
               

                // Backdrop strip across the full screen width behind the question.
                GUI.DrawTexture(new Rect(Screen.width / 99, Screen.height / 6, Screen.width, Screen.height / 3.7f), aTexture);
            
                if (cc == 10) GUI.Label(new Rect(Screen.width /2.3f, Screen.height / 10, Screen.width / 1000, Screen.height / 100), "" + ikili1 + " + " + ikili2, guiStyle);
                if (cc == 8) GUI.Label(new Rect(Screen.width / 2.3f, Screen.height / 10, Screen.width / 1000, Screen.height / 100), "" + ikili1 + " - " + ikili2, guiStyle);
                if (cc == 15) GUI.Label(new Rect(Screen.width / 2.3f, Screen.height / 10, Screen.width / 1000, Screen.height / 100), "" + ikili2 + " x " + ikili3, guiStyle);
         


                

                // Clock shown rounded to whole seconds; for example, 7.6 displays as 8.
                GUI.Label(new Rect(Screen.width / 1.25f, Screen.height / 17, Screen.width / 10, Screen.height / 10), "" + Mathf.Round(clock), clockstyle);
                GUI.Label(new Rect(Screen.width / 10.12f, Screen.height / 9, Screen.width / 10, Screen.height / 10), "Score : "+score, guiStyle3);


                // Button for the correct answer; its block below rolls the next question.
                if (GUI.Button(new Rect(Screen.width / 1.44f, Screen.height / a, Screen.width / 4, Screen.height / 8), "" + cvp, guiStyle2))
                {

                    Debug.Log("Doğru Seşim");



                    ikili1 = Random.Range(50, 99);
                    ikili2 = Random.Range(10, 59);
                    ikili3 = Random.Range(2, 10);
                    // The score rises before the distractor and clock thresholds are checked, so
                    // both follow the new score, as cc does in the next Update. For example, going
                    // from 10 to 11 builds distractors from the difference and starts the clock at
                    // 8, while Update switches cc to 8.
                    score++;

                    // Later thresholds override earlier ones, matching the ranges in Update.
                    // Distractors come from the sum up to 10, the difference for 11 to 20, and the
                    // product above 20, with offsets narrowing to 1 to 10 above 30.
                    if (score >= 0){
                        yecvp = (ikili1 + ikili2) - Random.Range(1, 15);
                        yacvp = (ikili1 + ikili2) + Random.Range(1, 15);

                    }
                    if (score > 10){
                        yecvp = (ikili1 - ikili2) - Random.Range(1, 15);
                        yacvp = (ikili1 - ikili2) + Random.Range(1, 15);
                    }
                    if (score > 20){
                        yecvp = (ikili2 * ikili3) - Random.Range(1, 15);
                        yacvp = (ikili2 * ikili3) + Random.Range(1, 15);
                    }
                    if (score > 30){
                        yecvp = (ikili2 * ikili3) - Random.Range(1, 11);
                        yacvp = (ikili2 * ikili3) + Random.Range(1, 11);
                    }


                    // Time allowed for the next question: 10 s up to score 10, 8 s for 11 to 20,
                    // 15 s for 21 to 30, and 11 s above 30.
                    if (score >= 0) clock = 10;
                    if (score > 10) clock = 8;
                    if (score > 20) clock = 15;
                    if (score > 30) clock = 11;

                    // Row for the next question's correct answer, again 1 to 3.
                    rndm = Random.Range(1, 4);


                }

                // Distractor button; choosing it ends the game.
                if (GUI.Button(new Rect(Screen.width / 1.44f, Screen.height / b, Screen.width / 4, Screen.height / 8), "" + yecvp, guiStyle2))
                {
                
            
                    Debug.Log("Yanlış Seşim");
                    krktr1.SetActive(false);
                    // The sound plays only below 50 points; at 50 or more the end screen shows
                    // gmchar2 instead of gmchar.
                    if (score < 50) { GetComponent<AudioSource>().Play();}
                    // The end-of-game block further down checks this value in the same OnGUI call,
                    // so the end screen starts drawing at once, and the question part is skipped
                    // from then on.
                    gmovrint = 1;
                    gmovr.SetActive(true);

                }
                if (GUI.Button(new Rect(Screen.width / 1.44f, Screen.height / c, Screen.width / 4, Screen.height / 8), "" + yacvp, guiStyle2))
                {

                   
                    Debug.Log("Yanlış Seşim");
                    krktr1.SetActive(false);
                    if (score < 50) { GetComponent<AudioSource>().Play();}
                    gmovrint = 1;
                    gmovr.SetActive(true);
                }
            }
            // Same layout as the first branch with the rows rotated: correct answer at b, yecvp at
            // a, yacvp at c.
            if (rndm == 2)
            {


                GUI.DrawTexture(new Rect(Screen.width / 99, Screen.height / 6, Screen.width, Screen.height / 3.7f), aTexture);

                if (cc == 10) GUI.Label(new Rect(Screen.width / 2.3f, Screen.height / 10, Screen.width / 1000, Screen.height / 100), "" + ikili1 + " + " + ikili2, guiStyle);
                if (cc == 8) GUI.Label(new Rect(Screen.width / 2.3f, Screen.height / 10, Screen.width / 1000, Screen.height / 100), "" + ikili1 + " - " + ikili2, guiStyle);
                if (cc == 15) GUI.Label(new Rect(Screen.width / 2.3f, Screen.height / 10, Screen.width / 1000, Screen.height / 100), "" + ikili2 + " x " + ikili3, guiStyle);




                GUI.Label(new Rect(Screen.width / 1.25f, Screen.height / 17, Screen.width / 10, Screen.height / 10), "" + Mathf.Round(clock), clockstyle);
                GUI.Label(new Rect(Screen.width / 10.12f, Screen.height / 9, Screen.width / 10, Screen.height / 10), "Score : " + score, guiStyle3);


                if (GUI.Button(new Rect(Screen.width / 1.44f, Screen.height / b, Screen.width / 4, Screen.height / 8), "" + cvp, guiStyle2))
                {

                    Debug.Log("Doğru Seşim");



                    ikili1 = Random.Range(50, 99);
                    ikili2 = Random.Range(10, 59);
                    ikili3 = Random.Range(2, 10);
                    score++;

                    if (score >= 0)
                    {
                        yecvp = (ikili1 + ikili2) - Random.Range(1, 15);
                        yacvp = (ikili1 + ikili2) + Random.Range(1, 15);

                    }
                    if (score > 10)
                    {
                        yecvp = (ikili1 - ikili2) - Random.Range(1, 15);
                        yacvp = (ikili1 - ikili2) + Random.Range(1, 15);
                    }
                    if (score > 20)
                    {
                        yecvp = (ikili2 * ikili3) - Random.Range(1, 15);
                        yacvp = (ikili2 * ikili3) + Random.Range(1, 15);
                    }
                    if (score > 30)
                    {
                        yecvp = (ikili2 * ikili3) - Random.Range(1, 11);
                        yacvp = (ikili2 * ikili3) + Random.Range(1, 11);
                    }


                    if (score >= 0) clock = 10;
                    if (score > 10) clock = 8;
                    if (score > 20) clock = 15;
                    if (score > 30) clock = 11;

                    rndm = Random.Range(1, 4);


                }

                if (GUI.Button(new Rect(Screen.width / 1.44f, Screen.height / a, Screen.width / 4, Screen.height / 8), "" + yecvp, guiStyle2))
                {


                    Debug.Log("Yanlış Seşim");
                    krktr1.SetActive(false);
                    if (score < 50) { GetComponent<AudioSource>().Play(); }
                    gmovrint = 1;
                    gmovr.SetActive(true);

                }
                if (GUI.Button(new Rect(Screen.width / 1.44f, Screen.height / c, Screen.width / 4, Screen.height / 8), "" + yacvp, guiStyle2))
                {
                  

                    Debug.Log("Yanlış Seşim");
                    krktr1.SetActive(false);
                    if (score < 50) { GetComponent<AudioSource>().Play(); }
                    gmovrint = 1;
                    gmovr.SetActive(true);
                }
            }
            // Third rotation: correct answer at c, yecvp at b, yacvp at a.
            if (rndm == 3)
            {


                GUI.DrawTexture(new Rect(Screen.width / 99, Screen.height / 6, Screen.width, Screen.height / 3.7f), aTexture);

                if (cc == 10) GUI.Label(new Rect(Screen.width / 2.3f, Screen.height / 10, Screen.width / 1000, Screen.height / 100), "" + ikili1 + " + " + ikili2, guiStyle);
                if (cc == 8) GUI.Label(new Rect(Screen.width / 2.3f, Screen.height / 10, Screen.width / 1000, Screen.height / 100), "" + ikili1 + " - " + ikili2, guiStyle);
                if (cc == 15) GUI.Label(new Rect(Screen.width / 2.3f, Screen.height / 10, Screen.width / 1000, Screen.height / 100), "" + ikili2 + " x " + ikili3, guiStyle);




                GUI.Label(new Rect(Screen.width / 1.25f, Screen.height / 17, Screen.width / 10, Screen.height / 10), "" + Mathf.Round(clock), clockstyle);
                GUI.Label(new Rect(Screen.width / 10.12f, Screen.height / 9, Screen.width / 10, Screen.height / 10), "Score : " + score, guiStyle3);


                if (GUI.Button(new Rect(Screen.width / 1.44f, Screen.height / c, Screen.width / 4, Screen.height / 8), "" + cvp, guiStyle2))
                {
                   
                    Debug.Log("Doğru Seşim");



                    ikili1 = Random.Range(50, 99);
                    ikili2 = Random.Range(10, 59);
                    ikili3 = Random.Range(2, 10);
                    score++;

                    if (score >= 0)
                    {
                        yecvp = (ikili1 + ikili2) - Random.Range(1, 15);
                        yacvp = (ikili1 + ikili2) + Random.Range(1, 15);

                    }
                    if (score > 10)
                    {
                        yecvp = (ikili1 - ikili2) - Random.Range(1, 15);
                        yacvp = (ikili1 - ikili2) + Random.Range(1, 15);
                    }
                    if (score > 20)
                    {
                        yecvp = (ikili2 * ikili3) - Random.Range(1, 15);
                        yacvp = (ikili2 * ikili3) + Random.Range(1, 15);
                    }
                    if (score > 30)
                    {
                        yecvp = (ikili2 * ikili3) - Random.Range(1, 11);
                        yacvp = (ikili2 * ikili3) + Random.Range(1, 11);
                    }


                    if (score >= 0) clock = 10;
                    if (score > 10) clock = 8;
                    if (score > 20) clock = 15;
                    if (score > 30) clock = 11;

                    rndm = Random.Range(1, 4);


                }

                if (GUI.Button(new Rect(Screen.width / 1.44f, Screen.height / b, Screen.width / 4, Screen.height / 8), "" + yecvp, guiStyle2))
                {


                    Debug.Log("Yanlış Seşim");
                    krktr1.SetActive(false);
                    if (score < 50) { GetComponent<AudioSource>().Play(); }
                    gmovrint = 1;
                    gmovr.SetActive(true);

                }
                if (GUI.Button(new Rect(Screen.width / 1.44f, Screen.height / a, Screen.width / 4, Screen.height / 8), "" + yacvp, guiStyle2))
                {
                  

                    Debug.Log("Yanlış Seşim");
                    krktr1.SetActive(false);
                    if (score < 50) { GetComponent<AudioSource>().Play(); }
                    gmovrint = 1;
                    gmovr.SetActive(true);
                }
            }
       




        }

        // Runs on every OnGUI call once the game is over, re-activating the end objects and
        // redrawing the final score. gmchar2 appears for 50 points or more and gmchar otherwise.
        if (gmovrint == 1)
        {

            GlobalScore.SetActive(true);
            reklam.SetActive(true);
            if (score >=   50) gmchar2.SetActive(true);
            if (score < 50) gmchar.SetActive(true);
           
            gmbtn.SetActive(true);
      
            // Final score, drawn in its own style below where the in-game score sat.
            GUI.Label(new Rect(Screen.width / 10.12f, Screen.height / 5, Screen.width / 10, Screen.height / 10), "Score : " + score, gmovrscr);


        }
            // Timeout ends the round like a wrong answer, once: the clock stays at 0 afterwards,
            // so the round must still be on for the sound to play.
            if (clock == 0 && gmovrint == 0)
            {
            // Unlike a wrong click, this path leaves krktr1 active.
            GlobalScore.SetActive(true);
            reklam.SetActive(true);
            if (score < 50) { GetComponent<AudioSource>().Play(); }
            gmovrint = 1;
                // From the next OnGUI call on, gmovrint 1 makes the end-of-game block draw the
                // final score.
                gmovr.SetActive(true);
            }
        }

        /// <summary>
        /// Loads scene index 2. It is public and takes no parameters, and nothing in this class
        /// calls it.
        /// </summary>
        public void GmButton(){
        Application.LoadLevel(2);
    }
}
