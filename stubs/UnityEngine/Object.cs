// Stand-in for the Unity engine: objects, components and the script base class, with no rendering.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // As in Unity, a destroyed object compares equal to null.
        static bool IsNull(Object o)
        {
            return (object)o == null || o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b))
                return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && IsNull(this);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Host.objects)
            {
                if (!go.activeInHierarchy)
                    continue;
                foreach (Component c in go.components)
                    if (type.IsInstanceOfType(c))
                        return c;
            }
            return null;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Finds an active object of the loaded scene by its exact name.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Host.objects.Find(go => go.name == name && go.activeInHierarchy);
        }

        /// <summary>
        /// Unlike Unity, which runs a new script's Awake inside AddComponent, this stub only adds
        /// the component. Awake comes only for scripts that exist when Host.Load has run the
        /// scene's builder.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t)
                    return t;
            return default(T);
        }

        /// <summary>
        /// Only the flag is set here, while Unity would also call OnEnable or OnDisable on the
        /// object's scripts.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// Calls the named method, with the argument if one is given, on every script of this object.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                foreach (MethodInfo m in c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (m.Name != methodName || m.GetParameters().Length != (value == null ? 0 : 1))
                        continue;
                    received = true;
                    m.Invoke(c, value == null ? null : new[] { value });
                    break;
                }
            }
            if (!received)
                throw new MissingMethodException("SendMessage " + methodName + " has no receiver on " + name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// Looks at this object first, then down its children.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            if (found != null)
                return found;
            // Unlike Unity's default, this stub also searches children that are inactive.
            foreach (GameObject go in Host.objects)
                if (go.transform.parent == transform && (found = go.transform.GetComponentInChildren<T>()) != null)
                    return found;
            return default(T);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        public Transform parent;
        // What the scripts set, for the host's screen print; null where never set.
        internal Vector3? setPosition, setScale, setAngles;

        /// <summary>
        /// The position is the stored value itself, while Unity's is in world space and combines
        /// the parents' transforms.
        /// </summary>
        public Vector3 position
        {
            get { return setPosition ?? new Vector3(0, 0, 0); }
            set { setPosition = value; }
        }

        public Vector3 localScale
        {
            get { return setScale ?? new Vector3(1, 1, 1); }
            set { setScale = value; }
        }

        /// <summary>
        /// Read back between 0 and 360 degrees, as Unity gives them.
        /// </summary>
        public Vector3 eulerAngles
        {
            get { return setAngles ?? new Vector3(0, 0, 0); }
            set { setAngles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }

        static float Wrap(float angle)
        {
            return (angle % 360f + 360f) % 360f;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Vector3 e = eulerAngles;
            eulerAngles = new Vector3(e.x + xAngle, e.y + yAngle, e.z + zAngle);
        }
    }
}
