// Stand-in for the Unity engine: the player loop (frames, messages, coroutines, physics, scene loads),
// with a small entry of its own for the host and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;
        internal static readonly List<GameObject> Live = new List<GameObject>();
        internal static bool building;
        internal static double time, realTime;
        internal static int frame;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<(Object obj, double at)> doomed = new List<(Object, double)>();
        static readonly List<Routine> routines = new List<Routine>();
        /// <summary>Answers of outside services, given at the start of the next frame.</summary>
        internal static readonly List<Action> later = new List<Action>();
        static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
        internal static string pendingScene;
        internal static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        class Routine { public MonoBehaviour owner; public IEnumerator body; public object wait; public double at; public int frame; }

        /// <summary>True once Application.Quit has been called: the player loop ends.</summary>
        public static bool Quit { get; internal set; }

        public static IEnumerable<GameObject> Objects => Live;

        public static void AddScene(string name, Action build) => scenes[name] = build;

        /// <summary>Builds the named scene now, as the first scene of the player.</summary>
        public static void Load(string name)
        {
            building = true;
            int first = Live.Count;
            scenes[name]();
            building = false;
            foreach (var g in Live.Skip(first).Where(g => g.activeInHierarchy).ToList())
                g.components.ToList().ForEach(Awaken);
        }

        public static void Press(string button) { held.Add(button); down.Add(button); }
        public static void Release(string button) => held.Remove(button);
        public static void PressKey(KeyCode key) => keys.Add(key);

        /// <summary>Clears every object, even those kept across loads, and the clocks and input, for a new run.</summary>
        public static void Reset()
        {
            foreach (var g in Live.ToList()) Remove(g);
            routines.Clear(); later.Clear(); doomed.Clear(); contacts.Clear(); held.Clear(); down.Clear(); keys.Clear();
            pendingScene = null; Quit = false; Time.timeScale = 1f; time = realTime = 0; frame = 0;
        }

        public static void Step()
        {
            frame++;
            time += Time.deltaTime;
            realTime += FrameTime;
            foreach (var answer in later.ToList()) { later.Remove(answer); answer(); }
            // Each frame, only Start, Update and OnCollisionEnter are sent; unlike in Unity,
            // FixedUpdate, LateUpdate, OnCollisionStay, OnCollisionExit and OnDestroy never are.
            foreach (var b in Behaviours().Where(b => b.awake && !b.started).ToList())
                if (!b.destroyed) { b.started = true; Send(b, "Start"); }
            Physics.Step();
            foreach (var b in Behaviours().Where(b => b.started).ToList())
                if (!b.destroyed && b.enabled && b.gameObject.activeInHierarchy) Send(b, "Update");
            // A routine stops only when its owner is destroyed, whereas Unity also stops it when
            // the owner's GameObject is deactivated.
            foreach (var r in routines.ToList())
                if (r.owner.destroyed) routines.Remove(r);
                else if (Due(r)) Advance(r);
            foreach (var d in doomed.Where(d => d.at <= time + 1e-4).ToList())
            {
                doomed.Remove(d);
                if (d.obj) Remove(d.obj);
            }
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                foreach (var g in Live.Where(g => !g.transform.Root().gameObject.kept).ToList()) Remove(g);
                Load(name);
            }
            down.Clear();
            keys.Clear();
        }

        static IEnumerable<Behaviour> Behaviours() =>
            Live.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Behaviour>()).Where(b => b.enabled);

        internal static void Awaken(Component c)
        {
            if (!c.awake) { c.awake = true; Send(c, "Awake"); }
            if (c is Behaviour b && b.enabled && !c.destroyed) Send(c, "OnEnable");
        }

        internal static void Disable(Component c)
        {
            if (c.awake && c is Behaviour b && b.enabled) Send(c, "OnDisable");
        }

        internal static void Destroy(Object obj, float t) => doomed.Add((obj, time + t));

        static void Remove(Object obj)
        {
            if (obj is Component c)
            {
                if (c.gameObject.activeInHierarchy) Disable(c);
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            var g = (GameObject)obj;
            g.transform.SetParent(null);
            foreach (var t in g.transform.Tree().ToList())
            {
                var o = t.gameObject;
                if (o.activeInHierarchy) o.components.ToList().ForEach(Disable);
                o.components.ForEach(x => x.destroyed = true);
                o.destroyed = true;
                Live.Remove(o);
            }
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Calls the message of that name on the component, whatever its access; an exception is printed.</summary>
        internal static void Send(Component c, string message, object arg = null)
        {
            var key = (c.GetType(), message);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try
            {
                var result = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
                if (result is IEnumerator e) StartCoroutine((MonoBehaviour)c, e);
            }
            catch (TargetInvocationException ex)
            {
                Debug.Log(ex.InnerException);
            }
        }

        internal static void SendAll(GameObject g, string message, object arg)
        {
            foreach (var c in g.components.ToList()) Send(c, message, arg);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Advance(r);
            return new Coroutine();
        }

        /// <summary>
        /// Any yield other than the two waits, even a nested Coroutine, resumes on the next frame;
        /// Unity waits for a nested coroutine to finish.
        /// </summary>
        static bool Due(Routine r) =>
            r.wait is WaitForSeconds ? time >= r.at - 1e-4
            : r.wait is WaitForSecondsRealtime ? realTime >= r.at - 1e-4
            : frame > r.frame;

        static void Advance(Routine r)
        {
            bool more;
            try { more = r.body.MoveNext(); }
            catch (Exception ex) { Debug.Log(ex); more = false; }
            if (!more) { routines.Remove(r); return; }
            r.wait = r.body.Current;
            r.frame = frame;
            if (r.wait is WaitForSeconds w) r.at = time + w.seconds;
            if (r.wait is WaitForSecondsRealtime rt) r.at = realTime + rt.waitTime;
        }

        internal static void UpdateContacts(HashSet<(Collider, Collider)> now)
        {
            foreach (var (mine, other) in now.Where(p => !contacts.Contains(p)).ToList())
            {
                var body = mine.GetComponentInParent<Rigidbody>().gameObject;
                var otherBody = other.GetComponentInParent<Rigidbody>();
                var otherObj = otherBody ? otherBody.gameObject : other.gameObject;
                SendAll(body, "OnCollisionEnter", new Collision(otherObj));
                if (mine.gameObject != body) SendAll(mine.gameObject, "OnCollisionEnter", new Collision(otherObj));
                SendAll(other.gameObject, "OnCollisionEnter", new Collision(body));
            }
            contacts = now;
        }
    }
}
