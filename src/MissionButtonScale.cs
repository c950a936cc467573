/*
 * Scales a button between its resting, hover and pressed sizes with TweenScale, and shifts it down
 * while pressed. Start, run from Awake, captures the resting scale and local position. Each
 * handler first calls Start if it has not run yet.
 */
using UnityEngine;

/// <summary>
/// Simple example script of how a button can be scaled visibly when the mouse hovers over it or it gets pressed.
/// </summary>

public class MissionButtonScale : ComponentBase
{
    public Transform tweenTarget;
    public Vector3 hover = new Vector3(1f, 1f, 1f);
    public Vector3 pressed = new Vector3(0.9f, 0.9f, 0.9f);
    public float duration = 0f;
    public Vector3 localPos;
    bool mStarted = false;
    Vector3 mScale;
    public override void Awake()
    {
        Start();
        OnEnable();
    }
    void Start()
    {
        // The resting position and scale captured here are what releases and hover-outs return to.
        localPos = transform.localPosition;
        // Remember the initial values

        duration = 0f;

        if (!mStarted)
        {
            mStarted = true;
            if (tweenTarget == null) tweenTarget = transform;
            mScale = tweenTarget.localScale;
        }
    }

    public override void OnEnable()
    {
        if (mStarted) OnHover(UICamera.IsHighlighted(gameObject));
    }

    public override void OnDisable()
    {
        if (mStarted && tweenTarget != null)
        {
#pragma warning disable 618
            TweenScale ts = tweenTarget.GetComponent<TweenScale>();
#pragma warning restore 618

            if (ts != null)
            {
                // Disabling snaps the tween back to the resting scale, so a button hidden
                // mid-press reappears at its normal size.
                ts.value = mScale;
                ts.enabled = false;
            }
        }
    }

    void OnPress(bool isPressed)
    {
        // Check for re-enabling, as well as handling pressing
        if (gameObject.activeSelf)
        {
            if (!mStarted) Start();
            TweenScale.Begin(tweenTarget.gameObject, duration, isPressed ? Vector3.Scale(mScale, pressed) : (UICamera.IsHighlighted(gameObject) ? Vector3.Scale(mScale, hover) : mScale)).method = UITweener.Method.EaseInOut;
            if (isPressed)
            {
                // The press lowers the button by half of the scale drop applied to its height.
                // With the default hover 1, pressed 0.9 and a height of 80, difX is (1 - 0.9) * 80
                // / 2 = 4, so y becomes localPos.y - 4.
                float difX = (float)((hover.y - pressed.y) * gameObject.GetComponent<UIWidget>().height / 2);
                transform.localPosition = new Vector3(transform.localPosition.x, localPos.y - difX, transform.localPosition.z);
            }
            else
            {
                // Release restores y and z from localPos but sets x to 0, not the captured x.
                transform.localPosition = new Vector3(0, localPos.y, localPos.z);
            }

        }
    }

    void OnHover(bool isOver)
    {
        if (gameObject.activeSelf)
        {
            if (!mStarted) Start();
            TweenScale.Begin(tweenTarget.gameObject, duration, isOver ? Vector3.Scale(mScale, hover) : mScale).method = UITweener.Method.EaseInOut;
            if (isOver)
            {
                transform.localPosition = new Vector3(0, localPos.y, localPos.z);
            }
            else
            {
                // When hover ends, the pressed offset is applied again only while this transform's
                // scale is not exactly one.
                if (transform.localScale != Vector3.one)
                {
                    float difX = (float)((hover.y - pressed.y) * gameObject.GetComponent<UIWidget>().height / 2);
                    transform.localPosition = new Vector3(transform.localPosition.x, localPos.y - difX, transform.localPosition.z);
                }

            }
        }
    }

    void OnSelect(bool isSelected)
    {
        // Check for re-enabling, as well as hovering
        if (gameObject.activeSelf && (!isSelected || UICamera.currentScheme == UICamera.ControlScheme.Controller))
            OnHover(isSelected);
    }
}
