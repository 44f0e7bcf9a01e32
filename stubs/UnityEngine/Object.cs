// Stand-in for Unity's object model, not Unity itself: Object, GameObject, Component, Transform and
// MonoBehaviour with the members the scripts call. A Transform may have a parent that it moves and
// turns with; there is no other hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Components of type T on active objects.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var found = new List<T>();
            foreach (GameObject o in Engine.objects)
                if (o.activeSelf)
                    foreach (Component c in o.components)
                        if (c is T t)
                            found.Add(t);
            return found.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public string tag = "Untagged";
        public Transform transform { get; }
        public bool activeSelf => active;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public T[] GetComponents<T>() => components.FindAll(c => c is T).ConvertAll(c => (T)(object)c).ToArray();

        /// <summary>The first object with that tag, shown or hidden.</summary>
        public static GameObject FindWithTag(string tag) => Engine.objects.Find(o => o.tag == tag);

        /// <summary>Showing wakes the object's scripts the first time; hiding stops their coroutines and sends OnDisable.</summary>
        public void SetActive(bool value)
        {
            if (active == value)
                return;
            active = value;
            Engine.Print((value ? "shown: " : "hidden: ") + name);
            if (value)
            {
                foreach (Component c in components.ToArray())
                    (c as MonoBehaviour)?.Wake();
            }
            else
                Disable();
        }

        internal void Disable()
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour b && b.awoken)
                {
                    Engine.StopRoutines(b);
                    Engine.Send(b, "OnDisable");
                }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>What `show` prints of the component: nothing, unless a component has something to show.</summary>
        public override string ToString() => "";
    }

    public class Transform : Component
    {
        /// <summary>The transform this one sits in, as the scene nests it, or null.</summary>
        public Transform parent;
        public Quaternion localRotation = Quaternion.identity;
        Vector3 localPosition;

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

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

        public override string ToString()
        {
            string s = position.Equals(Vector3.zero) ? "" : "at " + position;
            Vector3 f = rotation * Vector3.forward;
            if (!rotation.Equals(Quaternion.identity))
                s += FormattableString.Invariant($" turned pitch {-Math.Asin(Math.Clamp(f.y, -1f, 1f)) * 180 / Math.PI:0.0}, yaw {Math.Atan2(f.x, f.z) * 180 / Math.PI:0.0}");
            return s.Trim();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        internal void Wake()
        {
            if (awoken || !gameObject.activeSelf)
                return;
            awoken = true;
            Engine.Send(this, "Awake");
        }

        /// <summary>Runs the coroutine to its first yield at once, then on later frames.</summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Start(this, routine);

        public void StopAllCoroutines() => Engine.StopRoutines(this);

        /// <summary>Stops coroutines started by that name; the scripts start none by name, so none stops.</summary>
        public void StopCoroutine(string methodName) { }

        public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }
}
