// Stand-in for NGUI's UIProgressBar (not the real plug-in)
using System.Collections.Generic;
using UnityEngine;

/// A value from 0 to 1 (in numberOfSteps steps if set) shown by the foreground widget's fill.
public class UIProgressBar : UIWidgetContainer
{
    public enum FillDirection { LeftToRight, RightToLeft, BottomToTop, TopToBottom }

    public delegate void OnDragFinished();

    public static UIProgressBar current;

    public OnDragFinished onDragFinished;
    public Transform thumb;
    public int numberOfSteps = 0;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] protected UIWidget mBG;
    [SerializeField] protected UIWidget mFG;
    [SerializeField] protected float mValue = 1f;
    [SerializeField] protected FillDirection mFill = FillDirection.LeftToRight;
    int mFullWidth = -1;
    int mFullHeight = -1;

    public UIWidget foregroundWidget
    {
        get { return mFG; }
        set { mFG = value; mFullWidth = -1; mFullHeight = -1; ForceUpdate(); }
    }

    public FillDirection fillDirection
    {
        get { return mFill; }
        set { mFill = value; ForceUpdate(); }
    }

    public float value
    {
        get
        {
            if (numberOfSteps > 1) return Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1);
            return mValue;
        }
        set { Set(value); }
    }

    public float alpha
    {
        get
        {
            if (mFG != null) return mFG.alpha;
            if (mBG != null) return mBG.alpha;
            return 1f;
        }
        set
        {
            if (mFG != null) mFG.alpha = value;
            if (mBG != null) mBG.alpha = value;
            if (thumb != null)
            {
                UIWidget w = NGUITools.Existing<UIWidget>(thumb.gameObject);
                if (w != null) w.alpha = value;
            }
        }
    }

    public void Set(float val, bool notify = true)
    {
        val = Mathf.Clamp01(val);
        if (mValue == val) return;
        float before = value;
        mValue = val;
        if (before == value) return;
        ForceUpdate();
        if (notify && current == null && EventDelegate.IsValid(onChange))
        {
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = null; }
        }
    }

    /// Shows the value: a filled sprite's fillAmount, or else the foreground's size; moves the thumb.
    public virtual void ForceUpdate()
    {
        if (mFG == null) return;
        float v = value;
        bool horizontal = mFill == FillDirection.LeftToRight || mFill == FillDirection.RightToLeft;
        UIBasicSprite sprite = mFG as UIBasicSprite;
        if (sprite != null && sprite.type == UIBasicSprite.Type.Filled)
        {
            sprite.fillAmount = v;
        }
        else
        {
            // Other foregrounds are resized to mFullWidth or mFullHeight times the value, measured
            // on first use; NGUI keeps the widget's size and crops it with drawRegion instead. A
            // filled sprite gets only fillAmount here, with its fill direction and invert left as
            // they were, so RightToLeft or TopToBottom shrink toward the same end as their
            // opposites.
            if (mFullWidth < 0) { mFullWidth = mFG.width; mFullHeight = mFG.height; }
            if (horizontal) mFG.width = Mathf.RoundToInt(mFullWidth * v);
            else mFG.height = Mathf.RoundToInt(mFullHeight * v);
        }
        if (thumb != null)
        {
            Vector3[] c = (mBG != null ? mBG : mFG).localCorners;
            Vector3 p = thumb.localPosition;
            Transform rel = (mBG != null ? mBG : mFG).cachedTransform;
            Vector3 offset = rel.localPosition;
            if (horizontal)
            {
                float t = mFill == FillDirection.LeftToRight ? v : 1f - v;
                p.x = offset.x + Mathf.Lerp(c[0].x, c[2].x, t);
            }
            else
            {
                float t = mFill == FillDirection.BottomToTop ? v : 1f - v;
                p.y = offset.y + Mathf.Lerp(c[0].y, c[2].y, t);
            }
            thumb.localPosition = p;
        }
    }

    protected virtual void Start()
    {
        ForceUpdate();
    }
}
