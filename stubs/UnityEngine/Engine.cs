// Stand-in for the Unity engine: not Unity. The host's side: registered scenes loaded at the end of
// the frame, fixed frames with Awake, Start, Update and LateUpdate, coroutines and Invoke on scaled
// time, trigger messages, and what a phone would show or play printed as it happens.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every Step is exactly this long, so wait 1 runs 20 frames; the length of a Unity frame
        /// varies.
        /// </summary>
        public const float FrameTime = 0.05f;
        public static bool QuitRequested;
        public static readonly List<string> Printed = new List<string>();
        public static string ActiveScene { get; private set; }

        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static List<GameObject> objects = new List<GameObject>();
        static List<Scheduled> scheduled = new List<Scheduled>();
        static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        static string pendingScene;
        static bool building;
        static int frame;

        class Scheduled
        {
            public MonoBehaviour owner;
            public string name;
            public IEnumerator routine;
            public double due;
            public float repeat;
            public int frame;
            public bool stopped;
        }

        public static void Print(string line)
        {
            Printed.Add(line);
            Console.WriteLine(line);
        }

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        // A fresh engine: no objects, scenes, saved prefs or pending work; time at 0.
        public static void Reset()
        {
            foreach (GameObject o in Live()) Destroy(o);
            objects = new List<GameObject>();
            scheduled = new List<Scheduled>();
            scenes.Clear();
            kept.Clear();
            pendingScene = null;
            QuitRequested = false;
            Printed.Clear();
            Time.Reset();
            Input.Reset();
            PlayerPrefs.Load(null);
        }

        public static List<GameObject> Live() { return objects.Where(o => !o.destroyed).ToList(); }

        public static GameObject Find(string name)
        {
            // Unlike Unity's GameObject.Find, inactive objects are found too; among objects with
            // the same name an active one comes first.
            return Live().Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).FirstOrDefault();
        }

        internal static void Add(GameObject o) { objects.Add(o); }

        internal static void RequestLoad(string name)
        {
            if (!scenes.ContainsKey(name))
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
            else
                pendingScene = name;
        }

        // Loads at once: every object not kept on load goes, the scene is built, then woken.
        public static void LoadScene(string name)
        {
            foreach (GameObject o in Live())
                if (!o.destroyed && o.transform.parent == null && !kept.Contains(o)) Destroy(o);
            ActiveScene = name;
            Print("[scene] " + name);
            building = true;
            try { scenes[name](); }
            finally { building = false; }
            Wake(null);
        }

        public static void Advance(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0 && !QuitRequested; i--) Step();
        }

        public static void Step()
        {
            frame++;
            Time.Tick(FrameTime);
            for (bool again = true; again; )
            {
                again = false;
                foreach (MonoBehaviour b in Behaviours())
                    if (!b.started && Ready(b)) { b.started = again = true; Send(b, "Start"); }
            }
            foreach (MonoBehaviour b in Behaviours()) if (b.started && Ready(b)) Send(b, "Update");
            foreach (Scheduled s in scheduled.ToList())
            {
                if (s.stopped || s.owner.destroyed || s.frame >= frame || Time.now + 1e-6 < s.due) continue;
                if (s.routine != null) Resume(s);
                else
                {
                    if (s.repeat > 0) s.due += s.repeat; else scheduled.Remove(s);
                    Send(s.owner, s.name);
                }
            }
            foreach (MonoBehaviour b in Behaviours()) if (b.started && Ready(b)) Send(b, "LateUpdate");
            Input.EndFrame();
            if (pendingScene != null)
            {
                string next = pendingScene;
                pendingScene = null;
                LoadScene(next);
            }
        }

        // Trigger messages go to both objects, as when one walks into the other.
        public static void Trigger(GameObject a, GameObject b, bool enter)
        {
            // Unlike Unity, no Rigidbody is needed: each side gets the message when both are
            // active and the other side has a Collider.
            if (!a.activeInHierarchy || !b.activeInHierarchy) return;
            string message = enter ? "OnTriggerEnter" : "OnTriggerExit";
            foreach (var (to, other) in new[] { (a, b.GetComponent<Collider>()), (b, a.GetComponent<Collider>()) })
                foreach (MonoBehaviour m in to.components.OfType<MonoBehaviour>().ToList())
                    if (!m.destroyed && other != null) Send(m, message, other);
        }

        static bool Ready(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        static List<MonoBehaviour> Behaviours()
        {
            return Live().Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Within(GameObject o, GameObject root)
        {
            for (Transform t = o.transform; t != null; t = t.parent) if (t.gameObject == root) return true;
            return false;
        }

        // Awake at once for what is added or activated at run time; after the build for a new scene.
        internal static void Wake(GameObject root)
        {
            if (building) return;
            foreach (GameObject o in Live())
                if (o.activeInHierarchy && (root == null || Within(o, root)))
                    foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList())
                        if (!b.awoken && !b.destroyed) { b.awoken = true; Send(b, "Awake"); }
        }

        internal static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go != null)
            {
                foreach (Transform child in go.transform.children.ToList()) Destroy(child.gameObject);
                foreach (Component c in go.components) c.destroyed = true;
                objects.Remove(go);
                kept.Remove(go);
            }
            else if (obj is Component) ((Component)obj).gameObject.components.Remove((Component)obj);
            obj.destroyed = true;
            scheduled.RemoveAll(s => s.owner.destroyed);
        }

        internal static void KeepOnLoad(Object target)
        {
            Transform t = target is Component ? ((Component)target).transform : ((GameObject)target).transform;
            while (t.parent != null) t = t.parent;
            kept.Add(t.gameObject);
        }

        // Messages are found by name, also on private methods; an exception is logged, as Unity does.
        internal static object Send(MonoBehaviour b, string name, params object[] args)
        {
            MethodInfo m;
            if (!methods.TryGetValue((b.GetType(), name), out m))
                methods[(b.GetType(), name)] = m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return null;
            try { return m.Invoke(b, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException); return null; }
        }

        internal static void Run(MonoBehaviour owner, string name, IEnumerator routine)
        {
            if (routine == null) return;
            Scheduled s = new Scheduled { owner = owner, name = name, routine = routine };
            scheduled.Add(s);
            Resume(s);
        }

        static void Resume(Scheduled s)
        {
            bool more = false;
            try { more = s.routine.MoveNext(); }
            catch (Exception e) { Debug.LogError(e); }
            if (!more || s.stopped) { scheduled.Remove(s); return; }
            WaitForSeconds wait = s.routine.Current as WaitForSeconds;
            s.due = Time.now + (wait != null ? wait.seconds : 0);
            s.frame = frame;
        }

        internal static void Schedule(MonoBehaviour owner, string name, float time, float repeat)
        {
            scheduled.Add(new Scheduled { owner = owner, name = name, due = Time.now + time, repeat = repeat, frame = frame });
        }

        internal static void Cancel(MonoBehaviour owner, string name, bool coroutines)
        {
            foreach (Scheduled s in scheduled.ToList())
                if (s.owner == owner && (name == null || s.name == name) && (s.routine != null) == coroutines)
                {
                    s.stopped = true;
                    scheduled.Remove(s);
                }
        }

        // Deactivating an object stops its coroutines and those of its children.
        internal static void StopCoroutines(GameObject root)
        {
            foreach (Scheduled s in scheduled.ToList())
                if (s.routine != null && Within(s.owner.gameObject, root)) Cancel(s.owner, s.name, true);
        }
    }
}
