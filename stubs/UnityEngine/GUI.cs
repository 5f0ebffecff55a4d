// Stand-in for Unity's immediate-mode GUI, in text mode. Not Unity's code: only the members that
// box_script calls. Each control drawn in a frame is noted with its name: its text, a texture's name
// for a texture control, and for a text field the last label drawn before it in the same window.
// A typed command (GUI.click, GUI.type) acts on the first control of the next frame that has the
// name, "<last label>/<text>" or "<name>#<n>" (the n-th control of the frame with that name).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ScaleMode
    {
        StretchToFill,
        ScaleAndCrop,
        ScaleToFit
    }

    public enum TextAnchor
    {
        UpperLeft,
        UpperCenter,
        UpperRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        LowerLeft,
        LowerCenter,
        LowerRight
    }

    public class GUIStyle
    {
        public string name = string.Empty;
        public TextAnchor alignment;

        public static implicit operator GUIStyle(string name)
        {
            // Makes a fresh style that only carries the name, unlike Unity, which looks the name
            // up in the current skin.
            return new GUIStyle { name = name };
        }
    }

    public class GUISkin
    {
        public GUIStyle label = new GUIStyle();
        public GUIStyle button = new GUIStyle();
    }

    public class GUIContent
    {
    }

    // One control drawn in a frame, as the show command prints it.
    public class gui_control
    {
        public string window;
        public string kind;
        public string name;
        public string label;
        public int number;
        public string value;
        public bool marked;

        public override string ToString()
        {
            string line = kind + " \"" + name.Replace("\n", " | ") + "\"";
            if (value != null) line += " = \"" + value.Replace("\n", " | ") + "\"";
            return marked ? line + " (markiert)" : line;
        }
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        private static readonly GUISkin default_skin = new GUISkin();
        private static GUISkin _skin;
        private static List<gui_control> drawn = new List<gui_control>();
        private static string window;
        private static string last_label;
        private static string pending_name;
        private static string pending_text;
        private static bool pending_type;

        public static Color color = Color.white;
        public static Color contentColor = Color.white;
        public static Color backgroundColor = Color.white;

        // The controls of the last frame, and the name of a command that found no control in it.
        public static List<gui_control> frame_controls = new List<gui_control>();
        public static string missed;

        public static GUISkin skin
        {
            get { return _skin ?? default_skin; }
            set { _skin = value; }
        }

        public static void click(string name)
        {
            pending_name = name;
            pending_type = false;
        }

        public static void type(string name, string text)
        {
            pending_name = name;
            pending_text = text;
            pending_type = true;
        }

        internal static void reset()
        {
            _skin = null;
            color = contentColor = backgroundColor = Color.white;
            pending_name = missed = null;
            frame_controls = new List<gui_control>();
        }

        internal static void begin_frame()
        {
            drawn = new List<gui_control>();
            window = string.Empty;
            last_label = string.Empty;
        }

        internal static void end_frame()
        {
            frame_controls = drawn;
            missed = pending_name;
            pending_name = null;
        }

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            string outer = window;
            window = id + ": " + text;
            last_label = string.Empty;
            note("Fenster", text, null);
            func(id);
            window = outer;
            return clientRect;
        }

        public static void Label(Rect position, string text) { note("Text", text, null); last_label = text; }

        /// <summary>
        /// The style is ignored, unlike Unity, which draws the label with it; the same holds for
        /// the other overloads here that take a style.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) { Label(position, text); }

        public static void Label(Rect position, Texture image) { Label(position, texture_name(image)); }

        public static void Label(Rect position, Texture image, GUIStyle style) { Label(position, texture_name(image)); }

        public static bool Button(Rect position, string text) { return acted(note("Knopf", text, null), false); }

        public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, text); }

        public static bool Button(Rect position, Texture image) { return Button(position, texture_name(image)); }

        public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, texture_name(image)); }

        public static bool Toggle(Rect position, bool value, string text)
        {
            return acted(note("Schalter", text, value ? "an" : "aus"), false) ? !value : value;
        }

        public static int Toolbar(Rect position, int selected, string[] texts)
        {
            int chosen = selected;
            for (int i = 0; i < texts.Length; i++)
                if (acted(note("Reiter", texts[i], i == selected ? "gewählt" : null), false)) chosen = i;
            return chosen;
        }

        public static string TextField(Rect position, string text, int maxLength)
        {
            gui_control field = note("Feld", last_label, text ?? string.Empty);
            if (!acted(field, true)) return text;
            return pending_text.Length > maxLength ? pending_text.Substring(0, maxLength) : pending_text;
        }

        public static string TextArea(Rect position, string text, int maxLength)
        {
            return TextField(position, text, maxLength);
        }

        /// <summary>
        /// Draws and notes nothing, unlike Unity, which draws the texture; such pictures never
        /// appear in the show command's list.
        /// </summary>
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) { }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { }

        /// <summary>
        /// Does nothing, so windows never move and Window returns the rect it was given, unlike
        /// Unity, where the user can drag the window.
        /// </summary>
        public static void DragWindow() { }

        public static void DragWindow(Rect position) { }

        /// <summary>
        /// Returns the position unchanged, so the view never scrolls, unlike Unity, which returns
        /// the position the user scrolled to.
        /// </summary>
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) { return scrollPosition; }

        public static void EndScrollView() { }

        private static string texture_name(Texture image)
        {
            return image ? image.name : string.Empty;
        }

        private static bool is_red(Color c)
        {
            return c.r == 1 && c.g == 0 && c.b == 0;
        }

        private static gui_control note(string kind, string name, string value)
        {
            var c = new gui_control
            {
                window = window, kind = kind, name = name ?? string.Empty, label = last_label, value = value,
                marked = is_red(color) || is_red(contentColor) || is_red(backgroundColor)
            };
            c.number = drawn.Count(d => d.name == c.name) + 1;
            drawn.Add(c);
            return c;
        }

        // Whether the pending command acts on this control; it acts once.
        private static bool acted(gui_control c, bool field)
        {
            if (pending_name == null || pending_type != field) return false;
            if (pending_name != c.name && pending_name != c.label + "/" + c.name && pending_name != c.name + "#" + c.number)
                return false;
            pending_name = null;
            return true;
        }
    }
}
