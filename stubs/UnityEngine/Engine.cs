// Stand-in for Unity's engine services: Time, Random, Debug, Application, Screen, PlayerPrefs (kept in a
// file the host names), Resources (text from the Resources folders; art as blank placeholders), JsonUtility
// and WWW, with the enums the scripts name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public enum RuntimePlatform { WindowsEditor, LinuxPlayer, Android, IPhonePlayer }
    public enum SystemLanguage { Chinese, ChineseSimplified, ChineseTraditional, English, French, German, Japanese, Korean, Russian, Spanish, Unknown }
    public enum KeyCode { None, A, S, Escape }
    public enum FFTWindow { Rectangular, BlackmanHarris }

    public static class Time
    {
        internal static double timeValue, realtime;
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
        public static float time { get { return (float)timeValue; } }
        public static float realtimeSinceStartup { get { return (float)realtime; } }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();
        public static void InitState(int seed) { generator = new System.Random(seed); }
        /// <summary>An int from min up to max, max left out.</summary>
        public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
        /// <summary>A float from min to max, both included.</summary>
        public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
    }

    public static class Debug
    {
        /// <summary>
        /// Messages go to standard error here, whereas Unity writes them to its console and log
        /// file.
        /// </summary>
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    public static class Application
    {
        internal static RuntimePlatform platformValue = RuntimePlatform.LinuxPlayer;
        internal static SystemLanguage? languageValue;
        /// <summary>
        /// Nothing reads this in the stub, and the host always steps frames of Host.FrameTime; in
        /// Unity it sets the frame rate the player aims for.
        /// </summary>
        public static int targetFrameRate;
        public static RuntimePlatform platform { get { return platformValue; } }
        public static SystemLanguage systemLanguage { get { return languageValue ?? FromCulture(CultureInfo.CurrentUICulture); } }
        public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }
        /// <summary>
        /// Only sets Host.QuitRequested, which RunSeconds checks, so the process keeps running,
        /// unlike Unity, where the player quits.
        /// </summary>
        public static void Quit() { Host.QuitRequested = true; }

        static SystemLanguage FromCulture(CultureInfo culture)
        {
            if (culture.TwoLetterISOLanguageName == "zh")
                return culture.Name.Contains("Hant") || culture.Name.EndsWith("TW") || culture.Name.EndsWith("HK") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
            SystemLanguage language;
            return Enum.TryParse(culture.EnglishName.Split(' ')[0], out language) ? language : SystemLanguage.Unknown;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1080 by 1920 here, whereas Unity reports the real window or display size.
        /// </summary>
        public static int width { get { return 1080; } }
        public static int height { get { return 1920; } }
    }

    /// <summary>Kept in memory and written through to the file the host names (Host.PrefsPath).</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> values;

        static Dictionary<string, JsonElement> Values()
        {
            if (values != null) return values;
            values = new Dictionary<string, JsonElement>();
            if (Host.PrefsPath != null && File.Exists(Host.PrefsPath))
                values = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(Host.PrefsPath));
            return values;
        }

        internal static void Forget() { values = null; }

        static void Set(string key, object value)
        {
            Values()[key] = JsonSerializer.SerializeToElement(value);
            // Every Set rewrites the whole file at once here, whereas Unity writes prefs to disk
            // on Save or when the player quits.
            if (Host.PrefsPath != null) File.WriteAllText(Host.PrefsPath, JsonSerializer.Serialize(values));
        }

        public static bool HasKey(string key) { return Values().ContainsKey(key); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }
        public static int GetInt(string key, int defaultValue = 0) { return Values().TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? (int)v.GetDouble() : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0f) { return Values().TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? (float)v.GetDouble() : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return Values().TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue; }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    /// <summary>Missing art: a blank placeholder named after its path.</summary>
    public class Texture : Object { }
    public class Sprite : Object { }
    public class AudioClip : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
        internal readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public void SetColor(string propertyName, Color value) { colors[propertyName] = value; }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        internal static void Forget() { loaded.Clear(); }

        public static Object Load(string path) { return Load<TextAsset>(path); }

        /// <summary>Text from a Resources folder beside the build; art as the same blank placeholder for the same path.</summary>
        public static T Load<T>(string path) where T : Object
        {
            string key = typeof(T).Name + ":" + path;
            if (loaded.TryGetValue(key, out var found)) return (T)found;
            Object asset;
            if (typeof(T) == typeof(TextAsset))
            {
                string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
                if (!File.Exists(file)) return null;
                asset = new TextAsset { text = File.ReadAllText(file) };
            }
            else asset = (Object)Activator.CreateInstance(typeof(T), true);
            asset.name = path;
            loaded[key] = asset;
            return (T)asset;
        }
    }

    public static class JsonUtility
    {
        /// <summary>Fills the public fields and the [SerializeField] private ones of a new T.</summary>
        public static T FromJson<T>(string json)
        {
            object result = Activator.CreateInstance(typeof(T), true);
            using (var document = JsonDocument.Parse(json))
            {
                foreach (var field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null) continue;
                    if (!document.RootElement.TryGetProperty(field.Name, out var value)) continue;
                    field.SetValue(result, value.Deserialize(field.FieldType));
                }
            }
            return (T)result;
        }
    }

    public class WWW
    {
        public readonly string text;
        /// <summary>
        /// The url is read at once as a local file path, with empty text when no file is there,
        /// whereas Unity's WWW downloads from the url in the background.
        /// </summary>
        public WWW(string url) { text = File.Exists(url) ? File.ReadAllText(url) : string.Empty; }
    }
}
