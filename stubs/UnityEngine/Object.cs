// Stand-in of the Unity engine: objects, components and behaviours, as far as the game's scripts
// use them. Engine.cs drives their messages (Awake, OnEnable, Start, Update) and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Unity makes a destroyed object compare equal to null; this stub has no such operator, so a
    /// destroyed object stays non-null.
    /// </summary>
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public override string ToString() { return name; }

        /// <summary>A copy of original named "name(Clone)", put into the scene.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject;
            // Unity can also instantiate a component by copying its object; this stub throws
            // instead.
            if (source == null) throw new ArgumentException("only a GameObject can be instantiated here");
            GameObject copy = source.Clone();
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy as T;
        }

        /// <summary>Removes a game object from the scene, or a component from its object; null is ignored.</summary>
        public static void Destroy(Object obj)
        {
            // Removal happens at once here, whereas Unity destroys at the end of the frame.
            if (obj is GameObject go) Engine.DestroyObject(go);
            else if (obj is Component c && !(c is Transform)) c.gameObject.RemoveComponent(c);
        }
    }

    public sealed class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        bool active = true;
        internal bool awoken;

        public Transform transform { get; private set; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public GameObject(string name) : this(name, new Type[0]) { }

        /// <summary>As in Unity, a RectTransform among the types takes the place of the Transform.</summary>
        public GameObject(string name, params Type[] componentTypes)
        {
            this.name = name;
            transform = Array.IndexOf(componentTypes, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
            Attach(transform);
            Engine.Register(this);
            foreach (Type t in componentTypes)
                if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }

        GameObject(string name, Transform transform)
        {
            this.name = name;
            this.transform = transform;
            Attach(transform);
        }

        void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            Attach(c);
            Engine.ComponentAdded(c);
            return c;
        }

        internal void RemoveComponent(Component c)
        {
            components.Remove(c);
            if (c is MonoBehaviour mb) Engine.StopCoroutines(mb);
        }

        /// <summary>The first component that is a T, subclasses included; null when there is none.</summary>
        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return default(T);
        }

        internal List<Component> Components { get { return components; } }

        public void SetActive(bool value)
        {
            if (value == active) return;
            List<GameObject> before = Engine.ActiveSubtree(this);
            active = value;
            Engine.ActiveChanged(this, before);
        }

        /// <summary>The first active object of that name, or null.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.Live)
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        /// <summary>The first active object with that tag, or null.</summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Engine.Live)
                if (go.tag == tag && go.activeInHierarchy) return go;
            return null;
        }

        internal GameObject Clone()
        {
            Transform t = (Transform)Activator.CreateInstance(transform.GetType());
            t.localScale = transform.localScale;
            GameObject copy = new GameObject(name + "(Clone)", t);
            copy.tag = tag;
            copy.active = active;
            // Only the components are copied, not the child objects, while Unity clones the whole
            // hierarchy.
            foreach (Component c in components)
                if (c != transform) copy.Attach(c.CloneFor());
            Engine.Register(copy);
            foreach (Component c in copy.components) Engine.ComponentAdded(c);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        /// <summary>A copy for a cloned object; a behaviour copied starts anew, as Unity's clones do.</summary>
        internal Component CloneFor()
        {
            // This is a shallow copy, so fields that point at the original's components or objects
            // still point there, whereas Unity points them at the clone's.
            Component copy = (Component)MemberwiseClone();
            if (copy is Behaviour b) b.started = false;
            return copy;
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        /// <summary>
        /// This is a plain value that ignores the parent, unlike Unity's world position, which
        /// moves with it.
        /// </summary>
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
            }
        }
    }

    public class RectTransform : Transform { }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool started;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (value == isEnabled) return;
                isEnabled = value;
                // Disabling sends nothing here, while Unity sends OnDisable.
                if (value) Engine.BehaviourEnabled(this);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine to its first yield at once; the engine resumes it in later frames.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public sealed class Coroutine { }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForFixedUpdate : YieldInstruction { }
}
