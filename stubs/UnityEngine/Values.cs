// Stand-in for the Unity engine (UnityEngine), which cannot be had here: value types, assets,
// settings, time and the application, kept plain. Missing art and sound are blank placeholders.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine {
    public struct Vector2 {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static Vector2 operator *(float d, Vector2 a) { return new Vector2(d * a.x, d * a.y); }
    }

    public struct Vector3 {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Rect {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Color {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color black { get { return new Color(0, 0, 0, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
        public static Color green { get { return new Color(0, 1, 0, 1); } }
        public static Color blue { get { return new Color(0, 0, 1, 1); } }
    }

    public enum TextAnchor { MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5 }
    public enum RenderMode { ScreenSpaceOverlay }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum KeyCode { None, Escape }

    public class Texture : Object { }

    public class Texture2D : Texture {
        // The loaded image's bytes; a new texture is blank.
        internal byte[] data;
        /// <summary>
        /// Width and height are ignored in this stub, whereas Unity's Texture2D allocates a texture
        /// of that size.
        /// </summary>
        public Texture2D(int width, int height) { }
    }

    public class Sprite : Object { }
    public class Font : Object { }
    public class AudioClip : Object { }

    public class AudioSource : Behaviour {
        public AudioClip clip { get; set; }
        // Silent: there is no sound device.
        public void Play() { }
    }

    public sealed class Canvas : Behaviour {
        public RenderMode renderMode { get; set; }
        public bool pixelPerfect { get; set; }
    }

    public static class Resources {
        // The game loads only its sound clips this way.
        public static Object Load(string path) { return new AudioClip { name = path }; }

        /// <summary>
        /// Any path gives a new object named by the path, whereas Unity returns null when no asset
        /// is found there.
        /// </summary>
        public static T Load<T>(string path) where T : Object, new() { return new T { name = path }; }
    }

    /// <summary>Strings, ints and floats kept in the file PlayerPrefs.txt in the working directory.</summary>
    public static class PlayerPrefs {
        private static Dictionary<string, string> values;
        private const string FileName = "PlayerPrefs.txt";

        private static Dictionary<string, string> Values {
            get {
                if (values == null) {
                    values = new Dictionary<string, string>();
                    if (File.Exists(FileName))
                        foreach (string line in File.ReadAllLines(FileName)) {
                            int tab = line.IndexOf('\t');
                            if (tab > 0) values[line.Substring(0, tab)] = Uri.UnescapeDataString(line.Substring(tab + 1));
                        }
                }
                return values;
            }
        }

        /// <summary>
        /// Each set rewrites the whole file at once, whereas Unity keeps changes in memory until
        /// PlayerPrefs.Save or the application quits.
        /// </summary>
        private static void Set(string key, string value) {
            Values[key] = value;
            var lines = new List<string>();
            foreach (var pair in values) lines.Add(pair.Key + "\t" + Uri.EscapeDataString(pair.Value));
            File.WriteAllLines(FileName, lines);
        }

        private static string Get(string key) { return Values.TryGetValue(key, out string v) ? v : null; }

        // Forgets what was read, so the next access reads the file in the current directory.
        internal static void Reload() { values = null; }

        public static string GetString(string key) { return Get(key) ?? ""; }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key) { int.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v); return v; }
        public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
        public static float GetFloat(string key) { float.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out float v); return v; }
        public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }
    }

    public static class Time {
        /// <summary>
        /// timeScale has no effect on this value, unlike Unity, where deltaTime is scaled by
        /// Time.timeScale.
        /// </summary>
        public static float deltaTime { get { return Player.FrameTime; } }
        public static float timeScale { get; set; } = 1;
    }

    public static class Random {
        private static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
    }

    public static class Debug {
        private static StreamWriter log;

        // Appends to Player.log in the working directory, not the console.
        public static void Log(object message) {
            lock (typeof(Debug)) {
                if (log == null) log = new StreamWriter("Player.log", true) { AutoFlush = true };
                log.WriteLine(message);
            }
        }

        // Closes the log, so the next line goes to Player.log in the current directory.
        internal static void Reopen() {
            lock (typeof(Debug)) {
                if (log != null) log.Dispose();
                log = null;
            }
        }
    }

    public static class Application {
        /// <summary>
        /// Always reports a local network, whereas Unity reports the device's actual connection.
        /// </summary>
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public static void OpenURL(string url) { Console.WriteLine("open url: " + url); }
        public static void Quit() { Player.quitRequested = true; }
    }

    public static class Screen {
        public static int width { get { return 800; } }
        public static int height { get { return 600; } }
    }

    public static class Input {
        internal static KeyCode keyUp;
        public static bool GetKeyUp(KeyCode key) { return key == keyUp; }
    }
}
