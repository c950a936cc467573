// Stand-in for NGUI's UIScrollBar (not the real plug-in)
using UnityEngine;

/// A scroll bar: value is the scroll position, barSize the visible part.
public class UIScrollBar : UISlider
{
    [SerializeField] protected float mSize = 1f;

    public float barSize
    {
        get { return mSize; }
        set
        {
            float val = Mathf.Clamp01(value);
            if (mSize == val) return;
            mSize = val;
            ForceUpdate();
        }
    }
}
