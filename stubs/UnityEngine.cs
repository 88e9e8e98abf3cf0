// Stand-in for the Unity engine's object model and player loop, not the engine itself: GameObjects and
// their components, the engine's calls to scripts by name (Awake, OnEnable, Start, FixedUpdate, Update,
// Invoke, coroutines, LateUpdate, OnDisable), scenes and their loading, PlayerPrefs, Time, Input.
// Nothing is rendered, simulated or played: the host hands collisions and triggers on with SendMessage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static implicit operator bool(Object o)
        {
            return (object)o != null;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (value == active) return;
            active = value;
            foreach (var c in components.ToArray())
            {
                if (value && activeInHierarchy && !Engine.building) Engine.Enable(c);
                else if (!value && c is Behaviour b && b.enabled && c.awoken) Engine.Call(c, "OnDisable");
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (activeInHierarchy && !Engine.building) Engine.Enable(c);
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

        public T[] GetComponentsInChildren<T>()
        {
            if (!activeInHierarchy) return new T[0];
            return components.OfType<T>().Concat(transform.children.SelectMany(t => t.gameObject.GetComponentsInChildren<T>())).ToArray();
        }

        /// <summary>Calls the method of that name, with arg where it takes one, on every script of an active object.</summary>
        public void SendMessage(string methodName, object value)
        {
            if (!activeInHierarchy) return;
            foreach (var c in components.ToArray()) Engine.Call(c, methodName, value);
        }

        public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray(); }
    }

    public class Component : Object
    {
        internal bool awoken, started;
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Later { owner = this, method = methodName, due = Engine.clock + time });
        }

        public void StartCoroutine(string methodName)
        {
            Engine.Step(this, (IEnumerator)Engine.Call(this, methodName));
        }

        public static void print(object message) { Console.WriteLine(message); }
    }

    /// <summary>In this stand-in local values are world values: a parent only groups its children.</summary>
    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
            }
        }

        public Vector3 position { get { return localPosition; } set { localPosition = value; } }
        public Vector3 localEulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
        public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>The player loop: the objects of the loaded scene, what is scheduled on them, the clock.</summary>
    static class Engine
    {
        internal class Later
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public double due;
            public int frame;
        }

        internal static List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Later> invokes = new List<Later>(), coroutines = new List<Later>();
        internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        internal static string pending;
        internal static int loaded = -1, frame;
        internal static double clock;
        internal static bool building, quit;

        internal static object Call(object target, string name, params object[] args)
        {
            var m = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return null;
            try { return m.Invoke(target, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { return Logged(e.InnerException); }
        }

        /// <summary>As in Unity, a script's exception is logged and the frame goes on.</summary>
        static object Logged(Exception e)
        {
            Console.WriteLine(e);
            return null;
        }

        internal static void Enable(Component c)
        {
            if (!c.awoken)
            {
                c.awoken = true;
                Call(c, "Awake");
            }
            if (c is Behaviour b && b.enabled) Call(c, "OnEnable");
        }

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            try
            {
                if (routine == null || !routine.MoveNext()) return;
            }
            catch (Exception e)
            {
                Logged(e);
                return;
            }
            var wait = routine.Current as WaitForSeconds;
            coroutines.Add(new Later { owner = owner, routine = routine, due = clock + (wait == null ? 0 : wait.seconds), frame = frame });
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            return objects.ToArray().SelectMany(g => g.components.ToArray()).OfType<MonoBehaviour>().Where(b => b.enabled && b.gameObject.activeInHierarchy);
        }

        static void Each(string message)
        {
            foreach (var b in Live()) if (b.started) Call(b, message);
        }

        internal static bool RunFrame(float seconds)
        {
            if (quit) return false;
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            foreach (var b in Live())
            {
                if (b.started) continue;
                b.started = true;
                Call(b, "Start");
            }
            Each("FixedUpdate");
            Each("Update");
            foreach (var i in invokes.ToArray())
                if (i.due <= clock && invokes.Remove(i)) Call(i.owner, i.method);
            foreach (var c in coroutines.ToArray())
            {
                if (c.due > clock || c.frame >= frame) continue;
                coroutines.Remove(c);
                if (c.owner.gameObject.activeInHierarchy) Step(c.owner, c.routine);
            }
            Each("LateUpdate");
            Input.pressed.Clear();
            if (pending != null) Load();
            return !quit;
        }

        /// <summary>The old scene's objects and what was scheduled on them go; static fields stay.</summary>
        static void Load()
        {
            loaded = scenes.FindIndex(s => s.Key == pending);
            pending = null;
            objects = new List<GameObject>();
            invokes.Clear();
            coroutines.Clear();
            if (loaded < 0) return;
            building = true;
            scenes[loaded].Value();
            building = false;
            foreach (var g in objects.ToArray())
                foreach (var c in g.components.ToArray())
                    if (g.activeInHierarchy && !c.awoken) Enable(c);
        }
    }

    public static class Application
    {
        public static int loadedLevel { get { return Engine.loaded; } }

        /// <summary>The load happens at the end of the frame, as in Unity. A load after Quit starts the game again.</summary>
        public static void LoadLevel(string name)
        {
            Engine.pending = name;
            Engine.quit = false;
        }

        public static void LoadLevel(int index) { LoadLevel(Engine.scenes[index].Key); }

        /// <summary>Records that the game asked to quit: RunFrame runs no more frames.</summary>
        public static void Quit()
        {
            Engine.quit = true;
            Debug.Log("Application.Quit");
        }

        /// <summary>Opens nothing: prints the address.</summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }

        /// <summary>Stand-in only, not in Unity: registers a scene in build order, with the code that creates
        /// its objects, in place of the scene file and the build settings.</summary>
        public static void RegisterScene(string name, Action build)
        {
            Engine.scenes.Add(new KeyValuePair<string, Action>(name, build));
        }

        /// <summary>Stand-in only, not in Unity: runs one frame of that many seconds; false once the game has quit.</summary>
        public static bool RunFrame(float seconds) { return Engine.RunFrame(seconds); }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float time { get { return (float)Engine.clock; } }
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) { return held.Contains(key); }

        /// <summary>True in the first frame after the key went down only.</summary>
        public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }

        /// <summary>Stand-in only, not in Unity: holds the key down (true) or releases it (false).</summary>
        public static void SetKey(KeyCode key, bool down)
        {
            if (!down) held.Remove(key);
            else if (held.Add(key)) pressed.Add(key);
        }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            ints.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value) { ints[key] = value; }
        public static void DeleteAll() { ints.Clear(); }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }
}
