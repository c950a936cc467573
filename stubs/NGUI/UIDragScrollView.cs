// Stand-in for NGUI's UIDragScrollView (not the real plug-in)
using UnityEngine;

/// Passes presses, drags and wheel scrolls on its object to a scroll view. A callback set for an
/// event sees it first; when it answers false the scroll view does not get the event.
public class UIDragScrollView : MonoBehaviour
{
    public delegate bool Callback<T>(T param);

    public UIScrollView scrollView;

    public Callback<bool> OnPressCall { get; set; }
    public Callback<Vector2> OnDragCall { get; set; }
    public Callback<float> OnScrollCall { get; set; }

    UIScrollView mScroll;

    UIScrollView target
    {
        get
        {
            if (scrollView != null) return scrollView;
            if (mScroll == null) mScroll = NGUITools.FindInParents<UIScrollView>(gameObject);
            return mScroll;
        }
    }

    void OnPress(bool pressed)
    {
        if (OnPressCall != null && !OnPressCall(pressed)) return;
        UIScrollView sv = target;
        if (sv != null && enabled && NGUITools.GetActive(gameObject)) sv.Press(pressed);
    }

    void OnDrag(Vector2 delta)
    {
        if (OnDragCall != null && !OnDragCall(delta)) return;
        UIScrollView sv = target;
        if (sv != null && NGUITools.GetActive(this)) sv.Drag(delta);
    }

    void OnScroll(float delta)
    {
        if (OnScrollCall != null && !OnScrollCall(delta)) return;
        UIScrollView sv = target;
        if (sv != null && NGUITools.GetActive(this)) sv.Scroll(delta);
    }
}
