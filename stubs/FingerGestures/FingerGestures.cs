// Stand-in for the FingerGestures plug-in's FingerGestures class, its Finger and FingerList, and FingerGesturesExtensions (not the real plug-in): fingers read from the engine's touches, or the mouse as finger 0.
using System.Collections.Generic;
using UnityEngine;

public class FingerGestures : MonoBehaviour
{
    public class Finger
    {
        public int Index { get; internal set; }
        internal bool IsDown;
        internal Vector2 Position;
        internal Vector2 StartPosition;
    }

    public class FingerList
    {
        readonly List<Finger> m_List = new List<Finger>();

        public FingerList() { }

        internal FingerList(IEnumerable<Finger> fingers) { m_List.AddRange(fingers); }

        public int Count { get { return m_List.Count; } }

        public Finger this[int index] { get { return m_List[index]; } }

        internal void Add(Finger f) { m_List.Add(f); }

        internal void Clear() { m_List.Clear(); }
    }

    static readonly Dictionary<int, Finger> s_Fingers = new Dictionary<int, Finger>();
    static readonly FingerList s_Touches = new FingerList();
    static int s_Frame = -1;

    // The fingers down this frame (read once a frame from Input).
    internal static FingerList Touches
    {
        get
        {
            Refresh();
            return s_Touches;
        }
    }

    internal static Finger GetFinger(int index)
    {
        Refresh();
        Finger f;
        return s_Fingers.TryGetValue(index, out f) ? f : null;
    }

    static void Refresh()
    {
        if (s_Frame == Time.frameCount) return;
        s_Frame = Time.frameCount;
        HashSet<int> down = new HashSet<int>();
        int n = Input.touchCount;
        if (n > 0)
        {
            for (int i = 0; i < n; i++)
            {
                Touch t = Input.GetTouch(i);
                if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) continue;
                Set(t.fingerId, t.position);
                down.Add(t.fingerId);
            }
        }
        else if (Input.GetMouseButton(0))
        {
            Set(0, Input.mousePosition);
            down.Add(0);
        }
        s_Touches.Clear();
        foreach (Finger f in s_Fingers.Values)
        {
            if (!down.Contains(f.Index)) f.IsDown = false;
            if (f.IsDown) s_Touches.Add(f);
        }
    }

    static void Set(int index, Vector2 pos)
    {
        Finger f;
        if (!s_Fingers.TryGetValue(index, out f))
        {
            f = new Finger { Index = index };
            s_Fingers[index] = f;
        }
        if (!f.IsDown)
        {
            f.IsDown = true;
            f.StartPosition = pos;
        }
        f.Position = pos;
    }
}

public static class FingerGesturesExtensions
{
    // The desktop player's screen density (dots per inch); the engine stand-in reports none.
    const float ScreenDpi = 96f;

    // A distance in screen pixels expressed in centimetres.
    public static float Centimeters(this float valueInPixels)
    {
        return valueInPixels / (ScreenDpi / 2.54f);
    }
}
