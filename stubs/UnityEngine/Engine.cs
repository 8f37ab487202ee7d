// Stand-in for the Unity engine: input, saved values, time, logs, resources, scene loading, and
// the host's side of them (scenes registered by name, and one call that runs a frame).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        Space = 32, A = 97, E = 101, G = 103, I = 105, P = 112, S = 115
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static readonly HashSet<int> buttons = new HashSet<int>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
        public static bool GetMouseButtonDown(int button) => buttons.Contains(button);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;

        // Host side: what is pressed or moved in the next frame.
        public static void PressKey(KeyCode key) => keys.Add(key);
        public static void PressMouseButton(int button) => buttons.Add(button);
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        internal static void Clear()
        {
            keys.Clear();
            buttons.Clear();
            axes.Clear();
        }
    }

    // Kept in memory for as long as the process runs.
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, int> saved = new SortedDictionary<string, int>();

        public static int GetInt(string key) => saved.TryGetValue(key, out int v) ? v : 0;
        public static void SetInt(string key, int value) => saved[key] = value;
        public static void DeleteAll() => saved.Clear();
        public static IReadOnlyDictionary<string, int> All => saved;
    }

    public static class Time
    {
        public static float deltaTime => Engine.Step;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Resources
    {
        // Finds Resources/<path>.* beside the program; null when there is none.
        public static Object Load(string path, Type systemTypeInstance)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            string file = Path.GetFileName(path);
            if (!Directory.Exists(folder) || Directory.GetFiles(folder, file + ".*").Length == 0) {
                return null;
            }
            Object asset = (Object)Activator.CreateInstance(systemTypeInstance);
            asset.name = file;
            return asset;
        }
    }

    public static class Engine
    {
        public const float Step = 0.02f;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static string pending;
        internal static float time;

        public static int frameCount { get; private set; }
        public static IEnumerable<GameObject> Objects => GameObject.all;

        public static void Register(string sceneName, Action builder) => scenes[sceneName] = builder;

        // Drops every object of the scene and builds the one registered under that name.
        public static void Load(string sceneName)
        {
            GameObject.all.Clear();
            invokes.Clear();
            pending = null;
            scenes[sceneName]();
        }

        // Start for new behaviours, the host's input and contacts, FixedUpdate, Update, LateUpdate,
        // due Invokes; then time goes on, input is cleared and a pending scene is loaded.
        public static void Frame(Action host = null)
        {
            List<MonoBehaviour> fresh;
            while ((fresh = Running().Where(b => !b.started).ToList()).Count > 0) {
                foreach (MonoBehaviour b in fresh) {
                    b.started = true;
                    b.Call("Start", null);
                }
            }
            host?.Invoke();
            foreach (string message in new[] { "FixedUpdate", "Update", "LateUpdate" }) {
                foreach (MonoBehaviour b in Running().Where(b => b.started)) {
                    b.Call(message, null);
                }
            }
            foreach (var due in invokes.Where(i => i.due <= time).ToList()) {
                invokes.Remove(due);
                due.target.Call(due.method, null);
            }
            time += Step;
            frameCount++;
            Input.Clear();
            if (pending != null) {
                Load(pending);
            }
        }

        static List<MonoBehaviour> Running() => GameObject.all.Where(g => g.activeInHierarchy)
            .SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene is replaced at the end of the running frame.
        public static void LoadScene(string sceneName) => Engine.pending = sceneName;
    }
}
