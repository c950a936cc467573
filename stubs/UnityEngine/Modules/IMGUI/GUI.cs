// Stand-in for Unity's immediate-mode GUI (UnityEngine.GUI, GUILayout, GUIStyle, GUISkin, GUILayoutOption) (not the real engine): nothing is drawn and no control is ever pressed.
namespace UnityEngine
{
    public class GUIStyle
    {
        public int fontSize;
    }

    public sealed class GUISkin : Object
    {
        public GUIStyle button = new GUIStyle();
    }

    public sealed class GUILayoutOption
    {
        internal readonly string m_Kind;
        internal readonly object m_Value;

        internal GUILayoutOption(string kind, object value) { m_Kind = kind; m_Value = value; }
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();

        public static bool Button(Rect position, string text) { return false; }
    }

    public static class GUILayout
    {
        public static GUILayoutOption Width(float width) { return new GUILayoutOption("Width", width); }
        public static GUILayoutOption Height(float height) { return new GUILayoutOption("Height", height); }
        public static GUILayoutOption ExpandWidth(bool expand) { return new GUILayoutOption("ExpandWidth", expand); }

        public static bool Button(string text, params GUILayoutOption[] options) { return false; }
        public static void Label(string text, params GUILayoutOption[] options) { }
        public static string TextField(string text, params GUILayoutOption[] options) { return text; }

        /// <summary>
        /// Begin and End calls are not checked for pairing here, whereas Unity reports unbalanced
        /// layout groups.
        /// </summary>
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void EndVertical() { }
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
        public static void EndScrollView() { }
    }
}
