// Stand-in for the Unity engine's API, which these machines lack: objects, components and behaviours.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string ownName;
        internal bool destroyed;

        public virtual string name
        {
            get { return ownName; }
            set { ownName = value; }
        }

        //false once destroyed, as in the engine
        public static implicit operator bool(Object o)
        {
            return (object)o != null && !o.destroyed;
        }

        public static Object Instantiate(Object original)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.SetActive(source.activeSelf);
            copy.transform.position = source.transform.position;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components.Where(c => !(c is Transform)))
            {
                // MemberwiseClone copies each component shallowly, so reference fields still point
                // where the original's did. Unity instead redirects references inside the copied
                // object to the copy, and it also copies children, which are not copied here.
                copy.Attach((Component)c.MemberwiseClone());
            }
            return copy;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // The rotation is ignored.
            GameObject copy = (GameObject)Instantiate(original);
            copy.transform.position = position;
            return copy;
        }

        //the object leaves the scene before the frame is drawn, its children with it
        public static void Destroy(Object obj)
        {
            // The object counts as gone at once, unlike Unity, where it still compares as alive
            // until after the current Update loop.
            obj.destroyed = true;
            foreach (GameObject child in Host.objects.Where(o => o.transform.parent != null && o.transform.parent.gameObject == obj))
            {
                Destroy(child);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.keep = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool keep;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; }

        public bool activeInHierarchy
        {
            get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

        public void SetActive(bool value)
        {
            // No OnEnable or OnDisable is sent.
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component
        {
            // The component's Awake is not called, unlike Unity.
            return (T)Attach((Component)Activator.CreateInstance(typeof(T)));
        }

        public Component AddComponent(string className)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType(className) ?? a.GetType("UnityEngine." + className)).First(t => t != null);
            return Attach((Component)Activator.CreateInstance(type));
        }

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        //active objects only
        public static GameObject Find(string name)
        {
            return Host.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Host.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        //first call after time seconds, then every repeatRate seconds of scaled time
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Host.invokes.Add(new Host.Repeat { behaviour = this, method = methodName, due = Host.now + time, rate = repeatRate });
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;
    }
}
