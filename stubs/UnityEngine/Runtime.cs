// Stand-in for the Unity engine: not Unity. Time, input, logging, saved prefs and the application.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now;
        public static float timeScale { get; set; } = 1;
        public static float deltaTime { get; private set; }
        public static float time { get { return (float)now; } }

        internal static void Tick(float frame)
        {
            deltaTime = frame * timeScale;
            now += deltaTime;
        }
        internal static void Reset() { now = 0; timeScale = 1; deltaTime = 0; }
    }

    public enum KeyCode { None, Escape }

    public struct Touch
    {
        public Vector2 position;
    }

    public static class Input
    {
        static HashSet<KeyCode> down = new HashSet<KeyCode>();
        static List<Touch> touches = new List<Touch>();

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }

        // Host side: a key is down for the next frame only; touches stay until changed.
        public static void PressKey(KeyCode key) { down.Add(key); }
        public static void SetTouches(params Vector2[] positions) { touches = positions.Select(p => new Touch { position = p }).ToList(); }
        internal static void EndFrame() { down.Clear(); }
        internal static void Reset() { down.Clear(); touches.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Print("[log] " + message); }
        public static void LogError(object message) { Engine.Print("[error] " + message); }
    }

    // Kept in a file, so progress survives a restart; with no file they live in memory only.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();
        static string path;

        public static int GetInt(string key, int defaultValue = 0)
        {
            object v;
            return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
        }
        public static string GetString(string key, string defaultValue = "")
        {
            object v;
            return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
        }
        public static void SetInt(string key, int value) { values[key] = value; Save(); }
        public static void SetString(string key, string value) { values[key] = value; Save(); }

        public static void Save()
        {
            if (path != null)
                File.WriteAllLines(path, values.Select(p => (p.Value is int ? "i" : "s") + "\t" + p.Key + "\t" + p.Value));
        }

        public static void Load(string file)
        {
            path = file;
            values = new Dictionary<string, object>();
            if (file == null || !File.Exists(file)) return;
            foreach (string[] f in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(f => f.Length == 3))
                values[f[1]] = f[0] == "i" ? (object)int.Parse(f[2]) : f[2];
        }
    }

    public enum RuntimePlatform { Android, IPhonePlayer }

    public static class Application
    {
        /// <summary>
        /// This stub always reports Android, whatever the host, unlike Unity, which reports the
        /// platform it runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
        /// <summary>
        /// This stub only prints the link, unlike Unity, which opens it.
        /// </summary>
        public static void OpenURL(string url) { Engine.Print("[url] " + url); }
        public static void Quit()
        {
            // Here Quit only prints and sets a flag for the host, and the game keeps running,
            // unlike Unity, where Quit ends the player.
            Engine.Print("[quit]");
            Engine.QuitRequested = true;
        }
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; }
        /// <summary>
        /// The screen size is fixed at 1280 by 720 here, unlike Unity, which reports the real
        /// screen.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The load happens at the end of the frame.
        public static void LoadScene(string sceneName) { Engine.RequestLoad(sceneName); }
    }
}
