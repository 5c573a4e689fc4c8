// Stand-in for Unity's player loop and scene loading: the host's side of the engine stand-in.
// The program that hosts the scripts registers scenes and resources, sets serialized fields, and
// runs frames in Unity's order, delivering contacts, button presses and tilt.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Game time a frame takes at time scale 1: every wait in the scripts is a multiple of it.</summary>
        public const float FrameTime = 0.05f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        internal static string sceneToLoad;
        internal static double time, realtime;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<Contact> contacts = new List<Contact>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        class Contact
        {
            public GameObject a, b;
            public bool started;
        }

        /// <summary>The scene's objects, hidden ones too.</summary>
        public static IEnumerable<GameObject> Objects => objects;

        /// <summary>Empties the scene and puts time, input, scenes and resources back as at start-up.</summary>
        public static void Reset()
        {
            foreach (var o in objects.ToList()) Object.Destroy(o);
            coroutines.Clear();
            contacts.Clear();
            scenes.Clear();
            resources.Clear();
            sceneToLoad = null;
            time = realtime = 0;
            Time.timeScale = 1;
            Input.acceleration = default;
            Social.Active = null;
        }

        public static void AddScene(string name, Action build) => scenes[name] = build;

        /// <summary>Registers a prefab for Resources.Load; it leaves the scene, as an asset.</summary>
        public static void AddResource(string name, GameObject prefab)
        {
            resources[name] = prefab;
            foreach (var o in prefab.Tree()) objects.Remove(o);
        }

        /// <summary>Destroys the scene's objects but those kept by DontDestroyOnLoad, and builds the named scene.</summary>
        public static void LoadScene(string name)
        {
            foreach (var o in objects.Where(o => o.transform.parent == null && !o.keptOnLoad).ToList()) Object.Destroy(o);
            Console.WriteLine($"[SceneManager] scene {name} loaded");
            scenes[name]();
        }

        /// <summary>Sets a public or [SerializeField] field, as Unity's scene loading does.</summary>
        public static void SetField(Object target, string field, object value)
        {
            var f = target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f == null || !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)
                throw new ArgumentException($"{target.GetType().Name} has no serialized field {field}");
            f.SetValue(target, value);
        }

        /// <summary>Objects a and b begin touching, from the next frame on.</summary>
        public static void Touch(GameObject a, GameObject b)
        {
            Part(a, b);
            contacts.Add(new Contact { a = a, b = b });
        }

        /// <summary>Objects a and b stop touching.</summary>
        public static void Part(GameObject a, GameObject b) =>
            contacts.RemoveAll(c => c.a == a && c.b == b || c.a == b && c.b == a);

        /// <summary>
        /// Runs one frame: Start on the scripts not yet started, then contacts, then the button press
        /// (only if the button is shown and interactable), then Update, then the coroutines that are
        /// due, then a scene that a script asked for. Returns whether the button was pressed.
        /// </summary>
        public static bool Frame(Button press = null)
        {
            time += FrameTime * Time.timeScale;
            realtime += FrameTime;
            var scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var mb in scripts.Where(m => !m.started))
                if (Runs(mb)) { mb.started = true; Send(mb, "Start"); }

            if (Time.timeScale > 0) Physics();

            var pressed = press != null && !press.destroyed && press.interactable && press.gameObject.activeInHierarchy;
            if (pressed) Run(() => press.onClick.Invoke(), press.gameObject.name + " onClick");

            foreach (var mb in scripts)
                if (mb.started && Runs(mb)) Send(mb, "Update");

            foreach (var c in coroutines.ToList())
                if (coroutines.Contains(c) && c.due <= Now(c) + 1e-4) Step(c);

            if (sceneToLoad != null)
            {
                var name = sceneToLoad;
                sceneToLoad = null;
                LoadScene(name);
            }
            return pressed;
        }

        /// <summary>Runs frames for that many seconds of real time.</summary>
        public static void Run(float seconds)
        {
            for (var i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Frame();
        }

        static bool Runs(MonoBehaviour mb) => !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;

        static void Physics()
        {
            foreach (var c in contacts.ToList())
            {
                if (c.a.destroyed || c.b.destroyed || !c.a.activeInHierarchy || !c.b.activeInHierarchy)
                {
                    contacts.Remove(c);
                    continue;
                }
                Collider ca = c.a.GetComponent<Collider>(), cb = c.b.GetComponent<Collider>();
                if (!ca.enabled || !cb.enabled) continue;
                if (ca.isTrigger || cb.isTrigger)
                {
                    if (!c.started) SendBoth(c, "OnTriggerEnter", cb, ca);
                    SendBoth(c, "OnTriggerStay", cb, ca);
                    c.started = true;
                }
                else
                {
                    var point = new ContactPoint { point = (c.a.transform.position + c.b.transform.position) * 0.5f };
                    SendBoth(c, "OnCollisionEnter", new Collision(c.b, point), new Collision(c.a, point));
                    contacts.Remove(c);
                }
            }
        }

        static void SendBoth(Contact c, string message, object toA, object toB)
        {
            foreach (var mb in c.a.components.OfType<MonoBehaviour>().ToList()) Send(mb, message, toA);
            foreach (var mb in c.b.components.OfType<MonoBehaviour>().ToList()) Send(mb, message, toB);
        }

        /// <summary>Calls the script's method of that name, private ones too, if it has one.</summary>
        internal static void Send(MonoBehaviour mb, string message, object arg = null)
        {
            var m = FindMethod(mb.GetType(), message);
            if (m != null) Run(() => m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg }), $"{mb.GetType().Name}.{message}");
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out var m))
                methods[(type, name)] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m;
        }

        internal static void Step(Coroutine c)
        {
            var more = false;
            Run(() => more = c.routine.MoveNext(), $"{c.owner.GetType().Name}.{c.methodName}");
            if (!more) coroutines.Remove(c);
            else c.due = Now(c) + (c.routine.Current is WaitForSeconds w ? w.seconds : 0);
        }

        /// <summary>The clock that the coroutine's wait counts on: real time for WaitForSecondsRealtime.</summary>
        static double Now(Coroutine c) => c.routine.Current is WaitForSecondsRealtime ? realtime : time;

        /// <summary>As Unity does, an exception in a script is printed and the frame goes on.</summary>
        static void Run(Action action, string where)
        {
            try { action(); }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Console.WriteLine($"{e.GetType().Name}: {e.Message} (in {where})");
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>As in Unity, the scene is loaded at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Host.sceneToLoad = sceneName;
    }
}
