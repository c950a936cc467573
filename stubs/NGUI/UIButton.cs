// Stand-in for NGUI's UIButton (not the real plug-in)
using System.Collections.Generic;
using UnityEngine;

/// A button: runs its onClick list when clicked ("OnClick" message) while enabled, swaps its
/// sprite by state, and ignores a click that comes within ClickTime of the last button click.
public class UIButton : UIButtonColor
{
    public static UIButton current;
    public static float lastClickTime = -1000f;

    public float ClickTime = 0.3f;
    public string hoverSprite;
    public string pressedSprite;
    public string disabledSprite;
    public List<EventDelegate> onClick = new List<EventDelegate>();

    [System.NonSerialized] UISprite mSprite;
    [System.NonSerialized] string mNormalSprite;
    bool mIsEnabled = true;

    public override bool isEnabled
    {
        get
        {
            if (!enabled || !mIsEnabled) return false;
            Collider col = NGUITools.Existing<Collider>(gameObject);
            return col == null || col.enabled;
        }
        set
        {
            mIsEnabled = value;
            Collider col = NGUITools.Existing<Collider>(gameObject);
            if (col != null) col.enabled = value;
            SetState(value ? State.Normal : State.Disabled, false);
        }
    }

    public string normalSprite
    {
        get { if (!mInitDone) OnInit(); return mNormalSprite; }
        set
        {
            if (!mInitDone) OnInit();
            mNormalSprite = value;
            if (mSprite == null) mSprite = FindWidget() as UISprite;
            if (mSprite != null && mState == State.Normal) mSprite.spriteName = value;
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
        mSprite = mWidget as UISprite;
        if (mSprite != null && mNormalSprite == null) mNormalSprite = mSprite.spriteName;
    }

    protected virtual void OnClick()
    {
        if (current != null || !isEnabled) return;
        float now = Time.time;
        // This ClickTime gate, shared by all buttons through the static lastClickTime, is not part
        // of NGUI's UIButton, which runs onClick on every click while enabled.
        if (now - lastClickTime < ClickTime) return;
        lastClickTime = now;
        current = this;
        try { EventDelegate.Execute(onClick); }
        finally { current = null; }
    }

    public override void SetState(State state, bool immediate)
    {
        base.SetState(state, immediate);
        if (mSprite == null) mSprite = mWidget as UISprite;
        if (mSprite == null) return;
        switch (state)
        {
            case State.Normal: SetSprite(mNormalSprite); break;
            case State.Hover: SetSprite(string.IsNullOrEmpty(hoverSprite) ? mNormalSprite : hoverSprite); break;
            case State.Pressed: SetSprite(string.IsNullOrEmpty(pressedSprite) ? mNormalSprite : pressedSprite); break;
            case State.Disabled: SetSprite(string.IsNullOrEmpty(disabledSprite) ? mNormalSprite : disabledSprite); break;
        }
    }

    protected void SetSprite(string sp)
    {
        if (mSprite != null && !string.IsNullOrEmpty(sp) && mSprite.spriteName != sp) mSprite.spriteName = sp;
    }
}
