/*
 * Plays a ladder round banner: InitEffect binds the label and background with their alpha and
 * scale tweens and sets the round sprite, and ResetEffectState rewinds and re-enables those tweens
 * so the animation plays again.
 */
using System.Collections.Generic;
using UnityEngine;

public class LadderRoundEffect : ComponentBase
{

    UISprite m_RoundIcon;
    TweenAlpha m_labelTweenAlpha;
    TweenScale m_labelTweenScale;
    TweenAlpha m_bgTweenAlpha;
    TweenScale m_bgTweenScale;
    Transform m_label;
    Transform m_bg;
    /// <summary>
    /// Indexed by round number, so 1 to 3 map to "round1" to "round3".
    /// </summary>
    string[] m_RoundArr = new string[] { "", "round1", "round2", "round3" };

    void InitInspector()
    {
        AttributeList AttrList = GetAttrList();
        List<GameObject> GoList = AttrList.m_lstGameObj;
        m_label = GoList[0].transform;
        m_RoundIcon = m_label.GetComponent<UISprite>();
        m_labelTweenAlpha = m_label.GetComponent<TweenAlpha>();
        m_labelTweenScale = m_label.GetComponent<TweenScale>();
        m_bg = GoList[1].transform;
        m_bgTweenAlpha = m_bg.GetComponent<TweenAlpha>();
        m_bgTweenScale = m_bg.GetComponent<TweenScale>();
    }

    /// <summary>
    /// Rebinds the widgets on every call, so it must run before ResetEffectState, whose tween
    /// fields are set only here.
    /// </summary>
    public void InitEffect(int nIndex)
    {
        InitInspector();
        m_RoundIcon.spriteName = m_RoundArr[nIndex];
    }

    public void ResetEffectState()
    {
        ResetTargetState(m_labelTweenAlpha, m_labelTweenScale);
        ResetTargetState(m_bgTweenAlpha, m_bgTweenScale);
    }

    /// <summary>
    /// Tweens missing from a widget are null and simply skipped; rewinding before enabling makes
    /// the animation start from its first frame.
    /// </summary>
    void ResetTargetState(TweenAlpha tweenAlpha, TweenScale tweenScale)
    {
        if (tweenAlpha != null)
        {
            tweenAlpha.ResetToBeginning();
            tweenAlpha.enabled = true;
        }
        if (tweenScale != null)
        {
            tweenScale.ResetToBeginning();
            tweenScale.enabled = true;
        }
    }
}
