// Stand-in for the Unity engine, which can't run here: only the members that the scripts and the example host call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        private readonly List<Component> components = new List<Component>();
        public bool activeSelf = true;

        /// <summary>
        /// Only sets the flag; unlike Unity, it calls no OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            // Unlike Unity, no Awake or OnEnable runs on the new component.
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(component => component is T);
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Material
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public void SetColor(string name, Color value) { colors[name] = value; }

        public Color GetColor(string name) { colors.TryGetValue(name, out Color value); return value; }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color red => new Color(1f, 0f, 0f);
        public static Color white => new Color(1f, 1f, 1f);

        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    // The clips and sprites are blank placeholders: a name and nothing else
    public class AudioClip { public string name; }

    public class Sprite { public string name; }

    public class AudioSource : Component
    {
        public AudioClip clip;

        public void Play() => Console.WriteLine("plays " + clip.name);
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public static string GetString(string key) => strings.TryGetValue(key, out string value) ? value : "";

        public static void SetString(string key, string value) { strings[key] = value; }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        // Set by the host while the user holds the back key
        public static bool escapeHeld;

        public static bool GetKey(KeyCode key) => key == KeyCode.Escape && escapeHeld;
    }

    public static class Time { public static float deltaTime; }

    public enum ScreenOrientation { Portrait, Landscape }

    public static class Screen { public static ScreenOrientation orientation; }

    public static class Mathf { public static float Floor(float f) => MathF.Floor(f); }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    // Shows what is typed in its text child, as Unity's InputField does
    public class InputField : Component
    {
        public Text textComponent;
        public string text { get => textComponent.text; set => textComponent.text = value; }
    }

    public class Button : Component { }

    public class Image : Component { public Sprite sprite; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Set by the host, which loads the scene of that index
        public static Action<int> sceneLoader;

        /// <summary>
        /// Loads at once through the host's loader, unlike Unity, where LoadScene completes only in
        /// the next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => sceneLoader(sceneBuildIndex);
    }
}
