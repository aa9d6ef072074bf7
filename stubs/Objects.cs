// Stand-in for Unity's object model (UnityEngine): GameObject, Component, Behaviour, MonoBehaviour
// and Transform. Messages, Invoke and coroutines are run by Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Unity's Object overloads == so that a destroyed object compares equal to null; no such
    /// operator exists here, so a reference to an object destroyed by a scene load still tests as
    /// not null.
    /// </summary>
    public class Object
    {
        string ownName;
        public virtual string name { get => ownName; set => ownName = value; }

        /// <summary>
        /// Only the flagged object is kept across a scene load in this stub, so its children are
        /// destroyed unless they are flagged too; Unity keeps the whole hierarchy under a root
        /// object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) =>
            ((target as Component)?.gameObject ?? (GameObject)target).kept = true;

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));

        /// <summary>A component of that type on an active object of the loaded scene or a kept one.</summary>
        public static Object FindObjectOfType(Type type)
        {
            foreach (var go in Engine.Objects())
                if (go.activeInHierarchy && go.GetComponent(type) is Component c)
                    return c;
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept, destroyed;
        bool active = true;

        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.Register(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool before = activeInHierarchy;
            active = value;
            if (before != activeInHierarchy)
                Engine.ActivationChanged(this);
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public T AddComponent<T>() where T : Component
        {
            var component = (T)Activator.CreateInstance(typeof(T));
            Attach(component);
            if (component is Behaviour behaviour)
                Engine.Refresh(behaviour);
            return component;
        }

        public T GetComponent<T>() where T : class => GetComponent(typeof(T)) as T;

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        /// <summary>Searches this object, then its children depth first, active objects only.</summary>
        public T GetComponentInChildren<T>() where T : class
        {
            if (!activeInHierarchy) return null;
            if (GetComponent<T>() is T own) return own;
            for (int i = 0; i < transform.childCount; i++)
                if (transform.GetChild(i).gameObject.GetComponentInChildren<T>() is T found)
                    return found;
            return null;
        }

        /// <summary>
        /// The name is matched whole here; Unity reads a '/' in the name as a hierarchy path.
        /// </summary>
        public static GameObject Find(string name) =>
            FirstActive(go => go.name == name);

        /// <summary>
        /// Any string is accepted as a tag here, and one that no object has gives null; Unity
        /// throws for a tag that is not defined in its tag list.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) =>
            FirstActive(go => go.tag == tag);

        static GameObject FirstActive(Predicate<GameObject> match)
        {
            foreach (var go in Engine.Objects())
                if (go.activeInHierarchy && match(go))
                    return go;
            return null;
        }
    }

    public class Component : Object
    {
        internal readonly int id = Engine.NextId();
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken, live, started;

        /// <summary>Enabling runs OnEnable and disabling runs OnDisable, while the object is active.</summary>
        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                Engine.Refresh(this);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time);

        public Coroutine StartCoroutine(string methodName) => Engine.StartCoroutine(this, methodName);

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public static void print(object message) => Debug.Log(message);
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double wakeAt;
        internal int wakeFrame;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        internal Transform parent => parentTransform;

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 position = this.position;
            Quaternion rotation = this.rotation;
            bool before = gameObject.activeInHierarchy;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays)
            {
                this.position = position;
                this.rotation = rotation;
            }
            if (before != gameObject.activeInHierarchy)
                Engine.ActivationChanged(gameObject);
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        internal Transform root => parentTransform == null ? this : parentTransform.root;

        public Vector3 position
        {
            // This stub has no scale, so a child's localPosition is never scaled by its parents,
            // unlike Unity, where a parent's scale multiplies it.
            get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
            set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 eulerAngles => rotation.eulerAngles;
        public Vector3 up => rotation * Vector3.up;
        public Vector3 forward => rotation * Vector3.forward;

        /// <summary>Moves along this transform's own axes.</summary>
        public void Translate(Vector3 translation) => position += rotation * translation;

        /// <summary>Turns about this transform's own axes, in degrees.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) =>
            localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
    }
}
