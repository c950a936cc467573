// Stand-in for NGUI's UIPanel (not the real plug-in)
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : UIRect
{
    public delegate void OnClippingMoved(UIPanel panel);

    public static List<UIPanel> list = new List<UIPanel>();

    public OnClippingMoved onClipMove;
    public List<UIDrawCall> drawCalls = new List<UIDrawCall>();

    [SerializeField] float mAlpha = 1f;
    [SerializeField] int mDepth = 0;
    [SerializeField] int mSortingOrder = 0;
    [SerializeField] string mSortingLayerName;
    [SerializeField] UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
    [SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
    [SerializeField] Vector2 mClipSoftness = new Vector2(4f, 4f);
    [SerializeField] Vector2 mClipOffset = Vector2.zero;

    public override float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }

    public float finalAlpha
    {
        get
        {
            Transform p = cachedTransform.parent;
            UIPanel parent = p != null ? NGUITools.FindInParents<UIPanel>(p.gameObject) : null;
            return parent != null ? parent.finalAlpha * mAlpha : mAlpha;
        }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; list.Sort((a, b) => a.mDepth.CompareTo(b.mDepth)); }
    }

    public int sortingOrder
    {
        get { return mSortingOrder; }
        set { mSortingOrder = value; foreach (UIDrawCall dc in drawCalls) dc.sortingOrder = value; }
    }

    public string sortingLayerName
    {
        get { return mSortingLayerName; }
        set { mSortingLayerName = value; foreach (UIDrawCall dc in drawCalls) dc.sortingLayerName = value; }
    }

    public UIDrawCall.Clipping clipping
    {
        get { return mClipping; }
        set { mClipping = value; }
    }

    public Vector4 baseClipRegion
    {
        get { return mClipRange; }
        set { mClipRange = value; }
    }

    public Vector2 clipOffset
    {
        get { return mClipOffset; }
        set
        {
            if (mClipOffset == value) return;
            mClipOffset = value;
            if (onClipMove != null) onClipMove(this);
        }
    }

    public Vector2 clipSoftness
    {
        get { return mClipSoftness; }
        set { mClipSoftness = value; }
    }

    /// Clip region with the offset applied: x, y centre, z width, w height.
    public Vector4 finalClipRegion
    {
        get
        {
            if (mClipping == UIDrawCall.Clipping.None)
            {
                Vector2 size = GetViewSize();
                return new Vector4(0f, 0f, size.x, size.y);
            }
            return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, mClipRange.z, mClipRange.w);
        }
    }

    public float width { get { return GetViewSize().x; } }
    public float height { get { return GetViewSize().y; } }

    public Vector3[] localCorners
    {
        get
        {
            Vector4 cr = finalClipRegion;
            float x0 = cr.x - 0.5f * cr.z, y0 = cr.y - 0.5f * cr.w;
            float x1 = x0 + cr.z, y1 = y0 + cr.w;
            return new Vector3[] { new Vector3(x0, y0), new Vector3(x0, y1), new Vector3(x1, y1), new Vector3(x1, y0) };
        }
    }

    public Vector3[] worldCorners
    {
        get
        {
            Vector3[] c = localCorners;
            Transform t = cachedTransform;
            for (int i = 0; i < 4; ++i) c[i] = t.TransformPoint(c[i]);
            return c;
        }
    }

    public Vector2 GetViewSize()
    {
        if (mClipping != UIDrawCall.Clipping.None)
            return new Vector2(mClipRange.z - mClipSoftness.x * 2f, mClipRange.w - mClipSoftness.y * 2f);
        UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
        Vector2 screen = NGUITools.screenSize;
        if (root != null && screen.y > 0f)
        {
            float scale = root.activeHeight / screen.y;
            return new Vector2(screen.x * scale, screen.y * scale);
        }
        return screen;
    }

    /// Offset that would bring the rectangle min..max (panel-local) within the visible region.
    public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
    {
        Vector4 cr = finalClipRegion;
        float hx = cr.z * 0.5f, hy = cr.w * 0.5f;
        if (mClipping == UIDrawCall.Clipping.SoftClip) { hx -= mClipSoftness.x; hy -= mClipSoftness.y; }
        Vector2 areaMin = new Vector2(cr.x - hx, cr.y - hy);
        Vector2 areaMax = new Vector2(cr.x + hx, cr.y + hy);
        return NGUIMath.ConstrainRect(min, max, areaMin, areaMax);
    }

    public void SetRect(float x, float y, float width, float height)
    {
        mClipRange = new Vector4(x, y, width, height);
    }

    /// Whether a world position lies within the clip region.
    public bool IsVisible(Vector3 worldPos)
    {
        // A panel whose alpha is zero still counts as visible in this stub, which checks only
        // position; NGUI's IsVisible returns false once the panel's alpha falls below 0.001.
        if (mClipping == UIDrawCall.Clipping.None) return true;
        Vector3 p = cachedTransform.InverseTransformPoint(worldPos);
        Vector4 cr = finalClipRegion;
        return Mathf.Abs(p.x - cr.x) <= cr.z * 0.5f && Mathf.Abs(p.y - cr.y) <= cr.w * 0.5f;
    }

    protected virtual void OnEnable()
    {
        if (!list.Contains(this)) list.Add(this);
        list.Sort((a, b) => a.mDepth.CompareTo(b.mDepth));
    }

    protected virtual void OnDisable()
    {
        list.Remove(this);
    }
}
