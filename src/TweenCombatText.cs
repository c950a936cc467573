using UnityEngine;

/// <summary>
/// Counts the combat power shown by its label from `from` to `to` over the tween.
/// </summary>
public class TweenCombatText : UITweener
{
    public long from = 0;
    public long to = 0;

    private UILabel mLabel;

    private UILabel cachedLabel
    {
        get
        {
            if (mLabel == null)
            {
                mLabel = GetComponent<UILabel>();
            }
            return mLabel;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        UILabel label = cachedLabel;
        if (label != null)
        {
            long value = isFinished ? to : (long)Mathf.Round(from + (to - from) * factor);
            label.text = value.ToString();
        }
    }
}
