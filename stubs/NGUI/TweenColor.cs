// Stand-in for NGUI's TweenColor (not the real plug-in)
using UnityEngine;

/// Tints its widget from `from` to `to`.
public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;
    Color mColor = Color.white;

    public Color value
    {
        // Only a UIWidget is tinted; without one, the colour is just kept in mColor, whereas NGUI
        // also tints materials, lights and sprite renderers.
        get { UIWidget w = NGUITools.Existing<UIWidget>(gameObject); return w != null ? w.color : mColor; }
        set { UIWidget w = NGUITools.Existing<UIWidget>(gameObject); if (w != null) w.color = value; mColor = value; }
    }

    protected override void Awake()
    {
        if (from == to) from = to = value;
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Color.Lerp(from, to, factor);
    }

    public static TweenColor Begin(GameObject go, float duration, Color color)
    {
        TweenColor comp = UITweener.Begin<TweenColor>(go, duration);
        comp.from = comp.value;
        comp.to = color;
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
