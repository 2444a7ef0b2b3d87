// Stand-in for Unity's immediate-mode GUI: GUI and GUILayout draw nothing; they record what was
// drawn in the frame and return the input that the host handed in (a button pressed, a grid
// cell picked, text typed into a field).
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyle
    {
        public bool stretchWidth;
        public bool stretchHeight;
    }

    public class GUISkin
    {
        public GUIStyle button = new GUIStyle();
    }

    public class GUILayoutOption
    {
    }

    public class GUI
    {
        public delegate void WindowFunction(int id);

        private static readonly List<string> drawn = new List<string>();
        private static string press;
        private static int pick = -1;
        private static string typeLabel;
        private static string typeText;
        private static string lastLabel;

        public static GUISkin skin { get; } = new GUISkin();

        // Host side: the next button drawn with this label returns true.
        public static void Press(string label)
        {
            press = label;
        }

        // Host side: the next selection grid returns this cell.
        public static void Pick(int cell)
        {
            pick = cell;
        }

        // Host side: the next text field drawn after this label returns the text.
        public static void Type(string label, string text)
        {
            typeLabel = label;
            typeText = text;
        }

        // Host side: what OnGUI drew in the last frame.
        public static string[] Drawn
        {
            get { return drawn.ToArray(); }
        }

        // Host side: the input that nothing drawn took, which is then dropped.
        public static string Missed()
        {
            string missed = press ?? typeLabel ?? (pick >= 0 ? "cell " + pick : null);
            press = typeLabel = typeText = null;
            pick = -1;
            return missed;
        }

        internal static void Clear()
        {
            drawn.Clear();
            lastLabel = null;
        }

        internal static void Draw(string what)
        {
            drawn.Add(what);
        }

        internal static bool Pressed(string text)
        {
            Draw("button " + text);
            if (press != text)
                return false;
            press = null;
            return true;
        }

        internal static string Field(string text, int maxLength)
        {
            if (typeLabel != null && typeLabel == lastLabel)
            {
                text = typeText.Length > maxLength ? typeText.Substring(0, maxLength) : typeText;
                typeLabel = typeText = null;
            }
            Draw("field " + lastLabel + ": " + text);
            return text;
        }

        internal static void Label(string text)
        {
            lastLabel = text;
            Draw("label " + text);
        }

        public static bool Button(Rect position, string text)
        {
            return Pressed(text);
        }

        public static void Box(Rect position, string text)
        {
            Draw("box " + text);
        }

        public static int SelectionGrid(Rect position, int selected, Texture[] images, int xCount)
        {
            Draw("grid " + images.Length + " cells");
            if (pick < 0)
                return selected;
            selected = pick;
            pick = -1;
            return selected;
        }
    }

    public class GUILayout
    {
        public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text)
        {
            GUI.Draw("window " + text);
            func(id);
            return screenRect;
        }

        public static void BeginVertical()
        {
        }

        public static void EndVertical()
        {
        }

        public static void BeginHorizontal()
        {
        }

        public static void EndHorizontal()
        {
        }

        public static void Label(string text, params GUILayoutOption[] options)
        {
            GUI.Label(text);
        }

        public static string TextField(string text, int maxLength)
        {
            return GUI.Field(text, maxLength);
        }

        public static bool Button(string text, params GUILayoutOption[] options)
        {
            return GUI.Pressed(text);
        }

        public static GUILayoutOption Width(float width)
        {
            return new GUILayoutOption();
        }

        public static GUILayoutOption Height(float height)
        {
            return new GUILayoutOption();
        }
    }
}
