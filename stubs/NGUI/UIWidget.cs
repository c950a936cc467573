// Stand-in for NGUI's UIWidget (not the real plug-in)
using UnityEngine;

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
    public enum AspectRatioSource { Free, BasedOnWidth, BasedOnHeight }

    public delegate void OnDimensionsChanged();
    public OnDimensionsChanged onChange;

    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected Pivot mPivot = Pivot.Center;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected int mDepth = 0;
    protected Material mMat;

    public AspectRatioSource keepAspectRatio = AspectRatioSource.Free;
    public float aspectRatio = 1f;
    public bool autoResizeBoxCollider = false;
    [System.NonSerialized] public UIDrawCall drawCall;

    public Color color
    {
        get { return mColor; }
        set { mColor = value; }
    }

    public override float alpha
    {
        get { return mColor.a; }
        set { mColor.a = value; }
    }

    /// The widget's alpha times every panel's alpha above it.
    public float finalAlpha
    {
        get
        {
            // Only the nearest UIPanel's finalAlpha is multiplied in, where real NGUI multiplies
            // along the parent chain, so a parent widget's alpha also counts.
            float a = mColor.a;
            UIPanel p = panel;
            if (p != null) a *= p.finalAlpha;
            return a;
        }
    }

    public Pivot pivot
    {
        get { return mPivot; }
        // Only stores the pivot, where real NGUI also moves the transform so the widget's corners
        // stay where they were.
        set { mPivot = value; }
    }

    public Vector2 pivotOffset { get { return NGUIMath.GetPivotOffset(mPivot); } }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    public int width
    {
        get { return mWidth; }
        set
        {
            int w = Mathf.Max(value, minWidth);
            if (mWidth == w) return;
            mWidth = w;
            if (keepAspectRatio == AspectRatioSource.BasedOnWidth) mHeight = Mathf.RoundToInt(mWidth / aspectRatio);
            Changed();
        }
    }

    public int height
    {
        get { return mHeight; }
        set
        {
            int h = Mathf.Max(value, minHeight);
            if (mHeight == h) return;
            mHeight = h;
            if (keepAspectRatio == AspectRatioSource.BasedOnHeight) mWidth = Mathf.RoundToInt(mHeight * aspectRatio);
            Changed();
        }
    }

    public virtual int minWidth { get { return 2; } }
    public virtual int minHeight { get { return 2; } }

    public Vector2 localSize
    {
        get { return new Vector2(mWidth, mHeight); }
    }

    public virtual Vector3[] localCorners
    {
        get
        {
            Vector2 offset = pivotOffset;
            float x0 = -offset.x * mWidth;
            float y0 = -offset.y * mHeight;
            float x1 = x0 + mWidth;
            float y1 = y0 + mHeight;
            return new Vector3[] { new Vector3(x0, y0, 0f), new Vector3(x0, y1, 0f), new Vector3(x1, y1, 0f), new Vector3(x1, y0, 0f) };
        }
    }

    public virtual Vector3[] worldCorners
    {
        get
        {
            Vector3[] c = localCorners;
            Transform t = cachedTransform;
            for (int i = 0; i < 4; ++i) c[i] = t.TransformPoint(c[i]);
            return c;
        }
    }

    public virtual Material material
    {
        get { return mMat; }
        set { mMat = value; }
    }

    public virtual Texture mainTexture
    {
        get { return mMat != null ? mMat.mainTexture : null; }
        // The value is ignored here, where real NGUI's UIWidget throws NotImplementedException for
        // a widget type with no texture setter of its own.
        set { }
    }

    public UIPanel panel { get { return NGUITools.FindInParents<UIPanel>(gameObject); } }

    public bool isVisible { get { return enabled && gameObject.activeInHierarchy && finalAlpha > 0.001f; } }

    public void SetDimensions(int w, int h)
    {
        mWidth = Mathf.Max(w, minWidth);
        mHeight = Mathf.Max(h, minHeight);
        Changed();
    }

    void Changed()
    {
        if (autoResizeBoxCollider) ResizeCollider();
        if (onChange != null) onChange();
    }

    /// Sizes a box collider on this object to the widget's rectangle.
    public void ResizeCollider()
    {
        BoxCollider box = NGUITools.Existing<BoxCollider>(gameObject);
        if (box == null) return;
        Vector2 offset = pivotOffset;
        box.center = new Vector3((0.5f - offset.x) * mWidth, (0.5f - offset.y) * mHeight, box.center.z);
        box.size = new Vector3(mWidth, mHeight, box.size.z);
    }

    public virtual void MakePixelPerfect()
    {
        Vector3 pos = cachedTransform.localPosition;
        pos.x = Mathf.Round(pos.x);
        pos.y = Mathf.Round(pos.y);
        pos.z = Mathf.Round(pos.z);
        cachedTransform.localPosition = pos;
    }
}
