/*
 * Passes a status text and a progress value to the label and ClipSlider it holds.
 */
using UnityEngine;

public class UpdateLoadingBar : ComponentBase {
    public UILabel LabelState;
    public ClipSlider SliderLoading;

    public void SetStateString(string strState) {
        LabelState.text = strState;
    }

    public void SetLoadingPrecent(float percent) {
        SliderLoading.SetNextProgress(percent);
    }
}
