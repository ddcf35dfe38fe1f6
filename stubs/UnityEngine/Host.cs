// Stand-in for the Unity engine: the engine's own loop, driven by a host program. The host sets
// the screen, gives a builder for the scenes, feeds each frame its keys and tap, runs the frame and
// reads what was drawn and logged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Makes the scene of a build index; Application.LoadLevel calls it.</summary>
        public static Action<int> build = index => { };
        /// <summary>Lines written by print, Debug.Log, Quit and OpenURL.</summary>
        public static readonly List<string> log = new List<string>();
        /// <summary>Keys held in the coming frame, and those pressed down in it.</summary>
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
        /// <summary>The coming frame's tap, a GUI point (x, y) from the top left.</summary>
        public static Vector3? tap;
        public static bool quit;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object obj, double at)> doomed = new List<(Object, double)>();
        internal static int frameCount;
        internal static int? pendingLevel;
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        /// <summary>What the last frame drew, in order.</summary>
        public static IReadOnlyList<Drawn> drawn => GUI.drawn;
        /// <summary>The scene's objects, on or off, as Unity's editor lists them.</summary>
        public static IReadOnlyList<GameObject> scene => objects;

        /// <summary>Back to a fresh start: no scene, time at 0 and scale 1, no settings, log or input.</summary>
        public static void Reset()
        {
            Clear();
            build = index => { };
            log.Clear();
            GUI.drawn.Clear();
            held.Clear();
            pressed.Clear();
            tap = null;
            quit = false;
            pendingLevel = null;
            Time.timeScale = 1;
            Time.now = Time.deltaTime = 0;
            AudioListener.volume = 1;
            PlayerPrefs.saved = new PlayerPrefs.Saved();
            Application.loadedLevel = 0;
        }

        /// <summary>Removes the scene's objects and has the builder make scene index.</summary>
        public static void Load(int index)
        {
            Clear();
            Application.loadedLevel = index;
            build(index);
        }

        /// <summary>Removes the scene's objects and makes one that the build does not list, as
        /// Unity's editor opens it: loadedLevel is -1.</summary>
        public static void Open(Action scene)
        {
            Clear();
            Application.loadedLevel = -1;
            scene();
        }

        /// <summary>Takes the object and its children out of the scene, as a prefab: it does not
        /// run and is not found, and Instantiate copies it into the scene.</summary>
        public static GameObject Prefab(GameObject made)
        {
            objects.Remove(made);
            foreach (var child in made.transform.children) Prefab(child.gameObject);
            return made;
        }

        static void Clear()
        {
            foreach (var gameObject in objects.ToList()) Remove(gameObject);
            doomed.Clear();
            touching.Clear();
        }

        /// <summary>One frame of that many seconds: Awake and Start where due, trigger messages,
        /// Update, the invokes and coroutines that are due, OnGUI; then what was destroyed goes
        /// (with a delay, once it is due) and a requested scene loads.</summary>
        public static void Frame(float seconds)
        {
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.now += Time.deltaTime;
            GUI.drawn.Clear();
            GUI.tapTaken = false;
            foreach (var behaviour in Behaviours(objects).Where(b => !b.awake && b.gameObject.activeInHierarchy))
            {
                behaviour.awake = true;
                Send(behaviour, "Awake");
            }
            foreach (var behaviour in Running())
            {
                if (behaviour.started) continue;
                behaviour.started = true;
                if (Send(behaviour, "Start") is IEnumerator routine) behaviour.StartCoroutine(routine);
            }
            Triggers();
            foreach (var behaviour in Running().Where(b => b.started)) Send(behaviour, "Update");
            foreach (var behaviour in Behaviours(objects))
                if (behaviour.gameObject.activeInHierarchy) behaviour.Resume();
                else behaviour.routines.Clear();
            foreach (var behaviour in Running().Where(b => b.started)) Send(behaviour, "OnGUI");
            foreach (var gone in doomed.Where(gone => Time.now + 1e-6 >= gone.at).ToList())
            {
                doomed.Remove(gone);
                Remove(gone.obj);
            }
            if (pendingLevel is int level)
            {
                pendingLevel = null;
                Load(level);
            }
            tap = null;
            pressed.Clear();
        }

        /// <summary>The colliders on active objects.</summary>
        internal static List<Collider> Colliders() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).ToList();

        static List<MonoBehaviour> Behaviours(IEnumerable<GameObject> owners) =>
            owners.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>Enabled behaviours on active objects, checked as each one's turn comes.</summary>
        static IEnumerable<MonoBehaviour> Running() =>
            Behaviours(objects).Where(b => b.enabled && !b.destroyed && b.gameObject.activeInHierarchy);

        /// <summary>Sends OnTriggerEnter / OnTriggerExit to both objects when a pair with a trigger
        /// starts or stops overlapping.</summary>
        static void Triggers()
        {
            var colliders = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var (a, b) = (colliders[i], colliders[j]);
                    if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && Collider.Overlaps(a, b)) now.Add((a, b));
                }
            foreach (var pair in now.Except(touching)) Tell(pair, "OnTriggerEnter");
            foreach (var pair in touching.Except(now).Where(p => colliders.Contains(p.Item1) && colliders.Contains(p.Item2)))
                Tell(pair, "OnTriggerExit");
            touching = now;
        }

        static void Tell((Collider a, Collider b) pair, string message)
        {
            foreach (var behaviour in Behaviours(new[] { pair.a.gameObject })) Send(behaviour, message, pair.b);
            foreach (var behaviour in Behaviours(new[] { pair.b.gameObject })) Send(behaviour, message, pair.a);
        }

        /// <summary>Calls the behaviour's method of that name, private or not, if it has one; what
        /// it throws is logged, as Unity does.</summary>
        internal static object Send(MonoBehaviour behaviour, string name, params object[] args)
        {
            var method = Method(behaviour.GetType(), name, args.Length);
            try
            {
                return method?.Invoke(behaviour, args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
                return null;
            }
        }

        internal static MethodInfo Method(Type type, string name, int parameters)
        {
            if (methods.TryGetValue((type, name, parameters), out var found)) return found;
            for (var t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
            return methods[(type, name, parameters)] = found;
        }

        internal static void Report(Exception e) =>
            Debug.Log($"{e.GetType().Name}: {e.Message}\n{e.StackTrace?.Split('\n').FirstOrDefault()?.Trim()}");

        static void Remove(Object gone)
        {
            if (gone is GameObject gameObject)
            {
                foreach (var child in gameObject.transform.children.ToList()) Remove(child.gameObject);
                gameObject.transform.parent?.children.Remove(gameObject.transform);
                foreach (var component in gameObject.components) component.destroyed = true;
                objects.Remove(gameObject);
            }
            else if (gone is Component component)
                component.gameObject.components.Remove(component);
            gone.destroyed = true;
        }
    }
}
