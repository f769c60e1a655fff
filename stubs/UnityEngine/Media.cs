// Stand-in for Unity (UnityEngine), the host engine, which is not rebuilt: UI, media and IMGUI, with
// the members the game's scripts call. Nothing is rendered or played; what OnGUI draws is kept in
// Host.Drawn, and GUI.Button is true when the host's queued click falls inside its Rect.
using System.Globalization;

namespace UnityEngine
{
    public class Animator : Behaviour { }

    public class AudioClip : Object { }

    public class Sprite : Object { }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;

        public void PlayOneShot(AudioClip clip) { }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F0}, {1:F0}, {2:F0}, {3:F0})", x, y, width, height);
    }

    public enum TextAnchor { LowerRight = 8 }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1920 by 1080 and writable in this stub, unlike Unity, where width and height
        /// are read-only and report the real window size.
        /// </summary>
        public static int width = 1920;
        public static int height = 1080;
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUISkin
    {
        public GUIStyle button = new GUIStyle();
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();

        /// <summary>
        /// The style is ignored here, while Unity draws the label with it.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style = null)
        {
            Host.Drawn.Add("label " + position + " " + text);
        }

        public static bool Button(Rect position, string text)
        {
            Host.Drawn.Add("button " + position + " " + text.Replace('\n', ' '));
            return Host.click is (float x, float y) && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = string.Empty;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }
}
