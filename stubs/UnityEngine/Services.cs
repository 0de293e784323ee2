/*
 * Stand-in for the engine's static services (UnityEngine): Time, Input, Debug and PlayerPrefs.
 * The host sets the touch through Input.SetMouse; PlayerPrefs keeps its keys in PlayerPrefs.txt in
 * the working folder, so they outlast a restart.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        // Each frame is a fixed 0.02 seconds.
        public static float deltaTime => 0.02f;
    }

    public static class Input
    {
        static bool held;
        static bool wasHeld;
        static bool down;
        static bool up;

        public static Vector3 mousePosition { get; private set; }

        public static bool GetMouseButton(int button) => held;
        public static bool GetMouseButtonDown(int button) => down;
        public static bool GetMouseButtonUp(int button) => up;

        // For the host: the finger on the screen, or lifted.
        public static void SetMouse(bool held, Vector3 position)
        {
            Input.held = held;
            mousePosition = position;
        }

        // Down and up hold for the one frame after the change.
        internal static void NextFrame()
        {
            down = held && !wasHeld;
            up = !held && wasHeld;
            wasHeld = held;
        }

        internal static void Clear()
        {
            held = wasHeld = down = up = false;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("[log] " + message);
    }

    public static class PlayerPrefs
    {
        const string File = "PlayerPrefs.txt";
        static readonly Dictionary<string, int> values = Load();

        static Dictionary<string, int> Load()
        {
            var loaded = new Dictionary<string, int>();
            if (System.IO.File.Exists(File))
                foreach (var line in System.IO.File.ReadAllLines(File))
                {
                    var parts = line.Split('=');
                    if (parts.Length == 2 && int.TryParse(parts[1], out var value))
                        loaded[parts[0]] = value;
                }
            return loaded;
        }

        public static bool HasKey(string key) => values.ContainsKey(key);
        public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
        public static void Save() => System.IO.File.WriteAllLines(File, values.Select(pair => pair.Key + "=" + pair.Value));
    }
}
