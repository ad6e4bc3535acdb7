// Stand-in for the Unity engine's object model (UnityEngine): objects, components, transforms and
// scripts, with only the members the game's scripts call. Engine.cs runs them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // The object goes at the end of the frame, with its coroutines and tweens.
        public static void Destroy(Object obj)
        {
            Engine.Destroy(obj);
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }

    public class GameObject : Object
    {
        internal bool active = true;
        internal readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        internal bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        // An engine component the object lacks is the scene's art: it is added blank. A game
        // script the object lacks gives null.
        public T GetComponent<T>() where T : Component
        {
            T found = components.OfType<T>().FirstOrDefault();
            if (found == null && typeof(T).Namespace != null && typeof(T).Namespace.StartsWith("UnityEngine"))
            {
                found = AddComponent<T>();
            }
            return found;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!components.Any(c => required.type.IsInstanceOfType(c)))
                {
                    AddComponent(required.type);
                }
            }
            return component;
        }

        // The active object of that name. A name no object has at all stands for the scene's
        // objects, which are not written: a blank one is made at the origin.
        public static GameObject Find(string name)
        {
            List<GameObject> named = Engine.objects.Where(o => o.name == name).ToList();
            if (named.Count == 0)
            {
                return new GameObject(name);
            }
            return named.FirstOrDefault(o => o.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public override string name { get { return gameObject.name; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    // Translation only: a child's position is its parent's position plus its own.
    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        internal float angle;

        public Vector3 localPosition;
        internal Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        // Keeps the world position.
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                if (parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                parentTransform = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
                position = world;
            }
        }

        // Children the scene would have are added blank up to index.
        public Transform GetChild(int index)
        {
            while (children.Count <= index)
            {
                Transform child = new GameObject(name + "/" + children.Count).transform;
                child.parent = this;
                child.localPosition = new Vector3(0, 0);
            }
            return children[index];
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Finds the IEnumerator method by name and runs it to its first yield at once.
        public void StartCoroutine(string methodName)
        {
            Engine.StartCoroutine(this, methodName);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent)
        {
            type = requiredComponent;
        }
    }
}
