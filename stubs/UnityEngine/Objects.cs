// Stand-in for the Unity engine (UnityEngine): objects, game objects, components, behaviours and
// transforms, with Unity's null rule for destroyed objects and Instantiate's deep copy.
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
        internal bool destroyed;

        /// <summary>As in Unity, a destroyed object compares equal to null.</summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aGone = a is null || a.destroyed, bGone = b is null || b.destroyed;
            return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();

        internal Object Copy() => (Object)MemberwiseClone();

        /// <summary>Copies a GameObject with its children and components; fields that point inside
        /// the original point at the copy's parts.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var parts = new Dictionary<Object, Object>();
            var copy = Copy((GameObject)original, null, parts);
            foreach (var part in parts.Values.OfType<Component>())
                for (var type = part.GetType(); type != typeof(Object); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(part) is Object value && parts.TryGetValue(value, out var inside))
                            field.SetValue(part, inside);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> parts)
        {
            var copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name) { tag = source.tag };
            copy.SetActive(source.activeSelf);
            copy.transform.parent = parent;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            parts[source] = copy;
            parts[source.transform] = copy.transform;
            foreach (var component in source.components.Where(c => !(c is Transform)))
            {
                var part = (Component)component.Copy();
                part.Cloned();
                copy.components.Add(part);
                parts[component] = part;
            }
            foreach (var child in source.transform.children.ToList())
                Copy(child.gameObject, copy.transform, parts);
            return copy;
        }

        /// <summary>Removes the object at the end of the frame, or of the first frame once t
        /// seconds of scaled time have passed.</summary>
        public static void Destroy(Object obj, float t = 0)
        {
            if (obj != null) Host.doomed.Add((obj, Time.now + t));
        }
    }

    public sealed class GameObject : Object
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
            Host.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public Animation animation => GetComponent<Animation>();

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>The components of that type on this object and its children, active ones only.</summary>
        public Component[] GetComponentsInChildren(Type type)
        {
            var found = new List<Component>();
            Collect(type, found);
            return found.ToArray();
        }

        void Collect(Type type, List<Component> found)
        {
            if (!activeInHierarchy) return;
            found.AddRange(components.Where(type.IsInstanceOfType));
            foreach (var child in transform.children) child.gameObject.Collect(type, found);
        }

        /// <summary>The first active object of that name, or null.</summary>
        public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Animation animation => GetComponent<Animation>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Camera camera => GetComponent<Camera>();

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>Called on a component's copy made by Instantiate, to part it from the original's state.</summary>
        internal virtual void Cloned() { }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class ScriptableObject : Object { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;
        internal List<Routine> routines = new List<Routine>();

        public static void print(object message) => Debug.Log(message);

        /// <summary>Runs the routine at once up to its first yield; the frame resumes it from then on.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            var running = new Routine(routine);
            if (running.Step()) routines.Add(running);
        }

        /// <summary>Stops the behaviour's coroutines (here its pending invokes too, which run as coroutines).</summary>
        public void StopAllCoroutines() => routines.Clear();

        /// <summary>Calls the method by name after that many seconds of scaled time.</summary>
        public void Invoke(string methodName, float time)
        {
            if (Host.Method(GetType(), methodName, 0) == null)
                Debug.Log($"Trying to Invoke method: {GetType().Name}.{methodName} couldn't be called.");
            else
                StartCoroutine(Invoked(methodName, time));
        }

        IEnumerator Invoked(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Host.Send(this, methodName);
        }

        internal void Resume()
        {
            foreach (var routine in routines.ToList())
                if (routine.Due && !routine.Step()) routines.Remove(routine);
        }

        internal override void Cloned()
        {
            awake = started = false;
            routines = new List<Routine>();
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>A running coroutine: it waits for the next frame, or for scaled time to pass.</summary>
    sealed class Routine
    {
        readonly IEnumerator body;
        double wakeAt;
        int frame;

        internal Routine(IEnumerator body) { this.body = body; }

        internal bool Due => Host.frameCount > frame && Time.now + 1e-6 >= wakeAt;

        internal bool Step()
        {
            try
            {
                if (!body.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Host.Report(e);
                return false;
            }
            frame = Host.frameCount;
            wakeAt = Time.now + (body.Current is WaitForSeconds wait ? wait.seconds : 0);
            return true;
        }
    }

    public sealed class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        /// <summary>Setting the parent keeps the world position and rotation, as in Unity.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var (worldPosition, worldRotation) = (position, rotation);
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value);
        }

        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 right => rotation * Vector3.right;
        public Vector3 up => rotation * Vector3.up;

        public Vector3 TransformDirection(float x, float y, float z) => rotation * new Vector3(x, y, z);

        /// <summary>Turns by Euler angles about the object's own axes.</summary>
        public void Rotate(Vector3 eulerAngles) => localRotation = localRotation * Quaternion.Euler(eulerAngles);

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 translation) => position = position + rotation * translation;
    }
}
