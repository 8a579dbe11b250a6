// Stand-in for the Unity engine (UnityEngine): objects, components and transforms as the game's
// scripts use them. Objects live in the open scene that SceneManager keeps; Host sends their messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only game objects can be cloned here. Unity also instantiates a lone component,
            // cloning its game object and returning the copy of that component.
            if (!(original is GameObject source)) throw new ArgumentException("The Object you want to instantiate is null.");
            // The clone gets name, tag, active state, local position and children, but no
            // components besides its own new Transform. Unity copies every component.
            var clone = source.Clone(null);
            clone.name = source.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }

        /// <summary>
        /// Removal takes effect at once here, whereas Unity's Destroy waits until the end of the
        /// current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject) gameObject.Remove();
            else if (obj is Component component && component.gameObject.components.Remove(component)) component.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        public bool active { get => activeSelf; set => SetActive(value); }
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        /// <summary>
        /// Nothing runs on adding here, whereas Unity calls Awake on an active object before
        /// AddComponent returns.
        /// </summary>
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

        /// <summary>Calls the named method, private ones too, on each behaviour of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList()) Host.Call(behaviour, methodName, value);
        }

        public static GameObject Find(string name) => Active().FirstOrDefault(g => g.name == name);
        /// <summary>
        /// An unknown tag gives null here, while Unity throws for a tag that was never defined.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Active().FirstOrDefault(g => g.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Active().Where(g => g.tag == tag).ToArray();
        static IEnumerable<GameObject> Active() => SceneManager.objects.Where(g => g.activeInHierarchy);

        internal GameObject Clone(Transform parent)
        {
            var copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            foreach (var child in transform.children) child.gameObject.Clone(copy.transform);
            return copy;
        }

        internal void Remove()
        {
            foreach (var child in transform.children.ToList()) child.gameObject.Remove();
            transform.parent?.children.Remove(transform);
            foreach (var component in components) component.destroyed = true;
            destroyed = true;
            SceneManager.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public Component GetComponent(string type) => gameObject.GetComponent(type);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Runs the routine to its first yield; Host resumes it when its wait is over.</summary>
        public void StartCoroutine(IEnumerator routine) => Host.Run(this, routine);
    }

    /// <summary>Position is kept relative to the parent's position; rotation is kept in world space.</summary>
    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 position
        {
            // A parent's rotation plays no part in a child's world position here, unlike in Unity.
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                var world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public Vector3 eulerAngles => rotation.eulerAngles;

        public void LookAt(Transform target)
        {
            var d = target.position - position;
            var flat = Math.Sqrt(d.x * d.x + d.z * d.z);
            rotation = Quaternion.Euler(Mathf.Degrees(Math.Atan2(-d.y, flat)), Mathf.Degrees(Math.Atan2(d.x, d.z)), 0);
        }
    }
}
