// A stand-in for the Unity engine: not the engine, only the members that src/ calls, plus the few
// that a host (play/) needs to drive it: a key and a click for the frame, a record of what GUI drew,
// the level that LoadLevel asked for.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class MonoBehaviour : Component { }

    public class GameObject
    {
        public string name;
        public bool activeSelf = true;
        public Transform transform = new Transform();
        public List<Component> components = new List<Component>();
        public GameObject(string name) { this.name = name; }
        public void SetActive(bool value) { activeSelf = value; }
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Transform { public Vector3 position; }

    public struct Vector3 { public float x, y, z; }

    public class AudioSource : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
    }

    public class Texture { public string name; }

    public class Texture2D : Texture { }

    public class GUIStyle { }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color clear => new Color(0, 0, 0, 0);
        public static Color white => new Color(1, 1, 1, 1);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Time { public static float deltaTime; }

    public enum EventType { Layout, Repaint }

    /// <summary>The GUI event that OnGUI is called for; the host sets its type.</summary>
    public class Event
    {
        public static Event current = new Event();
        public EventType type;
    }

    public static class Screen
    {
        public static int width => 800;
        public static int height => 600;
    }

    public static class Mathf
    {
        public static float Round(float f) => (float)System.Math.Round(f);
        public static float Clamp01(float value) => value < 0 ? 0 : value > 1 ? 1 : value;
    }

    public static class Debug
    {
        public static void Log(object message) { System.Console.WriteLine(message); }
    }

    public static class Input
    {
        /// <summary>The key pressed in this frame, set by the host.</summary>
        public static string key;
        public static bool GetKeyDown(string name) => key == name;
    }

    public static class Application
    {
        /// <summary>The scene asked for, by index (int) or name (string); the host loads it.</summary>
        public static object level;
        public static void LoadLevel(int index) { level = index; }
        public static void LoadLevel(string name) { level = name; }
    }

    /// <summary>One thing GUI drew: kind is "label", "button" or "texture"; a texture by its name.</summary>
    public struct Drawn
    {
        public string kind, text;
        public Rect position;
        public float alpha;
    }

    public static class GUI
    {
        public static Color color = Color.white, backgroundColor = Color.white;
        public static int depth;
        /// <summary>What was drawn in this frame; the host clears it.</summary>
        public static List<Drawn> drawn = new List<Drawn>();
        /// <summary>The point clicked in this frame; the button under it uses it up.</summary>
        public static (float x, float y)? click;

        static void Draw(string kind, Rect position, string text) =>
            drawn.Add(new Drawn { kind = kind, text = text, position = position, alpha = color.a });

        public static void DrawTexture(Rect position, Texture image) { Draw("texture", position, image.name); }
        public static void Label(Rect position, string text) { Draw("label", position, text); }
        public static void Label(Rect position, string text, GUIStyle style) { Label(position, text); }
        public static bool Button(Rect position, Texture image) => Button(position, image.name, null);

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Draw("button", position, text);
            bool hit = click is var (x, y) && x >= position.x && x < position.x + position.width
                && y >= position.y && y < position.y + position.height;
            if (hit) click = null;
            return hit;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { }
}
