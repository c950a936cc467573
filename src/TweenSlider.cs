using UnityEngine;

/// <summary>
/// Moves its slider's value from `from` to `to` over the tween.
/// </summary>
public class TweenSlider : UITweener
{
    public float from = 0f;
    public float to = 1f;

    private UISlider mSlider;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        if (mSlider == null)
        {
            mSlider = GetComponent<UISlider>();
        }
        if (mSlider != null)
        {
            mSlider.value = Mathf.Lerp(from, to, factor);
        }
    }
}
