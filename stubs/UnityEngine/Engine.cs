// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): saved settings, screen,
// quality, time, input, logging, resources and scene loading as the scripts call them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>Values by key; Save writes them to a file in the working folder, read back on first use.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static readonly Dictionary<string, object> values = Load();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();

        /// <summary>
        /// This writes a tab-separated text file in the working folder, whereas Unity keeps prefs
        /// in a platform store such as the registry or a plist.
        /// </summary>
        public static void Save() =>
            File.WriteAllLines(FileName, values.Select(p => p.Value.GetType().Name + "\t" + p.Key + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));

        static Dictionary<string, object> Load()
        {
            var loaded = new Dictionary<string, object>();
            if (File.Exists(FileName))
                foreach (var fields in File.ReadAllLines(FileName).Select(line => line.Split('\t')))
                    loaded[fields[1]] = fields[0] == "Int32" ? int.Parse(fields[2], CultureInfo.InvariantCulture)
                        : fields[0] == "Single" ? float.Parse(fields[2], CultureInfo.InvariantCulture) : (object)fields[2];
            return loaded;
        }
    }

    public sealed class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;

        /// <summary>
        /// The new size is readable at once and the fullscreen argument is ignored here, while in
        /// Unity the switch only takes effect when the frame ends, so Screen.width still gives the
        /// old size until then.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public enum ShadowQuality { Disable, All }

    public static class QualitySettings
    {
        static int level;
        public static ShadowQuality shadows;
        /// <summary>
        /// This only stores the index that GetQualityLevel returns, whereas Unity also switches the
        /// active quality settings.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) => level = index;
        public static int GetQualityLevel() => level;
    }

    public static class Application
    {
        public static int targetFrameRate;
        /// <summary>Set when the game asks to quit; the host decides what to do with it.</summary>
        public static bool quitRequested;
        public static void Quit() => quitRequested = true;
        public static void LoadLevel(string name) => SceneManager.LoadScene(name);
    }

    public static class AudioListener
    {
        /// <summary>
        /// Here this is a plain value that silences nothing, while in Unity it scales all audio
        /// output.
        /// </summary>
        public static float volume = 1;
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public enum TouchPhase { Began, Ended }

    public enum KeyCode { KeypadPlus, KeypadMinus, KeypadMultiply }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    /// <summary>The touches and keys of this frame, fed by the host.</summary>
    public static class Input
    {
        internal static readonly List<Touch> touches = new List<Touch>();
        internal static readonly List<KeyCode> keys = new List<KeyCode>();
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>
    /// Loads Resources/&lt;path&gt;.prefab beside the program: blank art whose first line is the object's
    /// tag and each next line a child object with that tag.
    /// </summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
            if (!File.Exists(file)) return null;
            var tags = File.ReadAllLines(file);
            var prefab = new GameObject(path) { tag = tags[0] };
            foreach (var tag in tags.Skip(1)) new GameObject(tag) { tag = tag }.transform.parent = prefab.transform;
            SceneManager.objects.RemoveAll(g => g == prefab || g.transform.parent == prefab.transform);
            return prefab;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>A load takes effect when the frame ends, or at once outside a frame.</summary>
    public static class SceneManager
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static string active = "", pending;

        public static Scene GetActiveScene() => new Scene { name = active };

        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            pending = sceneName;
            if (!Host.inFrame) Host.SwitchScene();
        }
    }
}
