// Stand-in for the FingerGestures plug-in's recognizers (GestureRecognizer, DragRecognizer, PinchRecognizer) (not the real plug-in): each reads the fingers every frame and sends its gesture by message.
using System;
using UnityEngine;

public abstract class GestureRecognizer : MonoBehaviour
{
    // Every gesture event any recognizer raises is also handed here.
    public static Action<Gesture> OnSendEvent;

    public string EventMessageName;
    // Not filled on a placeholder prefab: with none set, the gesture goes to this object.
    [System.NonSerialized] public GameObject EventMessageTarget;
    internal float MoveTolerance = 5f;

    protected abstract string DefaultEventName { get; }

    // Sends the gesture to the target (this object when none is set) and to OnSendEvent.
    protected void Raise(Gesture gesture)
    {
        if (OnSendEvent != null) OnSendEvent(gesture);
        GameObject target = EventMessageTarget != null ? EventMessageTarget : gameObject;
        string message = string.IsNullOrEmpty(EventMessageName) ? DefaultEventName : EventMessageName;
        target.SendMessage(message, gesture, SendMessageOptions.DontRequireReceiver);
    }

    // The object under a screen point on the main camera, as the gesture's selection.
    protected static GameObject Pick(Vector2 screenPos)
    {
        // The selection comes from Camera.main and a physics raycast, unlike FingerGestures, which
        // picks through a ScreenRaycaster component and its cameras.
        Camera cam = Camera.main;
        if (cam == null) return null;
        RaycastHit hit;
        return Physics.Raycast(cam.ScreenPointToRay(screenPos), out hit, Mathf.Infinity, cam.cullingMask) ? hit.collider.gameObject : null;
    }
}

public class DragRecognizer : GestureRecognizer
{
    readonly DragGesture m_Gesture = new DragGesture();
    int m_Finger = -1;

    protected override string DefaultEventName { get { return "OnDrag"; } }

    void Update()
    {
        FingerGestures.FingerList touches = FingerGestures.Touches;
        if (m_Gesture.Phase == ContinuousGesturePhase.Started || m_Gesture.Phase == ContinuousGesturePhase.Updated)
        {
            FingerGestures.Finger f = FingerGestures.GetFinger(m_Finger);
            if (f == null || !f.IsDown)
            {
                m_Gesture.Phase = ContinuousGesturePhase.Ended;
                m_Gesture.DeltaMove = Vector2.zero;
                Raise(m_Gesture);
                m_Gesture.Phase = ContinuousGesturePhase.None;
                m_Finger = -1;
                return;
            }
            m_Gesture.DeltaMove = f.Position - m_Gesture.Position;
            if (m_Gesture.DeltaMove.sqrMagnitude > 0f)
            {
                m_Gesture.Position = f.Position;
                m_Gesture.Phase = ContinuousGesturePhase.Updated;
                Raise(m_Gesture);
            }
            return;
        }
        if (touches.Count != 1) return;
        FingerGestures.Finger finger = touches[0];
        if ((finger.Position - finger.StartPosition).magnitude < MoveTolerance) return;
        m_Finger = finger.Index;
        m_Gesture.Fingers = new FingerGestures.FingerList(new[] { finger });
        m_Gesture.StartPosition = finger.StartPosition;
        m_Gesture.Position = finger.Position;
        m_Gesture.DeltaMove = finger.Position - finger.StartPosition;
        m_Gesture.StartSelection = Pick(finger.StartPosition);
        m_Gesture.Phase = ContinuousGesturePhase.Started;
        Raise(m_Gesture);
    }
}

public class PinchRecognizer : GestureRecognizer
{
    readonly PinchGesture m_Gesture = new PinchGesture();

    protected override string DefaultEventName { get { return "OnPinch"; } }

    void Update()
    {
        FingerGestures.FingerList touches = FingerGestures.Touches;
        bool active = m_Gesture.Phase == ContinuousGesturePhase.Started || m_Gesture.Phase == ContinuousGesturePhase.Updated;
        if (touches.Count < 2)
        {
            if (active)
            {
                m_Gesture.Phase = ContinuousGesturePhase.Ended;
                m_Gesture.Delta = 0f;
                Raise(m_Gesture);
                m_Gesture.Phase = ContinuousGesturePhase.None;
            }
            return;
        }
        FingerGestures.Finger a = touches[0], b = touches[1];
        float gap = Vector2.Distance(a.Position, b.Position);
        m_Gesture.Position = (a.Position + b.Position) * 0.5f;
        if (!active)
        {
            float startGap = Vector2.Distance(a.StartPosition, b.StartPosition);
            if (Mathf.Abs(gap - startGap) < MoveTolerance) return;
            m_Gesture.Fingers = new FingerGestures.FingerList(new[] { a, b });
            m_Gesture.StartPosition = (a.StartPosition + b.StartPosition) * 0.5f;
            m_Gesture.Delta = gap - startGap;
            m_Gesture.Gap = gap;
            m_Gesture.Phase = ContinuousGesturePhase.Started;
            Raise(m_Gesture);
            return;
        }
        m_Gesture.Delta = gap - m_Gesture.Gap;
        m_Gesture.Gap = gap;
        if (m_Gesture.Delta != 0f)
        {
            m_Gesture.Phase = ContinuousGesturePhase.Updated;
            Raise(m_Gesture);
        }
    }
}
