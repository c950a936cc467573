// Stand-in for NGUI's TweenPosition (not the real plug-in)
using UnityEngine;

/// Moves its object from `from` to `to` (local position, or world position if worldSpace).
public class TweenPosition : UITweener
{
    public Vector3 from = Vector3.zero;
    public Vector3 to = Vector3.zero;
    public bool worldSpace = false;

    public Vector3 value
    {
        get { return worldSpace ? transform.position : transform.localPosition; }
        // Writes the transform even for an anchored widget, whereas NGUI's TweenPosition moves an
        // anchored UIRect through its anchors.
        set { if (worldSpace) transform.position = value; else transform.localPosition = value; }
    }

    protected override void Awake()
    {
        if (from == to) from = to = value;
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = from * (1f - factor) + to * factor;
    }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = UITweener.Begin<TweenPosition>(go, duration);
        comp.from = comp.value;
        comp.to = pos;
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
