using UnityEngine;

/// <summary>
/// Sits beside the drag and pinch recognizers and hands the gestures they send (the OnDrag and
/// OnPinch messages) to the delegates script code set: DragDel and PinchDel.
/// </summary>
public class RecognizerCallBack : MonoBehaviour
{
    public delegate void GestureDelegate(object gesture);

    public GestureDelegate DragDel;
    public GestureDelegate PinchDel;

    void OnDrag(DragGesture gesture)
    {
        if (DragDel != null)
        {
            DragDel(gesture);
        }
    }

    void OnPinch(PinchGesture gesture)
    {
        if (PinchDel != null)
        {
            PinchDel(gesture);
        }
    }
}
