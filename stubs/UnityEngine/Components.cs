// Stand-in for the Unity engine's API, which these machines lack: the built-in components, art and GUI.
using System.Collections.Generic;

namespace UnityEngine
{
    //art is a placeholder that has only a name
    public class Font : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class Texture : Object
    {
        public int width;
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public int fontSize;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool mute;
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
        public Vector2 velocity;
    }

    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class BoxCollider : Behaviour
    {
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main
        {
            get
            {
                GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
                return go ? go.GetComponent<Camera>() : null;
            }
        }

        //orthographic: the view is 2 x orthographicSize high around the camera
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 d = position - transform.position;
            float scale = Screen.height / (2 * orthographicSize);
            return new Vector3(Screen.width / 2 + d.x * scale, Screen.height / 2 + d.y * scale, d.z);
        }
    }

    public struct AnimatorStateInfo
    {
        public int nameHash;
    }

    public class Animator : Behaviour
    {
        //the state each bool parameter leads to when set true
        public Dictionary<string, string> transitions = new Dictionary<string, string>();
        string state = "InitialState";

        public void SetBool(string name, bool value)
        {
            // The state changes at once and only on true, unlike Unity, where the controller's
            // transitions decide and take time.
            if (value && transitions.ContainsKey(name))
            {
                state = transitions[name];
            }
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { nameHash = StringToHash("Base Layer." + state) };
        }

        public static int StringToHash(string name)
        {
            // string.GetHashCode replaces Unity's own hash, so the values differ from Unity's and
            // hold only within one run.
            return name.GetHashCode();
        }
    }

    public class GUISkin
    {
        public Font font;
    }

    public enum EventType
    {
        Layout,
        Repaint
    }

    public class Event
    {
        public static Event current = new Event();
        /// <summary>
        /// The event is always Repaint, unlike Unity, where OnGUI sees Layout, Repaint and input
        /// events in turn.
        /// </summary>
        public EventType type = EventType.Repaint;
    }

    public enum TextAnchor
    {
        UpperLeft,
        MiddleCenter
    }

    public class GUIStyle
    {
        public int fontSize;
        public Font font;
        public TextAnchor alignment;

        /// <summary>
        /// The hover, active, on and focus flags are ignored, and the image is only recorded.
        /// </summary>
        public void Draw(Rect position, Texture image, bool isHover, bool isActive, bool on, bool hasKeyboardFocus)
        {
            GUI.DrawTexture(position, image);
        }
    }

    //what a frame's OnGUI draws is recorded for the player to print
    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        public static Color color;

        public static void DrawTexture(Rect position, Texture image)
        {
            Host.drawn.Add("texture " + (image ? image.name : "none") + " " + position);
        }
    }

    public class GUILayoutOption
    {
    }

    public static class GUILayout
    {
        public static GUILayoutOption Width(float width)
        {
            return new GUILayoutOption();
        }

        public static GUILayoutOption Height(float height)
        {
            return new GUILayoutOption();
        }

        /// <summary>
        /// No layout happens here: areas and the Width and Height options are ignored, unlike
        /// Unity's GUILayout.
        /// </summary>
        public static void BeginArea(Rect screenRect)
        {
        }

        public static void EndArea()
        {
        }

        public static void Label(string text, params GUILayoutOption[] options)
        {
            Host.drawn.Add("label " + text);
        }

        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options)
        {
            Label(text);
        }

        //true in the frame after the player clicked its label
        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options)
        {
            Host.drawn.Add("button " + text);
            return text == Host.pressed;
        }

        //the typed text, cut to maxLength, else the text it was given
        public static string TextField(string text, int maxLength, GUIStyle style, params GUILayoutOption[] options)
        {
            if (Host.typed != null)
            {
                text = Host.typed.Length > maxLength ? Host.typed.Substring(0, maxLength) : Host.typed;
            }
            Host.drawn.Add("field " + text);
            return text;
        }
    }
}
