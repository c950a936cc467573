// Stand-in for NGUI's TweenWidth (not the real plug-in)
using UnityEngine;

/// Changes its widget's width from `from` to `to`.
public class TweenWidth : UITweener
{
    public int from = 100;
    public int to = 100;
    public bool updateTable = false;
    public UIWidget target;
    int mWidth = 100;
    UIWidget cachedTarget { get { if (target == null) target = NGUITools.Existing<UIWidget>(gameObject); return target; } }

    public int value
    {
        get { UIWidget w = cachedTarget; return w != null ? w.width : mWidth; }
        set { UIWidget w = cachedTarget; if (w != null) w.width = value; mWidth = value; }
    }

    protected override void Awake()
    {
        if (from == to) from = to = value;
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        // updateTable is ignored here, whereas NGUI's TweenWidth repositions the parent table when
        // it is set.
        value = Mathf.RoundToInt(from * (1f - factor) + to * factor);
    }

    public static TweenWidth Begin(GameObject go, float duration, int width)
    {
        TweenWidth comp = UITweener.Begin<TweenWidth>(go, duration);
        comp.from = comp.value;
        comp.to = width;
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
