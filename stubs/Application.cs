// Stand-in of the Unity engine: time, scenes, saved preferences, input and the listener. There are
// no scene files: loading a scene clears the objects of the one before and records the name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>The scaled length of the current frame, or of the physics step in FixedUpdate.</summary>
        public static float deltaTime { get; internal set; }
    }

    public static class Application
    {
        internal static readonly List<string> scenes = new List<string>();
        internal static string openedURL;
        internal static bool quit;

        public static string identifier { get; } = "com.example.game";
        public static string loadedLevelName { get; internal set; } = "";
        public static int loadedLevel { get { return scenes.FindIndex(s => string.Equals(s, loadedLevelName, StringComparison.OrdinalIgnoreCase)); } }

        public static void LoadLevel(string name) { Engine.LoadScene(name); loadedLevelName = name; }
        public static void LoadLevel(int index) { LoadLevel(scenes[index]); }

        /// <summary>Loads the scene on a later frame, once activation is allowed.</summary>
        public static AsyncOperation LoadLevelAsync(string name)
        {
            var op = new AsyncOperation { sceneName = name };
            Engine.loads.Add(op);
            return op;
        }

        public static void OpenURL(string url)
        {
            openedURL = url;
            Console.WriteLine("OpenURL: " + url);
        }

        public static void Quit()
        {
            quit = true;
            Console.WriteLine("Quit");
        }
    }

    public class AsyncOperation
    {
        internal string sceneName;
        public bool allowSceneActivation;
        public bool isDone { get; internal set; }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
        public static void SetInt(string key, int value) { ints[key] = value; }
    }

    public enum KeyCode { B, N, Escape }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        /// <summary>True during the frame after the key was pressed.</summary>
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static Vector3 acceleration { get; internal set; }
    }

    public static class AudioListener
    {
        public static bool pause;
    }
}
