// Plays the Unity engine's part for src/'s scripts, and no more: builds each scene's objects as its
// scene file would, runs the frames (Start, Update, OnGUI), takes typed clicks and keys and prints
// what is drawn.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;

/// <summary>
/// Builds one scene at a time and drives it by frames. Load wipes the shared state and builds the
/// named scene's objects. Frame runs each new script's Start, then Update, then OnGUI for a layout
/// pass and a repaint pass. It then clears the frame's key and click and loads any level asked for
/// during the frame. Type must come before the Frame meant to see its input, and Main feeds console
/// lines to Type from a reader thread, printing a one-line picture whenever it changes.
/// </summary>
public static class Host
{
    /// <summary>The build's scene list, by index.</summary>
    public static readonly string[] scenes = { "Intro", "Menu", "Game", "Deneme" };
    public static string scene;
    public static readonly List<GameObject> objects = new List<GameObject>();
    /// <summary>Objects that the scene made buttons, with what their click calls.</summary>
    static readonly Dictionary<GameObject, Action> buttons = new Dictionary<GameObject, Action>();
    static readonly HashSet<Component> started = new HashSet<Component>();

    static GameObject Add(string name)
    {
        var gameObject = new GameObject(name);
        objects.Add(gameObject);
        return gameObject;
    }

    static Texture2D Blank(string name) => new Texture2D { name = name };

    public static void Load(string name)
    {
        objects.Clear();
        buttons.Clear();
        started.Clear();
        GUI.drawn.Clear();
        // Without this reset, a Load called from Frame would leave the level set and every later
        // frame would reload the scene.
        Application.level = null;
        switch (name)
        {
            case "Intro":
                var intro = Add("Intro").AddComponent<İntro>();
                intro.fadeTexture = Blank("fadeTexture");
                intro.sahne = "Menu";
                break;
            case "Menu":
                var menu = Add("Menu").AddComponent<scorejava>();
                menu.btntextr = Blank("btntextr");
                menu.scoreobj = Add("Scores");
                break;
            case "Game":
                var game = Add("Game");
                game.AddComponent<AudioSource>();
                var quiz = game.AddComponent<RandomSayi>();
                // Fills the public fields declared on RandomSayi by exact type: a GameObject or a
                // blank texture named after the field, so it can be found by that name, or a new
                // style.
                foreach (var field in typeof(RandomSayi).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (field.FieldType == typeof(GameObject)) field.SetValue(quiz, Add(field.Name));
                    if (field.FieldType == typeof(Texture)) field.SetValue(quiz, Blank(field.Name));
                    if (field.FieldType == typeof(GUIStyle)) field.SetValue(quiz, new GUIStyle());
                }
                // Set after the loop has made gmbtn; typing gmbtn while that object is active
                // calls GmButton at once, outside any frame.
                buttons[quiz.gmbtn] = quiz.GmButton;
                break;
            case "Deneme":
                Add("Deneme").AddComponent<saniyedeneme>();
                break;
            default:
                throw new ArgumentException("no scene " + name);
        }
        scene = name;
        Console.WriteLine("scene " + name);
    }

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        // A snapshot, so objects switched on or off during Update keep this frame's list until the
        // next frame.
        var scripts = objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        foreach (var script in scripts)
            if (started.Add(script)) Call(script, "Start");
        foreach (var script in scripts) Call(script, "Update");
        // OnGUI runs once for each event of the frame, layout then repaint; what repaint draws is shown.
        foreach (var type in new[] { EventType.Layout, EventType.Repaint })
        {
            Event.current.type = type;
            // Only the repaint pass's drawing remains, and colours changed in one pass don't carry
            // into the next.
            GUI.drawn.Clear();
            GUI.color = GUI.backgroundColor = Color.white;
            foreach (var script in scripts) Call(script, "OnGUI");
        }
        Input.key = null;
        GUI.click = null;
        // The whole frame runs in the old scene first; an index goes through scenes, so
        // LoadLevel(1) loads Menu.
        if (Application.level != null)
            Load(Application.level is int index ? scenes[index] : (string)Application.level);
    }

    /// <summary>
    /// Invokes a public or private instance method of that name with no arguments, and skips
    /// scripts without one.
    /// </summary>
    static void Call(MonoBehaviour script, string name) =>
        script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);

    /// <summary>What a player types, for the next frame: a drawn button's text clicks it, a shown
    /// object that the scene made a button clicks that, any other word is a key.</summary>
    public static void Type(string line)
    {
        var button = GUI.drawn.FindLast(d => d.kind == "button" && d.text == line);
        var shown = buttons.Keys.FirstOrDefault(o => o.activeSelf && o.name == line);
        // A miss gives a default Drawn whose kind is null. A hit clicks the centre: a rectangle at
        // (100, 200) sized 80 by 40 gives (140, 220). A drawn button, the last one drawn first,
        // wins over a named object, which wins over a key.
        if (button.kind != null)
            GUI.click = (button.position.x + button.position.width / 2, button.position.y + button.position.height / 2);
        else if (shown != null) buttons[shown]();
        else Input.key = line;
    }

    /// <summary>
    /// A button Go, a texture fade at alpha 0.5 and active objects A at x 0 and B at x 2 give "[Go]
    /// | fade 0.5 || A, B x=2".
    /// </summary>
    static string Picture() =>
        string.Join(" | ", GUI.drawn.Select(d => d.kind == "button" ? "[" + d.text + "]"
            : d.kind == "texture" ? d.text + " " + d.alpha.ToString("0.0") : d.text))
        + " || " + string.Join(", ", objects.Where(o => o.activeSelf)
            .Select(o => o.transform.position.x == 0 ? o.name : o.name + " x=" + o.transform.position.x));

    public static void Main(string[] args)
    {
        Load(args.Length > 0 ? args[0] : scenes[0]);
        var lines = new ConcurrentQueue<string>();
        // ReadLine blocks, so reading runs on its own thread while frames go on; as a background
        // thread it does not keep the process alive.
        var input = new Thread(() => { string line; while ((line = Console.ReadLine()) != null) lines.Enqueue(line.Trim()); });
        input.IsBackground = true;
        input.Start();
        var clock = Stopwatch.StartNew();
        double last = 0;
        string shown = null;
        // At most one line is taken per frame, so lines typed together reach successive frames.
        while (input.IsAlive || !lines.IsEmpty)
        {
            if (lines.TryDequeue(out var line)) Type(line);
            Thread.Sleep(50);
            double now = clock.Elapsed.TotalSeconds;
            Frame((float)(now - last));
            last = now;
            var picture = Picture();
            if (picture != shown) Console.WriteLine(shown = picture);
        }
    }
}
