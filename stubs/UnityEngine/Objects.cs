// Stand-in for the Unity engine: objects, components, transforms and the messages sent to scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        internal object MemberwiseCopy() => MemberwiseClone();

        // Copies the object with its children and components; fields that point inside the
        // original point at the copy. The copy is active, at the root, named "NAME(Clone)".
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            // Only a GameObject original is copied here; Unity also accepts a component and
            // returns the matching component of the clone.
            GameObject copy = GameObject.CopyTree(original as GameObject, map);
            foreach (Object made in map.Values.ToList()) {
                for (Type t = made.GetType(); t != typeof(Object); t = t.BaseType) {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                        if (f.GetValue(made) is Object o && map.TryGetValue(o, out Object twin)) {
                            f.SetValue(made, twin);
                        }
                    }
                }
            }
            copy.transform.parent = null;
            copy.name = original.name + "(Clone)";
            // Forces the clone active; Unity keeps the original's own active setting, so an
            // inactive original gives an inactive clone there.
            copy.SetActive(true);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy as T;
        }
    }

    /// <summary>
    /// A component keeps its own name from Object, which stays null unless set; in Unity a
    /// component's name is its GameObject's name.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Engine.time + time));
        }

        // Calls the method of that name, public or not, with the argument when it takes one.
        internal void Call(string message, object arg)
        {
            (Type, string) key = (GetType(), message);
            if (!methods.TryGetValue(key, out MethodInfo m)) {
                methods[key] = m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { arg }, null);
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";

        GameObject()
        {
            all.Add(this);
        }

        public GameObject(string name, params Type[] components) : this()
        {
            this.name = name;
            AddComponent(typeof(Transform));
            foreach (Type t in components) {
                AddComponent(t);
            }
        }

        public Transform transform => (Transform)components[0];
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        // A Transform of a finer kind, such as RectTransform, takes the place of the plain one.
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            if (c is Transform && components.Count > 0) {
                components[0] = c;
            } else {
                components.Add(c);
            }
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            // Only sets the flag: unlike Unity, no OnEnable or OnDisable is sent.
            active = value;
        }

        public void SendMessage(string methodName, object value = null)
        {
            // A behaviour without the method is skipped silently; Unity's default SendMessage logs
            // an error when nothing receives it.
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) {
                b.Call(methodName, value);
            }
        }

        // A name with slashes is a path: "a/b/c" is c whose parent is b, whose parent is a.
        public static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            foreach (GameObject g in all) {
                Transform t = g.transform;
                int i = path.Length - 1;
                while (i >= 0 && t != null && t.gameObject.name == path[i]) {
                    t = t.parent;
                    i--;
                }
                if (i < 0 && g.activeInHierarchy) {
                    return g;
                }
            }
            return null;
        }

        internal static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject { name = source.name, tag = source.tag, active = source.active };
            map[source] = copy;
            foreach (Component c in source.components) {
                Component twin = (Component)c.MemberwiseCopy();
                if (twin is MonoBehaviour b) {
                    b.started = false;
                }
                copy.components.Add(twin);
                map[c] = twin;
            }
            copy.transform.children = new List<Transform>();
            foreach (Transform child in source.transform.children) {
                copy.transform.children.Add(CopyTree(child.gameObject, map).transform);
            }
            return copy;
        }
    }

    public class Transform : Component
    {
        Vector3 localPosition;
        Quaternion localRotation = Quaternion.identity;
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        // Setting the parent keeps the world position and rotation.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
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

        public Vector3 localEulerAngles
        {
            get => localRotation.eulerAngles;
            set => localRotation = Quaternion.Euler(value);
        }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value);
        }

        // Moves along the transform's own axes.
        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }
    }
}
