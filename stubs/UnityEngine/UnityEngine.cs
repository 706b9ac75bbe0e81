// Stand-in for the Unity engine: a plain replacement with only the members that the plugin, its
// example and its tests call, so that the project's code runs outside Unity. It is not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags
    {
        None = 0,
        HideInHierarchy = 1,
        HideInInspector = 2,
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    public class Object
    {
        public string name { get; set; }

        public HideFlags hideFlags { get; set; }

        /// <summary>Copies a GameObject with its components and children, or the component's GameObject.</summary>
        public static Object Instantiate(Object original)
        {
            if (original is Component component)
            {
                GameObject copy = (GameObject)Instantiate(component.gameObject);
                // Unity names a copy with a "(Clone)" suffix; this stub keeps the original name.
                return copy.components.First(c => c.GetType() == component.GetType());
            }
            // Unity's Instantiate also copies other objects, such as a Material; this stub casts
            // every non-Component to GameObject, so a Material throws InvalidCastException.
            return ((GameObject)original).Copy(null);
        }

        /// <summary>There are no scene loads here, so every object stays.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        internal Object Clone()
        {
            return (Object)MemberwiseClone();
        }
    }

    public class Material : Object
    {
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public Renderer renderer
        {
            get { return gameObject.renderer; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Renderer : Component
    {
        public Material sharedMaterial { get; set; }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public int childCount
        {
            get { return children.Count; }
        }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }
    }

    public class GameObject : Object
    {
        static readonly List<GameObject> live = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();
        readonly List<Component> waiting = new List<Component>();

        public GameObject(string name) : this(name, true)
        {
        }

        GameObject(string name, bool withTransform)
        {
            this.name = name;
            activeSelf = true;
            if (withTransform)
            {
                Attach(new Transform());
            }
            live.Add(this);
        }

        public bool activeSelf { get; private set; }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        /// <summary>Adds a component; Awake and then Start run at once, or on SetActive(true) while inactive.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            // Unity runs Awake here but waits to run Start until just before the object's first
            // Update; this stub runs Start right after Awake.
            T component = new T();
            Attach(component);
            Wake(component);
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (activeInHierarchy)
            {
                WakeWaiting();
            }
        }

        /// <summary>The first active GameObject of that name, or null.</summary>
        public static GameObject Find(string name)
        {
            // Unity's Find also takes a path such as "Parent/Child"; this stub compares the whole
            // name only, so a path finds nothing.
            return live.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        /// <summary>Calls the method of that name on every MonoBehaviour of this object.</summary>
        public void SendMessage(string methodName, object value)
        {
            bool received = false;
            foreach (Component component in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { value?.GetType() ?? typeof(string) }, null);
                if (method == null)
                {
                    continue;
                }
                received = true;
                Invoke(method, component, new[] { value });
            }
            if (!received)
            {
                // With no receiver, Unity's SendMessage logs an error instead of throwing; this
                // stub throws MissingMethodException.
                throw new MissingMethodException(string.Format("SendMessage {0} has no receiver on {1}", methodName, name));
            }
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            component.name = name;
            components.Add(component);
        }

        void Wake(Component component)
        {
            waiting.Add(component);
            if (activeInHierarchy)
            {
                WakeWaiting();
            }
        }

        void WakeWaiting()
        {
            List<Component> now = waiting.ToList();
            waiting.Clear();
            foreach (string step in new[] { "Awake", "Start" })
            {
                foreach (Component component in now.OfType<MonoBehaviour>())
                {
                    MethodInfo method = component.GetType().GetMethod(step,
                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                    if (method != null)
                    {
                        Invoke(method, component, null);
                    }
                }
            }
            foreach (Transform child in transform)
            {
                if (child.gameObject.activeSelf)
                {
                    child.gameObject.WakeWaiting();
                }
            }
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name, false);
            copy.activeSelf = activeSelf;
            copy.hideFlags = hideFlags;
            foreach (Component component in components)
            {
                Component clone = (Component)component.Clone();
                if (clone is Transform)
                {
                    clone = new Transform();
                }
                copy.Attach(clone);
                clone.name = component.name;
            }
            copy.transform.SetParent(parent);
            foreach (Transform child in transform)
            {
                child.gameObject.Copy(copy.transform);
            }
            foreach (Component component in copy.components)
            {
                copy.Wake(component);
            }
            return copy;
        }

        static void Invoke(MethodInfo method, object target, object[] args)
        {
            try
            {
                method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }

    /// <summary>Preferences kept in memory for the life of the program.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out string value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }

    public static class Application
    {
        /// <summary>There is no screen here: writes a blank 1x1 PNG placeholder at that path.</summary>
        public static void CaptureScreenshot(string filename)
        {
            File.WriteAllBytes(filename, Convert.FromBase64String(
                "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg=="));
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// Stands in for the JNI bridge to a Java class: the class is the C# class whose full name is the
    /// Java class name, and its public static methods are called by name and argument types.
    /// </summary>
    public class AndroidJavaClass
    {
        readonly Type type;

        public AndroidJavaClass(string className)
        {
            type = FindType(className) ?? throw new TypeLoadException("No class " + className);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Call(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return (T)Call(methodName, args);
        }

        object Call(string methodName, object[] args)
        {
            args = args ?? new object[] { null };
            MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(m => m.Name == methodName && Fits(m.GetParameters(), args));
            if (method == null)
            {
                throw new MissingMethodException(string.Format("No static method {0}.{1}({2})", type.FullName, methodName,
                    string.Join(", ", args.Select(a => a?.GetType().Name ?? "null"))));
            }
            try
            {
                return method.Invoke(null, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        static bool Fits(ParameterInfo[] parameters, object[] args)
        {
            if (parameters.Length != args.Length)
            {
                return false;
            }
            for (int i = 0; i < args.Length; i++)
            {
                Type want = parameters[i].ParameterType;
                if (args[i] == null ? want.IsValueType : args[i].GetType() != want && !(!want.IsValueType && want.IsInstanceOfType(args[i])))
                {
                    return false;
                }
            }
            return true;
        }

        static Type FindType(string className)
        {
            Type found = Search(className);
            if (found != null)
            {
                return found;
            }
            foreach (string file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                try
                {
                    Assembly.LoadFrom(file);
                }
                catch (BadImageFormatException)
                {
                }
            }
            return Search(className);
        }

        static Type Search(string className)
        {
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className, false)).FirstOrDefault(t => t != null);
        }
    }
}

namespace AOT
{
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}

namespace com.unity3d.player
{
    public static class UnityPlayer
    {
        /// <summary>Delivers the message at once to the named GameObject's method.</summary>
        public static void UnitySendMessage(string objectName, string methodName, string message)
        {
            UnityEngine.GameObject target = UnityEngine.GameObject.Find(objectName);
            if (target == null)
            {
                // Unity queues such a message for the main thread and logs a missing object
                // instead of throwing. This stub throws for a missing object and delivers the
                // message within the call, so the handler has run before UnitySendMessage returns.
                throw new InvalidOperationException("No GameObject " + objectName);
            }
            target.SendMessage(methodName, message);
        }
    }
}
