// Stand-in for the Unity engine: time, screen, input, saved prefs and the components that would
// drive a renderer, an animation or a sound device. Those only keep their values for a host to read.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time;
        /// <summary>The frame's length times timeScale.</summary>
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class Screen
    {
        public static int width { get; private set; }
        public static int height { get; private set; }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        internal static KeyCode released;
        public static bool GetKeyUp(KeyCode key) => key == released;
    }

    /// <summary>Kept in memory.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Application
    {
        /// <summary>No browser here: prints the address.</summary>
        public static void OpenURL(string url) => System.Console.WriteLine("OpenURL " + url);
    }

    public class Material
    {
        public Color color;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class MeshRenderer : Renderer { }

    public class Animator : Behaviour
    {
        /// <summary>The state last played.</summary>
        public string stateName;
        public void Play(string stateName) => this.stateName = stateName;
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }
}
