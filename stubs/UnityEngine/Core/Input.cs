// Stand-in for Unity's UnityEngine.Input (not the real engine): no keyboard or touch screen; the mouse is the
// host's (EngineHost.Tap presses and releases its left button at a point of the screen)
namespace UnityEngine
{
    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }

    public enum IMECompositionMode
    {
        Auto = 0,
        On = 1,
        Off = 2
    }

    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Equals = 61,
        Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
        A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
        N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
        Delete = 127,
        KeypadEnter = 271,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
        RightShift = 303,
        LeftShift = 304,
        RightControl = 305,
        LeftControl = 306,
        Mouse0 = 323,
        Mouse1 = 324,
        Mouse2 = 325
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public TouchPhase phase { get; set; }
    }

    public class Input
    {
        // The frames in which the host pressed and released the left mouse button, and where.
        static int s_MouseDownFrame = -1;
        static int s_MouseUpFrame = -1;
        static Vector3 s_MousePosition = Vector3.zero;

        /// <summary>The host presses (or releases) the left button at pos: the next frame reads it.</summary>
        internal static void SetMouseButton(bool bPressed, Vector3 pos)
        {
            s_MousePosition = pos;
            if (bPressed) s_MouseDownFrame = Time.frameCount + 1;
            else s_MouseUpFrame = Time.frameCount + 1;
        }

        /// <summary>
        /// Only the left mouse button counts. Unity's anyKey covers every key and mouse button.
        /// </summary>
        public static bool anyKey { get { return GetMouseButton(0); } }
        public static bool anyKeyDown { get { return GetMouseButtonDown(0); } }
        public static Vector3 mousePosition { get { return s_MousePosition; } }
        public static int touchCount { get { return 0; } }
        public static Touch[] touches { get { return new Touch[0]; } }
        public static IMECompositionMode imeCompositionMode { get; set; }

        public static Touch GetTouch(int index) { throw new System.ArgumentException("Index out of bounds."); }
        public static bool GetKey(KeyCode key) { return false; }
        public static bool GetKey(string name) { return false; }
        public static bool GetKeyDown(KeyCode key) { return false; }
        public static bool GetKeyDown(string name) { return false; }
        public static bool GetKeyUp(KeyCode key) { return false; }
        public static bool GetKeyUp(string name) { return false; }
        public static bool GetMouseButton(int button) { return button == 0 && s_MouseDownFrame > s_MouseUpFrame && Time.frameCount >= s_MouseDownFrame; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && Time.frameCount == s_MouseDownFrame; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && Time.frameCount == s_MouseUpFrame; }
        /// <summary>
        /// Always 0, whatever the name. Unity reads the axis and throws an ArgumentException for an
        /// axis that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) { return 0f; }
    }
}
