// Stand-in for Unity (UnityEngine), the host engine, which is not rebuilt: the scene's objects,
// components and transforms, with the members the game's scripts call. Messages and frames are
// sent by Host.cs. Transforms ignore scale when they place children, and Instantiate copies
// fields as they are, without re-pointing references inside the copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Models scene objects, their components and transforms, and sends Awake, OnEnable and
    /// OnDisable by reflection as objects and behaviours turn on and off.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// Only this bool conversion treats a destroyed object as missing; unlike Unity, which
        /// overloads == and != so that a destroyed object equals null, o == null stays a plain
        /// reference test here.
        /// </summary>
        public static implicit operator bool(Object o)
        {
            return (object)o != null && !o.destroyed;
        }

        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = original.Copy();
            copy.name = original.name + "(Clone)";
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            if (copy.activeInHierarchy)
                Host.Activate(copy, true);
            return copy;
        }

        /// <summary>Destroys a GameObject now, or after t seconds of game time.</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            // Both branches cast to GameObject, so passing a component throws InvalidCastException
            // here, whereas Unity's Destroy also removes a single component.
            if (t > 0f)
                Host.DestroyLater((GameObject)obj, t);
            else
                Host.DestroyNow((GameObject)obj);
        }

        public static Object FindObjectOfType(Type type)
        {
            return Host.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; internal set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>Sends OnEnable / OnDisable down the hierarchy (Awake the first time) once the scene is built.</summary>
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!Host.building && was != activeInHierarchy)
                Host.Activate(this, value);
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            if (!Host.building && activeInHierarchy && c is Behaviour b)
                b.Wake();
            return c;
        }

        internal GameObject Copy()
        {
            GameObject copy = new GameObject(name) { activeSelf = activeSelf };
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            foreach (Behaviour b in components.OfType<Behaviour>())
                copy.components.Add(b.CopyTo(copy));
            foreach (Transform child in transform.children)
                child.gameObject.Copy().transform.Attach(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>() where T : class
        {
            // This also searches the components of inactive children, unlike Unity's
            // GetComponentInChildren(), which by default skips objects that are not active in the
            // hierarchy.
            return GetComponent<T>() ?? transform.children.Select(c => c.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public Vector3 position
        {
            get { return parent ? parent.position + parent.rotation * localPosition : localPosition; }
            set { localPosition = parent ? Quaternion.Inverse(parent.rotation) * (value - parent.position) : value; }
        }

        public Quaternion rotation
        {
            get { return parent ? parent.rotation * localRotation : localRotation; }
            set { localRotation = parent ? Quaternion.Inverse(parent.rotation) * value : value; }
        }

        /// <summary>Keeps the world position and rotation, as Unity does.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                Attach(value);
                position = p;
                rotation = r;
            }
        }

        internal void Attach(Transform value)
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }

        public Transform root => parent ? parent.root : this;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void LookAt(Vector3 worldPosition)
        {
            rotation = Quaternion.LookRotation(worldPosition - position);
        }

        /// <summary>Moves along the transform's own axes.</summary>
        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }
    }

    public class Behaviour : Component
    {
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        bool on = true;
        internal bool awake, enabledSent, started;

        public bool enabled
        {
            get { return on; }
            set
            {
                on = value;
                if (awake && gameObject.activeInHierarchy)
                {
                    if (value) Wake(); else Sleep();
                }
            }
        }

        internal bool isActiveAndEnabled => on && !destroyed && gameObject.activeInHierarchy;

        internal void Wake()
        {
            if (!awake)
            {
                awake = true;
                Send("Awake");
            }
            if (on && !enabledSent && gameObject.activeInHierarchy)
            {
                enabledSent = true;
                Send("OnEnable");
            }
        }

        internal void Sleep()
        {
            if (enabledSent)
            {
                enabledSent = false;
                Send("OnDisable");
            }
        }

        /// <summary>Calls the message by name, private, protected or public, as Unity does.</summary>
        internal void Send(string message)
        {
            Type type = GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; method == null && t != typeof(Behaviour); t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                messages[(type, message)] = method;
            }
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        internal Behaviour CopyTo(GameObject owner)
        {
            Behaviour copy = (Behaviour)MemberwiseClone();
            copy.gameObject = owner;
            copy.awake = copy.enabledSent = copy.started = false;
            return copy;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs to the first yield at once, then resumes each frame; stops with the object.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Host.StartRoutine(this, routine);
        }
    }
}
