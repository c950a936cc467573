// Stand-in for NGUI's UIPlayTween (not the real plug-in)
using System.Collections.Generic;
using UnityEngine;

/// Plays the tweens of a group on a target (and its children if asked) and runs onFinished when
/// they have all finished.
public class UIPlayTween : MonoBehaviour
{
    public static UIPlayTween current;

    public GameObject tweenTarget;
    public int tweenGroup = 0;
    public bool includeChildren = false;
    public bool resetOnPlay = false;
    public bool resetIfDisabled = false;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    int mActive = 0;

    public void Play(bool forward)
    {
        mActive = 0;
        GameObject go = tweenTarget == null ? gameObject : tweenTarget;
        if (!go.activeSelf) go.SetActive(true);
        UITweener[] tweens = includeChildren ? go.GetComponentsInChildren<UITweener>() : go.GetComponents<UITweener>();
        foreach (UITweener tw in tweens)
        {
            if (tw.tweenGroup != tweenGroup) continue;
            ++mActive;
            if (resetOnPlay || (resetIfDisabled && !tw.enabled)) tw.ResetToBeginning();
            EventDelegate.Add(tw.onFinished, OnFinished, true);
            tw.Play(forward);
        }
        if (mActive == 0) OnFinished();
    }

    void OnFinished()
    {
        if (--mActive > 0 || current != null) return;
        mActive = 0;
        current = this;
        try { EventDelegate.Execute(onFinished); }
        finally { current = null; }
    }
}
