// Stand-in for the Unity engine's API, which these machines lack: the frame loop, messages, 2D physics
// and scene loading, with the hooks the player drives it by.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        const float step = 0.02f;

        //where the player writes, and the scenes it builds by name
        public static TextWriter output = Console.Out;
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static bool quit;
        //true once a frame ends with a scene load
        public static bool loaded;

        internal class Repeat
        {
            public MonoBehaviour behaviour;
            public string method;
            public double due;
            public float rate;
        }

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Repeat> invokes = new List<Repeat>();
        internal static List<string> drawn = new List<string>();
        internal static HashSet<Tuple<Collider2D, Collider2D>> touching = new HashSet<Tuple<Collider2D, Collider2D>>();
        internal static double now;
        internal static string level;
        internal static GameObject clicked;
        internal static string pressed;
        internal static string typed;
        internal static KeyCode key;
        static double fixedTime;

        public static void Reset()
        {
            objects.Clear();
            invokes.Clear();
            drawn.Clear();
            touching.Clear();
            now = fixedTime = 0;
            Time.timeScale = 1;
            AudioListener.pause = false;
            PlayerPrefs.Open(null);
            Application.loadedLevelName = level = null;
            quit = false;
        }

        //a prefab is kept out of the scene: never updated, found or touched
        public static GameObject Prefab(GameObject go)
        {
            objects.Remove(go);
            return go;
        }

        //the active object named so gets OnMouseDown, else the GUI button so labelled is pressed
        public static bool Click(string name)
        {
            // Any active object of that name receives OnMouseDown with no collider needed, unlike
            // Unity, where only objects with a collider or GUI element do.
            clicked = GameObject.Find(name);
            pressed = clicked ? null : name;
            return clicked || drawn.Contains("button " + name);
        }

        public static void Key(KeyCode code)
        {
            // Only one key counts per frame, and Input.GetKeyDown is true for it in the next frame
            // alone.
            key = code;
        }

        public static void Type(string text)
        {
            typed = text;
        }

        /// <summary>
        /// A frame sends no Awake, OnEnable, LateUpdate or OnDestroy, all of which Unity does send.
        /// </summary>
        public static void Frame()
        {
            loaded = false;
            double scaled = step * Time.timeScale;
            now += scaled;
            StartPending();
            for (fixedTime += scaled; fixedTime >= step - 1e-6; fixedTime -= step)
            {
                Send("FixedUpdate");
                Physics();
            }
            if (clicked)
            {
                Send(clicked, "OnMouseDown");
            }
            Send("Update");
            foreach (Repeat r in invokes.ToList())
            {
                for (; r.behaviour.gameObject.activeInHierarchy && now + 1e-6 >= r.due; r.due += r.rate)
                {
                    Call(r.behaviour, r.method);
                }
            }
            StartPending();
            objects.RemoveAll(o => !o);
            invokes.RemoveAll(r => !r.behaviour.gameObject);
            drawn.Clear();
            // OnGUI runs once a frame here, unlike Unity, which calls it at least for layout and
            // repaint and again for each input event.
            Send("OnGUI");
            clicked = null;
            pressed = typed = null;
            key = KeyCode.None;
            if (level != null)
            {
                Load(level);
            }
        }

        //all but the objects given to DontDestroyOnLoad leave, then the player builds the scene
        public static void Load(string name)
        {
            level = null;
            foreach (GameObject o in objects.Where(o => !o.keep))
            {
                o.destroyed = true;
            }
            objects.RemoveAll(o => !o);
            touching.Clear();
            Application.loadedLevelName = name;
            scenes[name]();
            output.WriteLine("-> " + name);
            loaded = true;
        }

        public static void Look()
        {
            output.WriteLine(Application.loadedLevelName);
            foreach (GameObject o in objects.Where(o => o.activeInHierarchy))
            {
                string shows = "";
                GUIText text = o.GetComponent<GUIText>();
                TextMesh mesh = o.GetComponent<TextMesh>();
                SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
                if (text || mesh)
                {
                    shows += " \"" + (text ? text.text : mesh.text).Replace("\n", "\\n") + "\"";
                }
                if (sprite && sprite.sprite)
                {
                    shows += " sprite " + sprite.sprite.name;
                }
                if (o.audio)
                {
                    shows += " volume " + o.audio.volume + (o.audio.mute ? " muted" : "");
                }
                output.WriteLine("  " + o.name + " " + o.transform.position + shows);
            }
            foreach (string d in drawn)
            {
                output.WriteLine("  gui " + d);
            }
        }

        static void StartPending()
        {
            List<MonoBehaviour> pending;
            while ((pending = Live<MonoBehaviour>(objects).Where(b => !b.started).ToList()).Count > 0)
            {
                foreach (MonoBehaviour b in pending)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
        }

        //the components of the objects that are active in the hierarchy
        static List<T> Live<T>(IEnumerable<GameObject> list)
        {
            return list.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();
        }

        static void Send(string message)
        {
            foreach (MonoBehaviour b in Live<MonoBehaviour>(objects).Where(b => b.started))
            {
                Call(b, message);
            }
        }

        static void Send(GameObject go, string message, params object[] args)
        {
            foreach (MonoBehaviour b in Live<MonoBehaviour>(new[] { go }))
            {
                Call(b, message, args);
            }
        }

        //messages go by name, private methods included; a destroyed behaviour gets none
        static void Call(MonoBehaviour b, string message, params object[] args)
        {
            MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null && b.gameObject)
            {
                try
                {
                    method.Invoke(b, method.GetParameters().Length == 0 ? null : args);
                }
                catch (TargetInvocationException e)
                {
                    // An exception in a script stops the player, unlike Unity, which logs it and
                    // carries on.
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
        }

        //bodies fall, and two boxes that start to overlap, one with a body, each get OnTriggerEnter2D once
        static void Physics()
        {
            foreach (Rigidbody2D body in Live<Rigidbody2D>(objects))
            {
                body.velocity.y += -9.81f * body.gravityScale * step;
                body.transform.position.x += body.velocity.x * step;
                body.transform.position.y += body.velocity.y * step;
            }
            List<Collider2D> colliders = Live<Collider2D>(objects);
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    Tuple<Collider2D, Collider2D> pair = Tuple.Create(a, b);
                    Vector3 d = a.transform.position - b.transform.position;
                    // Any two overlapping boxes count here, unlike Unity, which sends
                    // OnTriggerEnter2D only when one collider is a trigger and OnCollisionEnter2D
                    // otherwise. Scale is ignored.
                    bool overlap = a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy
                        && (a.gameObject.rigidbody2D || b.gameObject.rigidbody2D)
                        && Math.Abs(d.x) < (a.size.x + b.size.x) / 2 && Math.Abs(d.y) < (a.size.y + b.size.y) / 2;
                    if (!overlap)
                    {
                        touching.Remove(pair);
                    }
                    else if (touching.Add(pair))
                    {
                        Send(a.gameObject, "OnTriggerEnter2D", b);
                        Send(b.gameObject, "OnTriggerEnter2D", a);
                    }
                }
            }
        }
    }
}
