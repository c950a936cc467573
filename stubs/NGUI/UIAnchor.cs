// Stand-in for NGUI's UIAnchor (not the real plug-in)
using UnityEngine;

/// Places its object at a side or corner of the container (a widget or panel), or of the UI
/// root's visible area when there is no container.
public class UIAnchor : MonoBehaviour
{
    public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }

    public delegate bool CheckExternScreenNotLimit();

    /// Set by the game: whether an extended (notched) screen needs no safe-area limit.
    public static CheckExternScreenNotLimit checkExternScreenNotLimit;

    public GameObject container;
    public Side side = Side.Center;
    public bool runOnlyOnce = true;
    public Vector2 relativeOffset = Vector2.zero;
    public Vector2 pixelOffset = Vector2.zero;

    bool mStarted = false;

    protected virtual void Start()
    {
        mStarted = true;
        UpdateAnchor();
    }

    protected virtual void Update()
    {
        if (!runOnlyOnce) UpdateAnchor();
    }

    public void ExcuteUpdate() { UpdateAnchor(); }

    public void UpdateNpcChatAnchor() { UpdateAnchor(); }

    public void UpdateAnchor()
    {
        Vector3[] corners = null;
        if (container != null)
        {
            UIWidget w = NGUITools.Existing<UIWidget>(container);
            if (w != null) corners = w.worldCorners;
            else
            {
                UIPanel p = NGUITools.Existing<UIPanel>(container);
                if (p != null) corners = p.worldCorners;
            }
        }
        if (corners == null)
        {
            UIPanel p = NGUITools.FindInParents<UIPanel>(gameObject);
            if (p == null) return;
            corners = p.worldCorners;
        }
        // corners: bottom-left, top-left, top-right, bottom-right
        Vector3 bl = corners[0], tr = corners[2];
        float fx = 0.5f, fy = 0.5f;
        if (side == Side.BottomLeft || side == Side.Left || side == Side.TopLeft) fx = 0f;
        else if (side == Side.BottomRight || side == Side.Right || side == Side.TopRight) fx = 1f;
        if (side == Side.BottomLeft || side == Side.Bottom || side == Side.BottomRight) fy = 0f;
        else if (side == Side.TopLeft || side == Side.Top || side == Side.TopRight) fy = 1f;
        fx += relativeOffset.x;
        fy += relativeOffset.y;
        Vector3 pos = new Vector3(Mathf.Lerp(bl.x, tr.x, fx), Mathf.Lerp(bl.y, tr.y, fy), transform.position.z);
        transform.position = pos;
        if (pixelOffset != Vector2.zero)
        {
            Vector3 lp = transform.localPosition;
            lp.x += pixelOffset.x;
            lp.y += pixelOffset.y;
            transform.localPosition = lp;
        }
        if (runOnlyOnce && Application.isPlaying && mStarted) enabled = false;
    }
}
