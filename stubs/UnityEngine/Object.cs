// Stands in for Unity's engine: the base of its objects, the game object and its components, and
// the frame loop that the engine would run. Only the members the game and the player call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        /// <summary>
        /// Unity's == treats a destroyed object as equal to null. This stub leaves == as plain
        /// reference equality, so a destroyed object still compares as not null.
        /// </summary>
        internal bool destroyed;

        static readonly List<Object> pendingDestroys = new List<Object>();

        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            return Instantiate(original, parent, false);
        }

        /// <summary>
        /// Clones the whole hierarchy: each component is made anew, then its serialised public
        /// fields are copied, with references into the original pointed at the clone's
        /// counterparts.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent, bool worldPositionStays)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<KeyValuePair<Component, Component>> made = new List<KeyValuePair<Component, Component>>();
            GameObject clone = GameObject.Clone(original, parent, map, made);
            clone.name = original.name + "(Clone)";
            if (worldPositionStays)
            {
                clone.transform.position = original.transform.position;
            }
            foreach (KeyValuePair<Component, Component> pair in made)
            {
                for (Type t = pair.Key.GetType(); t != typeof(Component); t = t.BaseType)
                {
                    // Only public fields are copied here. Unity's Instantiate also copies private
                    // [SerializeField] fields and serialised lists and arrays, which this stub
                    // leaves at their constructor values.
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    {
                        object value = f.GetValue(pair.Key);
                        if (value is Object && map.ContainsKey((Object)value))
                        {
                            f.SetValue(pair.Value, map[(Object)value]);
                        }
                        else if (f.FieldType.IsValueType || f.FieldType == typeof(string) || typeof(Object).IsAssignableFrom(f.FieldType))
                        {
                            f.SetValue(pair.Value, value);
                        }
                    }
                }
            }
            clone.Wake();
            return clone;
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (!obj.destroyed && !pendingDestroys.Contains(obj))
            {
                pendingDestroys.Add(obj);
            }
        }

        public static void DestroyImmediate(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            GameObject go = obj as GameObject;
            if (go == null)
            {
                Component c = (Component)obj;
                c.gameObject.components.Remove(c);
                // A component removed this way gets no OnDestroy here, unlike Unity, which calls
                // it on the destroyed behaviour.
                c.destroyed = true;
                return;
            }
            foreach (Transform child in new List<Transform>(go.transform.children))
            {
                DestroyImmediate(child.gameObject);
            }
            go.transform.parent = null;
            GameObject.all.Remove(go);
            go.destroyed = true;
            foreach (Component c in go.components)
            {
                c.destroyed = true;
                (c as MonoBehaviour)?.Call("OnDestroy");
            }
        }

        /// <summary>The live components of type T whose objects are active in the hierarchy.</summary>
        public static T[] FindObjectsOfType<T>() where T : Component
        {
            List<T> found = new List<T>();
            foreach (GameObject go in GameObject.all)
            {
                // GetComponent returns only the first match on each object. Unity's
                // FindObjectsOfType returns every matching component.
                T c = go.GetComponent<T>();
                if (c != null && go.activeInHierarchy)
                {
                    found.Add(c);
                }
            }
            return found.ToArray();
        }

        /// <summary>There is one scene, so nothing is unloaded.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        internal static void DestroyPending()
        {
            foreach (Object obj in pendingDestroys.ToArray())
            {
                DestroyImmediate(obj);
            }
            pendingDestroys.Clear();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>As the engine's log shows a component: its object's name and its type.</summary>
        public override string ToString()
        {
            return gameObject.name + " (" + GetType().Name + ")";
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        internal void Call(string method)
        {
            MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m != null)
            {
                m.Invoke(this, null);
            }
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            all.Add(this);
        }

        public Transform transform { get; private set; }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Unity calls OnEnable and OnDisable when an object is activated or deactivated. This
            // stub only runs a pending Awake.
            active = value;
            Wake();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            Attach(c);
            Wake();
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T)
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        /// <summary>Calls the named method, private or public, on each component.</summary>
        public void SendMessage(string methodName)
        {
            // A method name that no component has is silently ignored. Unity's default SendMessage
            // logs an error when there is no receiver.
            foreach (Component c in components.ToArray())
            {
                (c as MonoBehaviour)?.Call(methodName);
            }
        }

        void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        /// <summary>Runs Awake, once, for each behaviour in this hierarchy that is now active.</summary>
        internal void Wake()
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (Component c in components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                if (b != null && !b.awoken)
                {
                    b.awoken = true;
                    Engine.Run(b, "Awake");
                }
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Wake();
            }
        }

        internal static GameObject Clone(GameObject original, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> made)
        {
            GameObject clone = new GameObject(original.name);
            clone.active = original.active;
            clone.transform.CopyPose(original.transform);
            clone.transform.parent = parent;
            clone.transform.localPosition = original.transform.localPosition;
            map[original] = clone;
            map[original.transform] = clone.transform;
            foreach (Component c in original.components)
            {
                if (c is Transform)
                {
                    continue;
                }
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                clone.Attach(n);
                map[c] = n;
                made.Add(new KeyValuePair<Component, Component>(c, n));
            }
            foreach (Transform child in original.transform.children)
            {
                Clone(child.gameObject, clone.transform, map, made);
            }
            return clone;
        }
    }

    /// <summary>
    /// The frame loop that Unity runs: Start once before a behaviour's first Update, then Update,
    /// then OnGUI, then the pending destroys.
    /// </summary>
    public static class Engine
    {
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (MonoBehaviour b in Active())
            {
                if (!b.started)
                {
                    b.started = true;
                    Run(b, "Start");
                }
            }
            foreach (MonoBehaviour b in Active())
            {
                if (b.started)
                {
                    Run(b, "Update");
                }
            }
            foreach (MonoBehaviour b in Active())
            {
                if (b.started)
                {
                    // Unity can call OnGUI several times a frame, once for each event. This stub
                    // calls it once a frame.
                    Run(b, "OnGUI");
                }
            }
            Object.DestroyPending();
        }

        static List<MonoBehaviour> Active()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in GameObject.all.ToArray())
            {
                if (go.activeInHierarchy)
                {
                    foreach (Component c in go.components)
                    {
                        if (c is MonoBehaviour && !c.destroyed)
                        {
                            list.Add((MonoBehaviour)c);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>An exception from a behaviour is logged and the frame goes on.</summary>
        internal static void Run(MonoBehaviour b, string method)
        {
            try
            {
                b.Call(method);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }
    }
}
