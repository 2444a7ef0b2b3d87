// Stand-in for Unity: the object model (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour) with only the members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        private string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            // Only a GameObject can be copied: any other Object, a component included, throws
            // InvalidCastException, unlike Unity, which copies components too.
            return (T)(Object)((GameObject)(Object)original).Clone();
        }

        // Takes effect at the end of the frame, as in Unity.
        public static void Destroy(Object obj)
        {
            if (!(obj is null))
                Host.pendingDestroy.Add(obj);
        }

        // A destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed;
            bool bNull = b is null || b.destroyed;
            if (aNull || bNull)
                return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            // Plain reference equality, so a destroyed object is not Equals to null here, though
            // == says it is; Unity's Equals treats it as null, as == does.
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        // Every object of the scene, in creation order.
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.go = this;
            components.Add(transform);
            all.Add(this);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && !destroyed; }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        // Added while the scene is built; once it is loaded, the component's Awake and Main run at once, as in Unity.
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.go = this;
            components.Add(component);
            if (Host.loaded)
                Host.Awaken(component);
            return component;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component component in components)
                if (type.IsInstanceOfType(component))
                    return component;
            return null;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            // Looks only at the object itself, since objects here have no children; Unity also
            // searches the children.
            return GetComponent<T>();
        }

        public Component[] GetComponents()
        {
            return components.ToArray();
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject o in all)
                if (o.activeInHierarchy && o.name == name)
                    return o;
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject o in all)
                if (o.activeInHierarchy && o.tag == tag)
                    return o;
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return all.FindAll(o => o.activeInHierarchy && o.tag == tag).ToArray();
        }

        // Copies the object with its components and their field values; references to the original
        // object and its components point at the copy's, arrays are copied.
        internal GameObject Clone()
        {
            GameObject copy = new GameObject(name + "(Clone)");
            copy.tag = tag;
            copy.active = active;
            copy.transform.position = transform.position;
            copy.transform.rotation = transform.rotation;
            copy.transform.localScale = transform.localScale;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            map[this] = copy;
            map[transform] = copy.transform;
            foreach (Component component in components)
            {
                if (component is Transform)
                    continue;
                Component c = component.Copy();
                c.go = copy;
                copy.components.Add(c);
                map[component] = c;
            }
            foreach (Component c in copy.components)
            {
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(c);
                        if (value is Object o && map.TryGetValue(o, out Object mapped))
                            field.SetValue(c, mapped);
                        else if (value is Array array)
                            field.SetValue(c, array.Clone());
                    }
            }
            if (Host.loaded)
                foreach (Component c in copy.components)
                    Host.Awaken(c);
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject
        {
            get { return go; }
        }

        public Transform transform
        {
            get { return go.transform; }
        }

        public override string name
        {
            get { return go.name; }
            set { go.name = value; }
        }

        public string tag
        {
            get { return go.tag; }
            set { go.tag = value; }
        }

        public Component GetComponent(Type type)
        {
            return go.GetComponent(type);
        }

        public T GetComponent<T>() where T : Component
        {
            return go.GetComponent<T>();
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            return go.GetComponentInChildren<T>();
        }

        internal virtual Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = new Quaternion(0, 0, 0, 1);
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.started = false;
            return copy;
        }

        // Runs the routine at once up to its first yield; Host resumes it on a later frame.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = this, routine = routine };
            // MoveNext is the only call made and the yielded value is never read, so each yield
            // resumes on the next frame, unlike Unity, which waits for a yielded WWW or
            // WaitForSeconds.
            if (Host.Step(coroutine))
                Host.coroutines.Add(coroutine);
            return coroutine;
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
