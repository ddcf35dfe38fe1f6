// Stand-in for the Unity engine (UnityEngine): the immediate-mode GUI and the screen. Nothing is
// rendered: what each frame draws is recorded for the host, and a button reports the frame's tap.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width = 1280, height = 720;
    }

    public sealed class GUIStyleState
    {
        public Texture2D background;
    }

    public sealed class GUIStyle
    {
        public string name = "";
        public int fontSize;
        public float fixedWidth, fixedHeight;
        public GUIStyleState normal = new GUIStyleState();
    }

    public sealed class GUISkin : ScriptableObject
    {
        public GUIStyle[] customStyles = new GUIStyle[0];
        public GUIStyle horizontalSlider = new GUIStyle();
        public GUIStyle horizontalSliderThumb = new GUIStyle();
    }

    /// <summary>One thing a frame drew: a texture (its name), a label (its text) or a button (its
    /// text, else its image's or its style's name), and where.</summary>
    public sealed class Drawn
    {
        public readonly string kind, what;
        public readonly Rect rect;

        public Drawn(string kind, string what, Rect rect) { this.kind = kind; this.what = what; this.rect = rect; }

        public override string ToString() => $"{kind} {what} {rect}";
    }

    public static class GUI
    {
        public static GUISkin skin;
        public static int depth;

        internal static readonly List<Drawn> drawn = new List<Drawn>();
        internal static bool tapTaken;

        public static void DrawTexture(Rect position, Texture image) => drawn.Add(new Drawn("texture", image?.name, position));

        public static void Label(Rect position, string text, GUIStyle style) => drawn.Add(new Drawn("label", text, position));

        public static bool Button(Rect position, string text) => Button(position, text, null);

        public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, image?.name, style);

        /// <summary>True for the first button drawn in the frame whose rect holds the frame's tap.</summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            drawn.Add(new Drawn("button", string.IsNullOrEmpty(text) ? style?.name : text, position));
            if (tapTaken || Host.tap == null || !position.Contains(Host.tap.Value.x, Host.tap.Value.y)) return false;
            return tapTaken = true;
        }
    }
}
