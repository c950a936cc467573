// Stand-in for NGUI's UIScrollView (not the real plug-in)
using System.Collections.Generic;
using UnityEngine;

/// Moves its content (this transform, with the panel's clip offset moved back the other way so
/// the visible window moves over the content) and keeps it within the panel's bounds.
public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }
    public enum DragEffect { None, Momentum, MomentumAndSpring }

    public delegate void OnDragNotification();

    public static List<UIScrollView> list = new List<UIScrollView>();

    public Movement movement = Movement.Horizontal;
    public DragEffect dragEffect = DragEffect.MomentumAndSpring;
    public bool restrictWithinPanel = true;
    public bool disableDragIfFits = false;
    public float scrollWheelFactor = 0.25f;
    public Vector2 customMovement = new Vector2(1f, 0f);
    public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;
    public UIProgressBar horizontalScrollBar;
    public UIProgressBar verticalScrollBar;
    public OnDragNotification onDragStarted;
    public OnDragNotification onDragFinished;
    public OnDragNotification onMomentumMove;
    [System.NonSerialized] public UICenterOnChild centerOnChild;

    [System.NonSerialized] public Vector3 currentMomentum = Vector3.zero;

    UIPanel mPanel;
    bool mPressed = false;
    bool mDragStarted = false;

    public UIPanel panel
    {
        get
        {
            if (mPanel == null)
            {
                mPanel = GetComponent<UIPanel>();
                // This stub adds a UIPanel when the object has none; NGUI's scroll view instead
                // logs a warning and disables itself.
                if (mPanel == null) mPanel = gameObject.AddComponent<UIPanel>();
            }
            return mPanel;
        }
    }

    public bool isDragging { get { return mPressed && mDragStarted; } }

    /// Bounds of the content widgets, in this transform's space.
    public virtual Bounds bounds
    {
        get { return NGUIMath.CalculateRelativeWidgetBounds(transform, transform); }
    }

    public bool canMoveHorizontally
    {
        get { return movement == Movement.Horizontal || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.x != 0f); }
    }

    public bool canMoveVertically
    {
        get { return movement == Movement.Vertical || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.y != 0f); }
    }

    public virtual bool shouldMoveHorizontally
    {
        get
        {
            float size = bounds.size.x;
            if (panel.clipping == UIDrawCall.Clipping.SoftClip) size += panel.clipSoftness.x * 2f;
            return canMoveHorizontally && Mathf.RoundToInt(size - panel.width) > 0;
        }
    }

    public virtual bool shouldMoveVertically
    {
        get
        {
            float size = bounds.size.y;
            if (panel.clipping == UIDrawCall.Clipping.SoftClip) size += panel.clipSoftness.y * 2f;
            return canMoveVertically && Mathf.RoundToInt(size - panel.height) > 0;
        }
    }

    protected virtual bool shouldMove
    {
        get { return !disableDragIfFits || shouldMoveHorizontally || shouldMoveVertically; }
    }

    void OnEnable() { if (!list.Contains(this)) list.Add(this); }
    void OnDisable() { list.Remove(this); }

    public bool RestrictWithinBounds(bool instant) { return RestrictWithinBounds(instant, true, true); }

    public bool RestrictWithinBounds(bool instant, bool horizontal, bool vertical)
    {
        Bounds b = bounds;
        if (b.size == Vector3.zero) return false;
        Vector3 constraint = panel.CalculateConstrainOffset(b.min, b.max);
        if (!horizontal || !canMoveHorizontally) constraint.x = 0f;
        if (!vertical || !canMoveVertically) constraint.y = 0f;
        constraint.z = 0f;
        if (constraint.sqrMagnitude <= 0.1f) return false;
        if (!instant && dragEffect == DragEffect.MomentumAndSpring)
        {
            SpringPanel.Begin(panel.gameObject, transform.localPosition + constraint, 8f);
        }
        else
        {
            MoveRelative(constraint);
            currentMomentum = Vector3.zero;
        }
        return true;
    }

    public void DisableSpring()
    {
        SpringPanel sp = NGUITools.Existing<SpringPanel>(gameObject);
        if (sp != null) sp.enabled = false;
    }

    /// Stops any movement in progress (spring or momentum).
    public void StopScroll()
    {
        DisableSpring();
        currentMomentum = Vector3.zero;
        mPressed = false;
        mDragStarted = false;
    }

    public void UpdatePosition()
    {
        if (restrictWithinPanel) RestrictWithinBounds(true);
        UpdateScrollbars();
    }

    public void UpdateScrollbars() { UpdateScrollbars(true); }

    /// Sets the scroll bars' values from where the window stands over the content.
    public virtual void UpdateScrollbars(bool recalculateBounds)
    {
        if (horizontalScrollBar == null && verticalScrollBar == null) return;
        // recalculateBounds is ignored and the bounds are measured again on every call, whereas
        // NGUI reuses its cached bounds when the argument is false.
        Bounds b = bounds;
        Vector4 clip = panel.finalClipRegion;
        if (horizontalScrollBar != null)
        {
            float range = b.size.x - clip.z;
            float v = range > 0f ? (clip.x - clip.z * 0.5f - b.min.x) / range : 0f;
            horizontalScrollBar.Set(Mathf.Clamp01(v), false);
        }
        if (verticalScrollBar != null)
        {
            float range = b.size.y - clip.w;
            float v = range > 0f ? (b.max.y - (clip.y + clip.w * 0.5f)) / range : 0f;
            verticalScrollBar.Set(Mathf.Clamp01(v), false);
        }
    }

    /// Shows the part of the content at (x, y): 0,0 its top-left, 1,1 its bottom-right.
    public virtual void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        DisableSpring();
        Bounds b = bounds;
        if (b.min.x == b.max.x || b.min.y == b.max.y) return;
        Vector4 clip = panel.finalClipRegion;
        float hx = clip.z * 0.5f, hy = clip.w * 0.5f;
        if (panel.clipping == UIDrawCall.Clipping.SoftClip) { hx -= panel.clipSoftness.x; hy -= panel.clipSoftness.y; }
        float cx = Mathf.Lerp(b.min.x + hx, b.max.x - hx, x);
        float cy = Mathf.Lerp(b.max.y - hy, b.min.y + hy, y);
        Vector3 rel = Vector3.zero;
        if (canMoveHorizontally) rel.x = clip.x - cx;
        if (canMoveVertically) rel.y = clip.y - cy;
        MoveRelative(rel);
        if (updateScrollbars) UpdateScrollbars();
    }

    /// Back to the start of the content, as contentPivot says.
    public void ResetPosition()
    {
        currentMomentum = Vector3.zero;
        Vector2 pv = NGUIMath.GetPivotOffset(contentPivot);
        SetDragAmount(pv.x, 1f - pv.y, false);
        UpdateScrollbars();
    }

    public virtual void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        Vector2 co = panel.clipOffset;
        co.x -= relative.x;
        co.y -= relative.y;
        panel.clipOffset = co;
        UpdateScrollbars();
    }

    public void Press(bool pressed)
    {
        if (!enabled || !gameObject.activeInHierarchy || !shouldMove) return;
        mPressed = pressed;
        if (pressed)
        {
            currentMomentum = Vector3.zero;
            DisableSpring();
            mDragStarted = false;
        }
        else
        {
            if (restrictWithinPanel && panel.clipping != UIDrawCall.Clipping.None)
                RestrictWithinBounds(dragEffect == DragEffect.None, canMoveHorizontally, canMoveVertically);
            if (mDragStarted && onDragFinished != null) onDragFinished();
            mDragStarted = false;
        }
    }

    /// Drags the content by delta (panel units) on the axes it may move along.
    public void Drag(Vector2 delta)
    {
        if (!enabled || !gameObject.activeInHierarchy || !shouldMove) return;
        if (!mDragStarted)
        {
            mDragStarted = true;
            if (onDragStarted != null) onDragStarted();
        }
        Vector3 offset = new Vector3(delta.x, delta.y, 0f);
        if (movement == Movement.Horizontal) offset.y = 0f;
        else if (movement == Movement.Vertical) offset.x = 0f;
        else if (movement == Movement.Custom) { offset.x *= customMovement.x; offset.y *= customMovement.y; }
        MoveRelative(offset);
        // The momentum is only recorded; nothing in this stub moves the content by it later, while
        // NGUI keeps moving and damping it in LateUpdate after release.
        currentMomentum = offset;
    }

    public void Scroll(float delta)
    {
        if (!enabled || !gameObject.activeInHierarchy || scrollWheelFactor == 0f) return;
        DisableSpring();
        // The content moves at once by delta times scrollWheelFactor times 100 units; NGUI adds
        // the wheel delta to a scroll amount that is eased in as momentum over later frames.
        float d = delta * scrollWheelFactor * 100f;
        Vector3 offset = canMoveVertically ? new Vector3(0f, -d, 0f) : new Vector3(d, 0f, 0f);
        MoveRelative(offset);
        if (restrictWithinPanel) RestrictWithinBounds(true);
    }
}
