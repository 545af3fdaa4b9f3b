/*
 * Stand-in for the Unity engine's services: time, input (keys and axes that the host sets),
 * PlayerPrefs kept in a plain file in the working folder, the application's scene loading,
 * language and platform, the log, GUI labels and the screen.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public enum KeyCode { E, R }

    public static class Input
    {
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        private static readonly HashSet<KeyCode> nextFrame = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> thisFrame = new HashSet<KeyCode>();

        /// <summary>
        /// An axis that was never set gives 0 here; Unity throws an ArgumentException for an axis
        /// that the Input Manager does not define.
        /// </summary>
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0f; }

        /// <summary>A tapped key is both pressed and released during the next frame.</summary>
        public static bool GetKeyDown(KeyCode key) { return thisFrame.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return thisFrame.Contains(key); }

        /// <summary>Host side: holds an axis at a value until it is set again.</summary>
        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

        /// <summary>Host side: taps a key during the next frame.</summary>
        public static void TapKey(KeyCode key) { nextFrame.Add(key); }

        internal static void BeginFrame()
        {
            thisFrame.UnionWith(nextFrame);
            nextFrame.Clear();
        }

        internal static void EndFrame() { thisFrame.Clear(); }

        internal static void Clear()
        {
            axes.Clear();
            nextFrame.Clear();
            thisFrame.Clear();
        }
    }

    public static class PlayerPrefs
    {
        private static string path = "playerprefs.txt";
        private static Dictionary<string, string> stored;

        /// <summary>Host side: the file that keeps the values from one start to the next.</summary>
        public static string file
        {
            get { return path; }
            set { path = value; stored = null; }
        }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (stored == null)
                {
                    stored = new Dictionary<string, string>();
                    if (File.Exists(path))
                        foreach (string[] parts in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(p => p.Length == 2))
                            stored[parts[0]] = parts[1];
                }
                return stored;
            }
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static float GetFloat(string key) { return Get(key, "f", s => float.Parse(s, CultureInfo.InvariantCulture)); }
        public static int GetInt(string key) { return Get(key, "i", s => int.Parse(s, CultureInfo.InvariantCulture)); }

        public static void SetFloat(string key, float value) { Set(key, "f" + value.ToString("R", CultureInfo.InvariantCulture)); }
        public static void SetInt(string key, int value) { Set(key, "i" + value.ToString(CultureInfo.InvariantCulture)); }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        private static T Get<T>(string key, string kind, Func<string, T> parse)
        {
            return Values.TryGetValue(key, out string v) && v.StartsWith(kind) ? parse(v.Substring(1)) : default(T);
        }

        private static void Set(string key, string value)
        {
            Values[key] = value;
            // Each set is written to the file at once; Unity writes PlayerPrefs to disk only on
            // PlayerPrefs.Save or when the application quits.
            Save();
        }

        private static void Save() { File.WriteAllLines(path, Values.Select(kv => kv.Key + "\t" + kv.Value)); }
    }

    public enum SystemLanguage { English, Russian }

    public enum RuntimePlatform { OSXPlayer, IPhonePlayer, LinuxPlayer }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        public static SystemLanguage systemLanguage
        {
            get { return (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("ru") ? SystemLanguage.Russian : SystemLanguage.English; }
        }

        /// <summary>
        /// Always LinuxPlayer, whatever machine runs the host; Unity reports the platform it runs
        /// on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        public static void LoadLevel(int index) { Player.RequestLoad(index); }

        public static AsyncOperation LoadLevelAsync(int index)
        {
            // Unity itself logs nothing here.
            Debug.Log("loading scene " + index + "...");
            return Player.RequestLoad(index);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class GUI
    {
        /// <summary>The texts drawn by the last frame's OnGUI calls.</summary>
        public static List<string> labels { get; } = new List<string>();

        public static void Label(Rect position, string text) { labels.Add(text); }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed size; Unity gives the size of the actual window.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }
}
