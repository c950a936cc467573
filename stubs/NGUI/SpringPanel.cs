// Stand-in for NGUI's SpringPanel (not the real plug-in)
using UnityEngine;

/// Moves a panel (and its scroll view's clip offset) to a target position over the frames.
public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public static SpringPanel current;

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    UIPanel mPanel;
    UIScrollView mDrag;

    void Start()
    {
        mPanel = NGUITools.Existing<UIPanel>(gameObject);
        mDrag = NGUITools.Existing<UIScrollView>(gameObject);
    }

    void Update()
    {
        AdvanceTowardsPosition();
    }

    protected virtual void AdvanceTowardsPosition()
    {
        if (mPanel == null) mPanel = NGUITools.Existing<UIPanel>(gameObject);
        if (mDrag == null) mDrag = NGUITools.Existing<UIScrollView>(gameObject);
        // This is scaled Time.deltaTime, so with Time.timeScale at 0 the panel does not move;
        // NGUI's SpringPanel steps with unscaled real time.
        float delta = Time.deltaTime;
        bool trigger = false;
        Vector3 before = transform.localPosition;
        Vector3 after = NGUIMath.SpringLerp(before, target, strength, delta);
        if ((after - target).sqrMagnitude < 0.01f)
        {
            after = target;
            enabled = false;
            trigger = true;
        }
        transform.localPosition = after;
        Vector3 offset = after - before;
        if (mPanel != null)
        {
            Vector2 cr = mPanel.clipOffset;
            cr.x -= offset.x;
            cr.y -= offset.y;
            mPanel.clipOffset = cr;
        }
        if (mDrag != null) mDrag.UpdateScrollbars(false);
        if (trigger && onFinished != null)
        {
            current = this;
            onFinished();
            current = null;
        }
    }

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }
}
