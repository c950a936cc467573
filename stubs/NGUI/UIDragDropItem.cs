// Stand-in for NGUI's UIDragDropItem (not the real plug-in)
using UnityEngine;

/// An item that can be dragged (or a copy of it, with cloneOnDrag) and dropped on another object.
public class UIDragDropItem : MonoBehaviour
{
    public enum Restriction { None, Horizontal, Vertical, PressAndHold }

    public Restriction restriction = Restriction.None;
    public bool cloneOnDrag = false;
    public float pressAndHoldDelay = 1f;
    public bool interactable = true;

    protected Transform mTrans;
    protected Transform mParent;
    protected bool mDragging = false;
    protected float mPressTime = 0f;

    protected virtual void Start() { mTrans = transform; }

    protected virtual void OnPress(bool isPressed)
    {
        if (!interactable) return;
        if (isPressed) mPressTime = RealTime.time;
    }

    protected virtual void OnDragStart()
    {
        if (!interactable || !enabled) return;
        if (restriction == Restriction.PressAndHold && mPressTime + pressAndHoldDelay > RealTime.time) return;
        if (cloneOnDrag)
        {
            GameObject clone = NGUITools.AddChild(transform.parent.gameObject, gameObject);
            clone.transform.localPosition = transform.localPosition;
            UIDragDropItem item = clone.GetComponent<UIDragDropItem>();
            item.cloneOnDrag = false;
            item.StartDragging();
        }
        else StartDragging();
    }

    public void StartDragging()
    {
        if (mDragging) return;
        if (mTrans == null) mTrans = transform;
        mDragging = true;
        mParent = mTrans.parent;
        OnDragDropStart();
    }

    protected virtual void OnDrag(Vector2 delta)
    {
        if (!mDragging || !interactable) return;
        if (restriction == Restriction.Horizontal) delta.y = 0f;
        else if (restriction == Restriction.Vertical) delta.x = 0f;
        OnDragDropMove(delta);
    }

    protected virtual void OnDragEnd()
    {
        if (!mDragging || !interactable) return;
        mDragging = false;
        OnDragDropRelease(UICamera.hoveredObject);
    }

    /// <summary>
    /// Empty here; NGUI's UIDragDropItem lifts the item under the drag-and-drop root and turns off
    /// its collider at this point.
    /// </summary>
    protected virtual void OnDragDropStart() { }

    protected virtual void OnDragDropMove(Vector2 delta)
    {
        mTrans.localPosition += new Vector3(delta.x, delta.y, 0f);
    }

    /// Dropped on surface: the surface gets "OnDrop" with this object; the item goes back under
    /// its parent.
    protected virtual void OnDragDropRelease(GameObject surface)
    {
        if (surface != null) surface.SendMessage("OnDrop", gameObject, SendMessageOptions.DontRequireReceiver);
        // The item always goes back to its old parent; NGUI's version can instead move it into a
        // UIDragDropContainer it was dropped on.
        if (mParent != null && mTrans.parent != mParent) mTrans.parent = mParent;
        UIGrid grid = NGUITools.FindInParents<UIGrid>(gameObject);
        if (grid != null) grid.repositionNow = true;
        UITable table = NGUITools.FindInParents<UITable>(gameObject);
        if (table != null) table.repositionNow = true;
        OnDragDropEnd();
    }

    protected virtual void OnDragDropEnd() { }
}
