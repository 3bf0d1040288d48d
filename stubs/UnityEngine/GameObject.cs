// A plain stand-in for the Unity engine and TextMesh Pro, not the engine: objects, components,
// transforms and scripts, with only the members that the game, its example and its tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            Dictionary<object, object> copies = new Dictionary<object, object>();
            GameObject copy = original.Copy(copies);
            copy.name = original.name + "(Clone)";
            foreach (object item in copies.Values)
            {
                if (item is Component component)
                {
                    Remap(component, copies);
                }
            }
            Engine.roots.Add(copy);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        // Points each reference into the original's hierarchy at its copy.
        static void Remap(Component component, Dictionary<object, object> copies)
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(flags))
                {
                    object value = field.GetValue(component);
                    if (value != null && copies.ContainsKey(value))
                    {
                        field.SetValue(component, copies[value]);
                    }
                }
            }
        }

        public static void Destroy(GameObject obj)
        {
            Engine.destroyed.Add(obj);
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal bool activeSelf = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            if (inScene)
            {
                Engine.roots.Add(this);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            // No Awake or OnEnable runs when a component is added here, while Unity calls Awake at
            // once on an active object.
            T component = Activator.CreateInstance<T>();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component component in components)
            {
                if (component is T item)
                {
                    found.Add(item);
                }
            }
            return found.ToArray();
        }

        public void SetActive(bool value)
        {
            // Only the flag changes: unlike Unity, no OnEnable or OnDisable is sent.
            activeSelf = value;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject obj in Engine.Active())
            {
                // Names are compared whole, so a path such as "Parent/Child", which Unity's Find
                // follows, matches nothing here.
                if (obj.name == name)
                {
                    return obj;
                }
            }
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject obj in Engine.Active())
            {
                // An undefined tag just gives an empty array here, while Unity throws for a tag
                // that is not defined.
                if (obj.tag == tag)
                {
                    found.Add(obj);
                }
            }
            return found.ToArray();
        }

        internal void AddActive(List<GameObject> list)
        {
            if (!activeSelf)
            {
                return;
            }
            list.Add(this);
            foreach (Transform child in transform.children)
            {
                child.gameObject.AddActive(list);
            }
        }

        internal GameObject Copy(Dictionary<object, object> copies)
        {
            GameObject copy = new GameObject(name, false);
            copy.tag = tag;
            copy.activeSelf = activeSelf;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            copies[this] = copy;
            copies[transform] = copy.transform;
            foreach (Component component in components)
            {
                Component clone = component.Clone();
                clone.gameObject = copy;
                copy.components.Add(clone);
                copies[component] = clone;
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Copy(copies).transform.parent = copy.transform;
            }
            return copy;
        }

        internal void Detach()
        {
            if (transform.parent != null)
            {
                transform.parent.children.Remove(transform);
            }
            else
            {
                Engine.roots.Remove(this);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }

        internal virtual Component Clone()
        {
            return (Component)MemberwiseClone();
        }

        public override string ToString()
        {
            return gameObject.name;
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;

        // Set by the example; the child keeps its local position and rotation.
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                gameObject.Detach();
                parentTransform = value;
                // Unity instead keeps the world position, and accepts null to move the object back
                // to the root, which throws here.
                value.children.Add(this);
            }
        }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + parent.rotation.Rotate(localPosition); }
            set { localPosition = parent == null ? value : parent.rotation.Inverse().Rotate(value - parent.position); }
        }

        public Quaternion rotation
        {
            // Only the z angle is composed here, a flat subset of Unity's full quaternion product
            // of parent and local rotation.
            get { return parent == null ? localRotation : Quaternion.Euler(0, 0, parent.rotation.angle + localRotation.angle); }
            set { localRotation = parent == null ? value : Quaternion.Euler(0, 0, value.angle - parent.rotation.angle); }
        }

        public Vector3 up
        {
            get { return rotation.Rotate(new Vector3(0, 1, 0)); }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        internal List<Coroutine> coroutines = new List<Coroutine>();

        public void StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            if (coroutine.Step())
            {
                coroutines.Add(coroutine);
            }
        }

        internal override Component Clone()
        {
            MonoBehaviour clone = (MonoBehaviour)base.Clone();
            clone.started = false;
            clone.coroutines = new List<Coroutine>();
            return clone;
        }
    }

    internal class Coroutine
    {
        IEnumerator routine;
        internal double wake;
        internal int frame;

        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
        }

        // Runs to the next yield; false once the routine has ended or thrown.
        internal bool Step()
        {
            try
            {
                if (!routine.MoveNext())
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Engine.Report(e, "coroutine");
                return false;
            }
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            wake = Engine.time + (wait == null ? 0 : wait.seconds);
            frame = Engine.frame;
            return true;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
