// Stand-in for NGUI's UIToggle (not the real plug-in)
using System.Collections.Generic;
using UnityEngine;

/// A check box or radio button: clicking flips it; within a group (group != 0) only one stays on.
public class UIToggle : UIWidgetContainer
{
    public static List<UIToggle> list = new List<UIToggle>();
    public static UIToggle current;

    public int group = 0;
    public UIWidget activeSprite;
    public bool startsActive = false;
    public bool instantTween = false;
    public bool optionCanBeNone = false;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    bool mIsActive = true;
    bool mStarted = false;

    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set
        {
            if (!mStarted) startsActive = value;
            else if (group == 0 || value || optionCanBeNone || !mStarted) Set(value);
        }
    }

    public override string ScreenText => value.ToString();

    void OnEnable()
    {
        if (!list.Contains(this)) list.Add(this);
    }

    void OnDisable()
    {
        list.Remove(this);
    }

    void Start()
    {
        if (mStarted) return;
        mIsActive = !startsActive;
        mStarted = true;
        bool instant = instantTween;
        instantTween = true;
        Set(startsActive);
        instantTween = instant;
    }

    void OnClick()
    {
        if (enabled) value = !value;
    }

    public void Set(bool state, bool notify = true)
    {
        if (!mStarted)
        {
            mIsActive = state;
            startsActive = state;
            if (activeSprite != null) activeSprite.alpha = state ? 1f : 0f;
            return;
        }
        if (mIsActive == state) return;
        if (group != 0 && state)
        {
            for (int i = 0; i < list.Count; )
            {
                UIToggle cb = list[i];
                if (cb != this && cb != null && cb.group == group) cb.Set(false);
                if (list.Count != 0 && i < list.Count && list[i] != cb) continue;
                ++i;
            }
        }
        mIsActive = state;
        // The alpha switches at once whatever instantTween says, where real NGUI fades the sprite
        // with a TweenAlpha unless instantTween is set or the toggle is inactive.
        if (activeSprite != null) activeSprite.alpha = state ? 1f : 0f;
        if (notify && current == null)
        {
            UIToggle tog = current;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = tog; }
        }
    }
}
