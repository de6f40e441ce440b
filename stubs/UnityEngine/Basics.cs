/*
 * Stand-in for Unity's value types and static services: Vector2, Vector3, Quaternion, Mathf,
 * Color, Rect, Random, Time, Screen, Input, Application, RuntimePlatform, SystemLanguage,
 * SystemInfo, PlayerPrefs, Resources and Debug. Time is simulated by the frame loop; the settings
 * come from the environment (UNITY_PLATFORM, UNITY_LANGUAGE, UNITY_RANDOM_SEED, UNITY_SCREEN,
 * UNITY_PLAYERPREFS).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
    }

    public struct Quaternion
    {
        /// <summary>
        /// Identity here is the all-zero default struct, unlike Unity, whose identity quaternion
        /// has w = 1.
        /// </summary>
        public static readonly Quaternion identity = new Quaternion();
    }

    public static class Mathf
    {
        public static float Clamp01(float value) { return Math.Max(0f, Math.Min(1f, value)); }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public static class Random
    {
        static System.Random source;
        /// <summary>Values that Range hands out before the generator's own; only the tests fill it.</summary>
        internal static readonly Queue<int> next = new Queue<int>();

        internal static void Reset()
        {
            var seed = Environment.GetEnvironmentVariable("UNITY_RANDOM_SEED");
            source = seed == null ? new System.Random() : new System.Random(int.Parse(seed));
            next.Clear();
        }

        /// <summary>An integer from min up to, not including, max.</summary>
        public static int Range(int min, int max)
        {
            if (source == null) Reset();
            // Queued values come out as they are and are not held to min and max, whereas Unity's
            // results always lie in that range.
            return next.Count > 0 ? next.Dequeue() : source.Next(min, max);
        }
    }

    public static class Time
    {
        internal static double scaledTime;
        static double realTime;

        public static float timeScale = 1f;
        public static float deltaTime { get; private set; }
        public static float realtimeSinceStartup { get { return (float)realTime; } }

        internal static void Reset() { scaledTime = realTime = 0; timeScale = 1f; deltaTime = 0; }

        internal static void Advance(float seconds)
        {
            deltaTime = seconds * timeScale;
            scaledTime += deltaTime;
            realTime += seconds;
        }
    }

    public static class Screen
    {
        static int[] Size()
        {
            var setting = Environment.GetEnvironmentVariable("UNITY_SCREEN") ?? "640x960";
            return setting.Split('x').Select(int.Parse).ToArray();
        }

        public static int width { get { return Size()[0]; } }
        public static int height { get { return Size()[1]; } }
    }

    public static class Input
    {
        static bool held, down, up;
        static string button;

        public static Vector3 mousePosition { get; private set; }

        internal static void Reset() { held = down = up = false; button = null; mousePosition = default(Vector3); }

        internal static void NextFrame(bool pressed, Vector3 position, string pressedButton)
        {
            down = pressed && !held;
            up = !pressed && held;
            held = pressed;
            mousePosition = position;
            button = pressedButton;
        }

        /// <summary>
        /// Only index 0 ever reports a press here; in Unity indices 1 and 2 report the right and
        /// middle buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int index) { return index == 0 && down; }
        public static bool GetMouseButton(int index) { return index == 0 && held; }
        public static bool GetMouseButtonUp(int index) { return index == 0 && up; }
        public static bool GetButtonDown(string name) { return button == name; }
    }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor }

    public enum SystemLanguage { Chinese, English, French, German, Italian, Japanese, Korean, Portuguese, Russian, Spanish, Unknown }

    public static class Application
    {
        public static RuntimePlatform platform
        {
            get { return (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), Environment.GetEnvironmentVariable("UNITY_PLATFORM") ?? "LinuxPlayer"); }
        }

        public static SystemLanguage systemLanguage
        {
            get { return (SystemLanguage)Enum.Parse(typeof(SystemLanguage), Environment.GetEnvironmentVariable("UNITY_LANGUAGE") ?? "English"); }
        }

        public static string loadedLevelName { get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; } }

        public static void LoadLevel(int index) { UnityEngine.SceneManagement.SceneManager.LoadScene(index); }

        public static void LoadLevel(string name) { UnityEngine.SceneManagement.SceneManager.LoadScene(name); }

        /// <summary>
        /// The address is only printed here, whereas Unity opens it in the device's browser or
        /// handler.
        /// </summary>
        public static void OpenURL(string url) { Player.Print("[url] " + url); }

        public static void Quit() { Player.Quit(); }
    }

    public static class SystemInfo
    {
        public static string deviceName { get { return Environment.MachineName; } }
    }

    /// <summary>Kept in a plain file, one "key=value" a line, written on every change.</summary>
    public static class PlayerPrefs
    {
        static string Path
        {
            get
            {
                return Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS")
                    ?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".escape-room-playerprefs");
            }
        }

        static Dictionary<string, string> Read()
        {
            return File.Exists(Path)
                ? File.ReadAllLines(Path).Select(l => l.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p[1])
                : new Dictionary<string, string>();
        }

        static void Set(string key, string value)
        {
            var values = Read();
            values[key] = value;
            File.WriteAllLines(Path, values.Select(p => p.Key + "=" + p.Value));
        }

        static string Get(string key) { return Read().TryGetValue(key, out var value) ? value : "0"; }

        public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }
        public static int GetInt(string key) { return int.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : 0; }
        /// <summary>
        /// A key written by SetInt still parses here, whereas Unity's GetFloat gives the default
        /// for a key stored as an integer.
        /// </summary>
        public static float GetFloat(string key) { return float.Parse(Get(key), CultureInfo.InvariantCulture); }
    }

    public static class Resources
    {
        public static Object Load(string path) { return Scenes.Resource(path); }
    }

    public static class Debug
    {
        public static void Log(object message) { Player.Print(Convert.ToString(message, CultureInfo.InvariantCulture)); }

        public static void LogError(object message) { Console.Error.WriteLine(message); }
    }
}
