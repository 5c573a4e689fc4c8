// Stand-in for the Unity engine (UnityEngine): a small working engine, enough for the game's
// scripts to run off Unity. Objects, components, script messages and coroutines; the frame loop
// that drives them is the host's side, in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => this == o as Object;
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>Copies a GameObject with its children; the copy's scripts point at the copy's own objects.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Any non-GameObject is rejected here, a component included, unlike Unity, which
            // clones that component's GameObject and returns the copy's component.
            if (!(original is GameObject source)) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<Object, Object>();
            var copy = source.CloneTree(map);
            copy.name += "(Clone)";
            foreach (var mb in map.Values.OfType<MonoBehaviour>())
            {
                for (var t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(mb) is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(mb, mapped);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.AddToScene();
            return copy as T;
        }

        /// <summary>Takes the object and its children out of the scene and ends their coroutines.</summary>
        public static void Destroy(Object obj)
        {
            // Destruction here happens at once and sends no OnDestroy, and a component passed
            // alone is ignored; Unity defers destruction to the end of the frame, calls OnDestroy
            // and removes a single component.
            if (!(obj is GameObject go) || go.destroyed) return;
            go.transform.parent?.children.Remove(go.transform);
            go.transform.parentT = null;
            foreach (var o in go.Tree())
            {
                o.destroyed = true;
                Host.objects.Remove(o);
                foreach (var c in o.components) c.destroyed = true;
            }
            Host.coroutines.RemoveAll(c => c.owner.destroyed);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            if (target is GameObject go) go.keptOnLoad = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool keptOnLoad;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>Hiding an object ends the coroutines of its scripts and its children's, as in Unity.</summary>
        public void SetActive(bool value)
        {
            active = value;
            if (!value) Host.coroutines.RemoveAll(c => !c.owner.gameObject.activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            // Awake is sent even when the object is inactive, unlike Unity, which holds it back
            // until the object is first activated.
            if (c is MonoBehaviour mb && Host.objects.Contains(this)) Host.Send(mb, "Awake");
            return c;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();

        /// <summary>One active object with that tag, or null.</summary>
        public static GameObject FindGameObjectWithTag(string tag) =>
            Host.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

        internal IEnumerable<GameObject> Tree() =>
            new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree()));

        internal GameObject CloneTree(Dictionary<Object, Object> map)
        {
            var copy = (GameObject)MemberwiseClone();
            map[this] = copy;
            copy.keptOnLoad = false;
            copy.components = components.Select(c =>
            {
                var cc = c.Clone();
                cc.gameObject = copy;
                map[c] = cc;
                return cc;
            }).ToList();
            copy.transform = (Transform)map[transform];
            copy.transform.parentT = null;
            copy.transform.children = new List<Transform>();
            foreach (var child in transform.children)
            {
                var cc = child.gameObject.CloneTree(map).transform;
                cc.parentT = copy.transform;
                copy.transform.children.Add(cc);
            }
            return copy;
        }

        internal void AddToScene()
        {
            foreach (var o in Tree()) Host.objects.Add(o);
            foreach (var mb in Tree().SelectMany(o => o.components).OfType<MonoBehaviour>().ToList()) Host.Send(mb, "Awake");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
        internal virtual Component Clone() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field in this stub: setting it sends no OnEnable or OnDisable, unlike Unity's
        /// property.
        /// </summary>
        public bool enabled = true;
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Counts real time, so it runs on while Time.timeScale is 0.</summary>
    public class WaitForSecondsRealtime : WaitForSeconds
    {
        public WaitForSecondsRealtime(float seconds) : base(seconds) { }
    }

    public class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal string methodName;
        internal IEnumerator routine;
        internal double due;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal override Component Clone()
        {
            var copy = (MonoBehaviour)base.Clone();
            copy.started = false;
            return copy;
        }

        /// <summary>Runs the named IEnumerator method at once, up to its first yield.</summary>
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);

        public Coroutine StartCoroutine(string methodName, object value)
        {
            if (!gameObject.activeInHierarchy)
            {
                Console.WriteLine($"Coroutine couldn't be started because the game object '{gameObject.name}' is inactive!");
                return null;
            }
            var method = Host.FindMethod(GetType(), methodName);
            var c = new Coroutine
            {
                owner = this,
                methodName = methodName,
                routine = (IEnumerator)method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value }),
            };
            Host.coroutines.Add(c);
            Host.Step(c);
            return c;
        }

        public void StopCoroutine(string methodName) =>
            Host.coroutines.RemoveAll(c => c.owner == this && c.methodName == methodName);
    }
}
