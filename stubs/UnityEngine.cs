// Stand-in for the Unity engine (a host program, not rebuilt here): only the members that the
// game's scripts and the start call. Engine is the frame loop on a game clock that the start
// drives; the device's side (URLs, quitting, Android intents) is printed, one line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only GameObjects are accepted here, because the cast throws for a component; Unity also
        /// takes a component and keeps its GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => Engine.Kept.Add((GameObject)target);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            Engine.Objects.Add(this);
        }

        public GameObject parent { get; private set; }
        public bool activeInHierarchy => active && (parent == null || parent.activeInHierarchy);

        public void SetParent(GameObject newParent) => parent = newParent;
        public void SetActive(bool value) => active = value;

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Depth first over active objects only, as the engine does.</summary>
        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default;
            return components.OfType<T>().Concat(Engine.Objects.Where(o => o.parent == this).Select(o => o.GetComponentInChildren<T>()))
                .FirstOrDefault(c => c != null);
        }

        public void SendMessage(string methodName)
        {
            // When no behaviour has the method, this prints through Debug.Log, while Unity reports
            // it as an error.
            if (components.OfType<MonoBehaviour>().ToList().Count(b => Engine.Call(b, methodName)) == 0)
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);
        public void Invoke(string methodName, float time) => Engine.Timers.Add(new Engine.Timer { Owner = this, Method = methodName, Due = Engine.Now + Engine.Ms(time) });
        public bool IsInvoking(string methodName) => Engine.Timers.Any(t => t.Owner == this && t.Method == methodName);
        public void CancelInvoke(string methodName) => Engine.Timers.RemoveAll(t => t.Owner == this && t.Method == methodName);
    }

    /// <summary>
    /// The frame loop: Start once before a behaviour's first Update, then Update every frame, then
    /// the coroutines and invokes that are due on the game clock; a scene load takes effect at the
    /// end of the frame, and the app closes there after Application.Quit.
    /// </summary>
    public static class Engine
    {
        internal class Timer
        {
            public MonoBehaviour Owner;
            public long Due;
            public IEnumerator Routine;
            public string Method;
        }

        /// <summary>The game clock, in milliseconds.</summary>
        internal static long Now;
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static Action<string> SceneBuilder;
        public static KeyCode? KeyReleased;
        public static bool Closed { get; private set; }
        internal static string ActiveScene, PendingScene;
        internal static bool QuitRequested;
        internal static readonly HashSet<GameObject> Kept = new HashSet<GameObject>();
        internal static readonly List<Timer> Timers = new List<Timer>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        internal static long Ms(double seconds) => (long)Math.Round(seconds * 1000);

        static IEnumerable<MonoBehaviour> Live() =>
            Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();

        static bool HasUnstarted() => PendingScene != null || Live().Any(b => !started.Contains(b));

        internal static bool Call(MonoBehaviour target, string method, params object[] args)
        {
            var found = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            found?.Invoke(target, found.GetParameters().Length == 0 ? null : args);
            return found != null;
        }

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                Timers.Add(new Timer { Owner = owner, Routine = routine, Due = Now + (routine.Current is WaitForSeconds wait ? Ms(wait.seconds) : 0) });
        }

        public static void StartPending()
        {
            foreach (var behaviour in Live().Where(b => started.Add(b))) Call(behaviour, "Start");
        }

        public static void Frame()
        {
            StartPending();
            foreach (var behaviour in Live()) Call(behaviour, "Update");
            foreach (var timer in Timers.Where(t => t.Due <= Now).ToList())
            {
                if (!Timers.Remove(timer)) continue;
                if (timer.Routine != null) Step(timer.Owner, timer.Routine);
                else Call(timer.Owner, timer.Method);
            }
            KeyReleased = null;
            if (QuitRequested) Close();
            else if (PendingScene != null) Load();
        }

        /// <summary>
        /// Lets that much game time pass, in frames at the times when something is due, and at
        /// least one; a scene loaded on the way is started at once.
        /// </summary>
        public static void Wait(double seconds)
        {
            long target = Now + Ms(seconds);
            do
            {
                long next = HasUnstarted() ? Now : Timers.Count > 0 ? Math.Max(Now, Timers.Min(t => t.Due)) : target;
                Now = Math.Min(next, target);
                Frame();
            } while (!Closed && (Now < target || HasUnstarted()));
        }

        static void Load()
        {
            string scene = PendingScene;
            PendingScene = null;
            foreach (var gone in Objects.Where(o => !Kept.Contains(Root(o))).ToList())
            {
                Objects.Remove(gone);
                Timers.RemoveAll(t => t.Owner.gameObject == gone);
                started.RemoveWhere(b => b.gameObject == gone);
            }
            ActiveScene = scene;
            SceneBuilder(scene);
        }

        static GameObject Root(GameObject o) => o.parent == null ? o : Root(o.parent);

        static void SendToAll(string method, params object[] args)
        {
            foreach (var behaviour in Live()) Call(behaviour, method, args);
        }

        /// <summary>The app goes to the background.</summary>
        public static void Pause() => SendToAll("OnApplicationPause", true);

        /// <summary>The app is closed.</summary>
        public static void Close()
        {
            SendToAll("OnApplicationQuit");
            Closed = true;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>The saved values live in the file that PLAYERPREFS_FILE names, or beside the program.</summary>
        static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? Path.Combine(AppContext.BaseDirectory, "playerprefs.txt");
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(FilePath)
            ? File.ReadAllLines(FilePath).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        static void Save() => File.WriteAllLines(FilePath, Values.Select(pair => pair.Key + "=" + pair.Value));

        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;

        /// <summary>
        /// Each SetInt and DeleteKey writes the file at once, while Unity keeps changes in memory
        /// until PlayerPrefs.Save or quitting.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            Save();
        }

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
            Save();
        }
    }

    public class Sprite : Object { }

    /// <summary>
    /// Only Sprites come back, found by a .png file, and for any other T the as-cast gives null;
    /// Unity loads any asset type at the path.
    /// </summary>
    public static class Resources
    {
        /// <summary>Finds the art in the Resources folder shipped beside the program; null where no file has that path.</summary>
        public static T Load<T>(string path) where T : Object =>
            File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Sprite { name = path } as T : null;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Play and Pause only set isPlaying, and no clip is played.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyUp(KeyCode key) => Engine.KeyReleased == key;
    }

    public static class Application
    {
        /// <summary>
        /// This is always false, as in a built player; Unity gives true when run in the editor.
        /// </summary>
        public static bool isEditor => false;

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            Engine.QuitRequested = true;
        }

        public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("Log: " + message);
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    /// <summary>Only built for the notification's icon colour, which the stand-in doesn't print.</summary>
    public struct Color
    {
        /// <summary>
        /// The channels are dropped, unlike Unity's Color, which keeps r, g and b and sets alpha to
        /// 1.
        /// </summary>
        public Color(float r, float g, float b) { }
    }

    /// <summary>The device's Java side: an Intent keeps what it is given, and startActivity prints it.</summary>
    public class AndroidJavaObject
    {
        string action, type;
        readonly List<string> extras = new List<string>();

        public AndroidJavaObject(string className) { }

        /// <summary>
        /// This returns the object itself whatever the method, which suits Intent's setters that
        /// return the Intent; Unity returns the Java method's result.
        /// </summary>
        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return (T)(object)this;
        }

        /// <summary>
        /// Only setAction, setType, putExtra and startActivity do anything, and other names are
        /// ignored; Unity calls them on the Java side.
        /// </summary>
        public void Call(string methodName, params object[] args)
        {
            if (methodName == "setAction") action = (string)args[0];
            if (methodName == "setType") type = (string)args[0];
            if (methodName == "putExtra") extras.Add(args[0] + "=\"" + args[1] + "\"");
            if (methodName == "startActivity" && args[0] is AndroidJavaObject intent)
                Console.WriteLine("Intent: " + intent.action + ", type " + intent.type + ", " + string.Join(", ", intent.extras));
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }

        /// <summary>currentActivity is the running activity; ACTION_X and EXTRA_X are Intent's names "android.intent.action.X" and "android.intent.extra.X".</summary>
        public T GetStatic<T>(string fieldName)
        {
            if (fieldName == "currentActivity") return (T)(object)new AndroidJavaObject("activity");
            string[] parts = fieldName.Split('_', 2);
            return (T)(object)("android.intent." + parts[0].ToLowerInvariant() + "." + parts[1]);
        }
    }
}
