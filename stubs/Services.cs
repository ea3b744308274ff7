// Stand-in for the Unity engine (not Unity): PlayerPrefs, Application, scenes, Resources, Debug, Input,
// and the plain components and assets the game's scripts hold (Animator, AudioSource, Rigidbody2D, ...).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    /// <summary>Int, float and string values by key, kept in a file under Application.persistentDataPath.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, JsonNode> values;
        static string loadedFrom;

        /// <summary>
        /// Values live in a JSON file in the save folder, unlike Unity, which keeps PlayerPrefs in
        /// the registry on Windows and in a plist on macOS.
        /// </summary>
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        static bool dirty;

        static Dictionary<string, JsonNode> Values()
        {
            if (values == null || loadedFrom != FilePath)
            {
                Flush();
                loadedFrom = FilePath;
                values = new Dictionary<string, JsonNode>();
                if (File.Exists(loadedFrom))
                    foreach (var kv in JsonNode.Parse(File.ReadAllText(loadedFrom)).AsObject())
                        values[kv.Key] = kv.Value.DeepClone();
                AppDomain.CurrentDomain.ProcessExit -= OnExit;
                AppDomain.CurrentDomain.ProcessExit += OnExit;
            }
            return values;
        }

        static void OnExit(object sender, EventArgs e) { Flush(); }

        /// <summary>Writes pending changes to the file: at the end of each frame, on Save and at exit.</summary>
        internal static void Flush()
        {
            if (!dirty || values == null) return;
            JsonObject all = new JsonObject();
            foreach (var kv in values) all[kv.Key] = kv.Value.DeepClone();
            Directory.CreateDirectory(Path.GetDirectoryName(loadedFrom));
            File.WriteAllText(loadedFrom, all.ToJsonString());
            dirty = false;
        }

        static void Set(string key, JsonNode value) { Values()[key] = value; dirty = true; }
        static bool TryGet<T>(string key, string kind, out T value)
        {
            value = default;
            if (!Values().TryGetValue(key, out JsonNode node) || (string)node["t"] != kind) return false;
            value = node["v"].GetValue<T>();
            return true;
        }

        public static void SetInt(string key, int value) { Set(key, new JsonObject { ["t"] = "i", ["v"] = value }); }
        public static void SetFloat(string key, float value) { Set(key, new JsonObject { ["t"] = "f", ["v"] = value }); }
        public static void SetString(string key, string value) { Set(key, new JsonObject { ["t"] = "s", ["v"] = value }); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return TryGet(key, "i", out int v) ? v : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return TryGet(key, "f", out float v) ? v : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return TryGet(key, "s", out string v) ? v : defaultValue; }
        public static bool HasKey(string key) { return Values().ContainsKey(key); }
        public static void DeleteKey(string key) { if (Values().Remove(key)) dirty = true; }
        public static void DeleteAll() { Values().Clear(); dirty = true; }
        public static void Save() { Values(); dirty = true; Flush(); }
    }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor }

    public static class Application
    {
        static string dataPath = Path.Combine(Path.GetTempPath(), "pcbuilder-save");
        /// <summary>The save folder; the host may point it elsewhere.</summary>
        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(dataPath); return dataPath; }
            set { dataPath = value; }
        }
        /// <summary>
        /// Both are fixed in this stub, unlike Unity, which reports the project's version setting
        /// and the platform actually running.
        /// </summary>
        public static string version { get { return "1.0"; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        /// <summary>Addresses the game asked to open; nothing is opened.</summary>
        public static readonly List<string> OpenedURLs = new List<string>();
        public static bool QuitRequested { get; private set; }
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); OpenedURLs.Add(url); }
        /// <summary>
        /// Only a flag is set and the program keeps running, unlike a Unity player, which closes.
        /// </summary>
        public static void Quit() { QuitRequested = true; }
    }

    /// <summary>Loads the assets shipped under Resources/ beside the build: JSON files, each an array of
    /// objects that name their class in "class" and give field values; Sprite fields take the sprite's name.</summary>
    public static class Resources
    {
        public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            string dir = Path.Combine(Root, path);
            List<Object> found = new List<Object>();
            if (!Directory.Exists(dir)) return found.ToArray();
            foreach (string file in Directory.GetFiles(dir, "*.json", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
                foreach (JsonNode node in JsonNode.Parse(File.ReadAllText(file)).AsArray())
                {
                    Object asset = Make(node.AsObject());
                    if (systemTypeInstance.IsInstanceOfType(asset)) found.Add(asset);
                }
            return found.ToArray();
        }

        static Object Make(JsonObject data)
        {
            string className = (string)data["class"];
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).FirstOrDefault(t => t != null)
                        ?? throw new InvalidDataException("Unknown asset class " + className);
            Object asset = (Object)Activator.CreateInstance(type);
            foreach (var kv in data)
            {
                if (kv.Key == "class") continue;
                FieldInfo f = type.GetField(kv.Key, BindingFlags.Instance | BindingFlags.Public)
                              ?? throw new InvalidDataException(className + " has no field " + kv.Key);
                object value = f.FieldType == typeof(Sprite)
                    ? new Sprite { name = (string)kv.Value }
                    : kv.Value.Deserialize(f.FieldType);
                f.SetValue(asset, value);
            }
            return asset;
        }
    }

    public static class Debug
    {
        public static readonly Logger unityLogger = new Logger();
        public static void Log(object message) { if (unityLogger.logEnabled) Console.WriteLine(message); }
        public static void LogWarning(object message) { if (unityLogger.logEnabled) Console.WriteLine(message); }
        /// <summary>
        /// Errors are written even when logEnabled is false, unlike Unity, where turning
        /// unityLogger.logEnabled off silences errors as well.
        /// </summary>
        public static void LogError(object message) { Console.Error.WriteLine(message); }
    }

    public class Logger
    {
        public bool logEnabled = true;
    }

    public enum KeyCode { None, Escape, Space, Return }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Host.KeysDown.Contains(key); }
    }

    [Serializable]
    public class Sprite : Object { }
    public class Font : Object { }
    public class Material : Object { }

    /// <summary>Records the state it is asked to play; no animation runs.</summary>
    public class Animator : Behaviour
    {
        public string CurrentState { get; private set; }
        public readonly Dictionary<string, bool> Bools = new Dictionary<string, bool>();
        public void Play(string stateName) { CurrentState = stateName; }
        public void Play(string stateName, int layer, float normalizedTime = 0f) { CurrentState = stateName; }
        public void SetBool(string name, bool value) { Bools[name] = value; }
        public bool GetBool(string name) { return Bools.TryGetValue(name, out bool v) && v; }
    }

    public class AudioSource : Behaviour
    {
        public int PlayCount { get; private set; }
        public void Play() { PlayCount++; }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    /// <summary>Stores what it is told; no physics is simulated.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;
        /// <summary>
        /// The force is added straight to velocity, ignoring mass and time step, unlike Unity,
        /// which scales it by mass and applies it during the next physics step.
        /// </summary>
        public void AddForce(Vector2 force) { velocity += force; }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public class SpaceAttribute : Attribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Class)]
    public class CreateAssetMenuAttribute : Attribute
    {
        public string fileName, menuName;
        public int order;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
        /// <summary>
        /// The name is made from the build index, unlike Unity, which gives the scene asset's own
        /// name.
        /// </summary>
        public string name { get { return "Scene" + buildIndex; } }
    }

    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        static Scene active;
        /// <summary>Raised after a scene is loaded; the host adds that scene's objects here.</summary>
        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static Scene GetActiveScene() { return active; }

        public static void LoadScene(int sceneBuildIndex)
        {
            // The scene is swapped and sceneLoaded raised within this call, unlike Unity, which
            // finishes a LoadScene only on the next frame.
            Host.DestroyScene();
            active = new Scene { buildIndex = sceneBuildIndex };
            Time.LevelLoaded();
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }

        /// <summary>Makes the index the active scene without loading it: the host's own first scene.</summary>
        public static void SetActiveSceneIndex(int sceneBuildIndex) { active = new Scene { buildIndex = sceneBuildIndex }; }

        internal static void Reset() { active = default; sceneLoaded = null; }
    }
}
