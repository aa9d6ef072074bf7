// Stand-in for Unity's runtime services (UnityEngine, UnityEngine.SceneManagement): Time,
// Application, Debug, Handheld, the scene manager and PlayerPrefs kept in a file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale { get; set; } = 1f;
        /// <summary>This frame's time times timeScale.</summary>
        public static float deltaTime => (float)Engine.deltaTime;
        /// <summary>Scaled time since the start.</summary>
        public static float time => (float)Engine.time;
    }

    public enum RuntimePlatform { OSXPlayer, WindowsEditor, IPhonePlayer, Android }

    public enum SystemLanguage { Arabic, ChineseSimplified, English, French, German, Italian, Japanese, Korean, Russian }

    public static class Application
    {
        /// <summary>Android, the game's target, unless the host sets another.</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

        /// <summary>The desktop's language, from LC_ALL or else LANG (fr_FR.UTF-8 is French).</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                string locale = Environment.GetEnvironmentVariable("LC_ALL");
                if (string.IsNullOrEmpty(locale))
                    locale = Environment.GetEnvironmentVariable("LANG") ?? "";
                if (locale.StartsWith("zh_CN")) return SystemLanguage.ChineseSimplified;
                switch (locale.Split('_', '.')[0])
                {
                    case "fr": return SystemLanguage.French;
                    case "de": return SystemLanguage.German;
                    case "ja": return SystemLanguage.Japanese;
                    case "it": return SystemLanguage.Italian;
                    case "ru": return SystemLanguage.Russian;
                    case "ko": return SystemLanguage.Korean;
                    case "ar": return SystemLanguage.Arabic;
                    default: return SystemLanguage.English;
                }
            }
        }

        public static string loadedLevelName => Engine.activeScene.name;
        public static int loadedLevel => Engine.activeScene.buildIndex;

        /// <summary>
        /// Only prints the address, where Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL: " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Handheld
    {
        /// <summary>
        /// Only prints a line; nothing vibrates.
        /// </summary>
        public static void Vibrate() => Console.WriteLine("Handheld.Vibrate");
    }

    /// <summary>
    /// Saved values, kept in the JSON file that PLAYERPREFS_PATH names, else in the user's
    /// application data folder, so they survive a restart as on a phone.
    /// </summary>
    public static class PlayerPrefs
    {
        sealed class Store
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }

        static Store store;
        static string path;

        static Store Values
        {
            get
            {
                if (store != null) return store;
                path = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CarGame", "PlayerPrefs.json");
                store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();
                return store;
            }
        }

        static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllText(path, JsonSerializer.Serialize(store));
        }

        public static int GetInt(string key) => Values.Ints.TryGetValue(key, out int v) ? v : 0;

        public static void SetInt(string key, int value)
        {
            if (Values.Ints.TryGetValue(key, out int old) && old == value) return;
            store.Ints[key] = value;
            // Each change is written to the file at once, unlike Unity, which writes prefs to disk
            // on PlayerPrefs.Save or on quitting; setting an int to the value it already has
            // writes nothing.
            Save();
        }

        public static string GetString(string key) => Values.Strings.TryGetValue(key, out string v) ? v : "";

        public static void SetString(string key, string value)
        {
            Values.Strings[key] = value;
            Save();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; }
        public int buildIndex { get; }
        internal Scene(string name, int buildIndex) { this.name = name; this.buildIndex = buildIndex; }
    }

    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.RequestLoad(sceneName);

        public static Scene GetActiveScene() => Engine.activeScene;
    }
}
