/*
 * Repeats onPress while a pointer is held: Update waits past m_firstPressTimeDelay for the first
 * invoke, then fires whenever more than m_frameInterval has elapsed. OnPointerUp and OnPointerExit
 * both end the hold and fire onRelease.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;


public class RepeatPressEventTrigger : ComponentBase
{
    public bool invokeOnce = false;
    private bool hadInvoke = false;
    private bool isPointerDown = false;

    public UnityEvent onPress = null;
    public UnityEvent onRelease = null;
    public float m_frameInterval;
    public float m_firstPressTimeDelay;
    private bool m_isFirstPress;
    private float recordTime;

    /// <summary>
    /// Assigns the fields in code, so these values replace any set on them before Awake runs.
    /// </summary>
    public override void Awake()
    {
        m_frameInterval = 0.01f;
        m_firstPressTimeDelay = 0.3f;
        onPress = new UnityEvent();
        onRelease = new UnityEvent();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void Update()
    {
        // hadInvoke is cleared only on up or exit, so invokeOnce allows at most one onPress per
        // hold.
        if (invokeOnce && hadInvoke) return;
        if (isPointerDown)
        {
            if (m_isFirstPress)
            {
                // With a 0.3 s delay and a press at t=1.0, the first onPress comes on the first
                // frame after t=1.3.
                if (Time.time - recordTime > m_firstPressTimeDelay)
                {
                    recordTime = Time.time;
                    onPress.Invoke();
                    hadInvoke = true;
                    m_isFirstPress = false;
                }

            }
            else
            {
                // Since this check only runs in Update, onPress fires at most once per frame.
                if (Time.time - recordTime > m_frameInterval)
                {
                    recordTime = Time.time;
                    onPress.Invoke();
                    hadInvoke = true;
                }

            }

        }

    }

    public void OnPointerDown()
    {
        isPointerDown = true;
        m_isFirstPress = true;
        recordTime = Time.time;
    }
    public void OnPointerUp()
    {
        isPointerDown = false;
        m_isFirstPress = false;
        hadInvoke = false;
        onRelease.Invoke();
    }

    /// <summary>
    /// Fires onRelease even when no press is active.
    /// </summary>
    public void OnPointerExit()
    {
        isPointerDown = false;
        m_isFirstPress = false;
        hadInvoke = false;
        onRelease.Invoke();
    }

}
