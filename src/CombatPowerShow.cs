/*
 * Counts a combat power label up: ShowCombatPowerAnimation shows the object and starts a coroutine
 * that steps the label from nFrom to nTo over AnimTime seconds. A new call removes the running
 * count first, so only one writes the label.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// The combat power figure of the new-function and new-model screens: the number counts up
/// from one value to another over AnimTime seconds.
/// </summary>
public class CombatPowerShow : ComponentBase
{
    public float AnimTime = 1.0f;

    private UILabel m_Label;
    private IEnumerator m_Anim;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Label = attrList != null && attrList.m_lstLabel.Count > 0
            ? attrList.m_lstLabel[0]
            : gameObject.GetComponentInChildren<UILabel>(true);
    }

    public void ShowCombatPowerAnimation(long nFrom, long nTo)
    {
        gameObject.SetActive(true);
        if (m_Anim != null)
        {
            RemoveCoroutine(m_Anim);
        }
        m_Anim = CountUp(nFrom, nTo);
        AddAndProcessCoroutine(m_Anim);
    }

    private IEnumerator CountUp(long nFrom, long nTo)
    {
        float t = 0f;
        while (t < AnimTime)
        {
            // With 100 to 200 and AnimTime 1, t = 0.5 shows 150; the long cast drops the fraction.
            SetValue(nFrom + (long)((nTo - nFrom) * (t / AnimTime)));
            yield return null;
            t += Time.deltaTime;
        }
        // The loop stops before t reaches AnimTime, so this writes the exact end value.
        SetValue(nTo);
        m_Anim = null;
    }

    private void SetValue(long value)
    {
        if (m_Label != null)
        {
            m_Label.text = value.ToString();
        }
    }
}
