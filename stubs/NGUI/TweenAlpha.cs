// Stand-in for NGUI's TweenAlpha (not the real plug-in)
using UnityEngine;

/// Fades the widget or panel on its object (or the first one under it) from `from` to `to`.
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    UIRect mRect;
    float mAlpha = 1f;

    UIRect cachedRect
    {
        get
        {
            if (mRect == null)
            {
                mRect = NGUITools.Existing<UIRect>(gameObject);
                if (mRect == null) mRect = GetComponentInChildren<UIRect>();
            }
            return mRect;
        }
    }

    public float value
    {
        get { UIRect r = cachedRect; return r != null ? r.alpha : mAlpha; }
        set { UIRect r = cachedRect; if (r != null) r.alpha = value; mAlpha = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Mathf.Lerp(from, to, factor);
    }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = UITweener.Begin<TweenAlpha>(go, duration);
        comp.from = comp.value;
        comp.to = alpha;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }

    public override void SetStartToCurrentValue() { from = value; }
    public override void SetEndToCurrentValue() { to = value; }
}
