// Stand-in for Unity's engine: time, screen, input, saved settings, levels and the phone.
// Nothing leaves the process: the host sets the input and reads what the game asked for.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public static class Screen
    {
        public static int width { get; set; } = 800;
        public static int height { get; set; } = 480;
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        internal static readonly HashSet<string> held = new HashSet<string>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static Vector3 acceleration { get; internal set; }
        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
    }

    // Kept in memory only; a missing key reads 0.
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static float GetFloat(string key) => values.TryGetValue(key, out var v) && v is float f ? f : 0;
        public static void SetFloat(string key, float value) => values[key] = value;
    }

    // Neither call ends the process: the host reads what was asked for.
    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static void LoadLevel(string name) => loadedLevelName = name;
        public static void Quit() => Host.quit = true;
    }

    public static class Handheld
    {
        public static void Vibrate() => Host.vibrations++;
    }
}
