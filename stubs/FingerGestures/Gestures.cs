// Stand-in for the FingerGestures plug-in's gestures (Gesture, ContinuousGesture, DragGesture, PinchGesture, TapGesture, SwipeGesture, LongPressGesture) (not the real plug-in).
using UnityEngine;

public enum ContinuousGesturePhase
{
    None = 0,
    Started,
    Updated,
    Ended
}

public abstract class Gesture
{
    public FingerGestures.FingerList Fingers { get; internal set; } = new FingerGestures.FingerList();
    public Vector2 Position { get; internal set; }
    public Vector2 StartPosition { get; internal set; }
    public GameObject StartSelection { get; internal set; }
}

public abstract class ContinuousGesture : Gesture
{
    public ContinuousGesturePhase Phase { get; internal set; } = ContinuousGesturePhase.None;
}

public class DragGesture : ContinuousGesture
{
    public Vector2 DeltaMove { get; internal set; }
}

public class PinchGesture : ContinuousGesture
{
    public float Delta { get; internal set; }
    internal float Gap;
}

/// <summary>
/// Empty here; in FingerGestures, TapGesture also counts Taps and SwipeGesture gives Direction and
/// Velocity.
/// </summary>
public class TapGesture : Gesture
{
}

public class SwipeGesture : Gesture
{
}

public class LongPressGesture : Gesture
{
}
