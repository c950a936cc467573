// Stand-in for NGUI's UIButtonColor (not the real plug-in)
using UnityEngine;

/// Tints the target widget by state (normal, hover, pressed, disabled).
public class UIButtonColor : MonoBehaviour
{
    public enum State { Normal, Hover, Pressed, Disabled }

    public GameObject tweenTarget;
    public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
    public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
    public Color disabledColor = Color.grey;
    public float duration = 0.2f;

    protected Color mStartingColor = Color.white;
    protected Color mDefaultColor = Color.white;
    protected bool mInitDone = false;
    protected UIWidget mWidget;
    protected State mState = State.Normal;

    public State state
    {
        get { return mState; }
        set { SetState(value, false); }
    }

    public Color defaultColor
    {
        get { if (!mInitDone) OnInit(); return mDefaultColor; }
        set
        {
            if (!mInitDone) OnInit();
            mDefaultColor = value;
            if (mState == State.Normal && mWidget != null) mWidget.color = value;
        }
    }

    public virtual bool isEnabled
    {
        get { return enabled; }
        set { enabled = value; }
    }

    protected virtual void OnInit()
    {
        mInitDone = true;
        if (tweenTarget == null) tweenTarget = gameObject;
        mWidget = FindWidget();
        if (mWidget != null)
        {
            mDefaultColor = mWidget.color;
            mStartingColor = mDefaultColor;
        }
    }

    /// The widget tinted: the target's, else this object's own (the target may be a blank stand-in).
    protected UIWidget FindWidget()
    {
        UIWidget w = NGUITools.Existing<UIWidget>(tweenTarget);
        if (w == null) w = NGUITools.Existing<UIWidget>(gameObject);
        return w;
    }

    protected virtual void Awake()
    {
        if (!mInitDone) OnInit();
    }

    protected virtual void OnEnable()
    {
        if (!mInitDone) OnInit();
        SetState(isEnabled ? State.Normal : State.Disabled, true);
    }

    protected virtual void OnPress(bool isPressed)
    {
        if (!isEnabled) return;
        SetState(isPressed ? State.Pressed : (UICamera.IsHighlighted(gameObject) ? State.Hover : State.Normal), false);
    }

    protected virtual void OnHover(bool isOver)
    {
        if (!isEnabled) return;
        SetState(isOver ? State.Hover : State.Normal, false);
    }

    public virtual void SetState(State state, bool instant)
    {
        if (!mInitDone) OnInit();
        mState = state;
        if (mWidget == null)
        {
            mWidget = FindWidget();
            if (mWidget == null) return;
            mDefaultColor = mStartingColor = mWidget.color;
        }
        // Sets the colour at once, so duration and instant make no difference here; NGUI's
        // UIButtonColor fades to the new colour with a TweenColor over duration unless instant is
        // true.
        switch (state)
        {
            case State.Hover: mWidget.color = hover; break;
            case State.Pressed: mWidget.color = pressed; break;
            case State.Disabled: mWidget.color = disabledColor; break;
            default: mWidget.color = mDefaultColor; break;
        }
    }
}
