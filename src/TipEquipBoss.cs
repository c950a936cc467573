/*
 * InitCompare plays a 0.25 s pop-in scale tween on the anchor widget, reusing its TweenScale or
 * adding one, and the close handler shuts the CodexBossEquipSelfCompare window.
 */
using Games.Item;
using UnityEngine;
/// <summary>
/// <para>文件名：属性对比</para>
/// <para>日  期：2021-01-27</para>
/// <para>功  能：属性对比，对比boss装备</para>
/// </summary>
public class TipEquipBoss : ComponentBase
{
    #region 属性
    public UIWidget m_AnchorWidget;
    #endregion

    #region UI方法

    /// <summary>
    /// 缩放特效
    /// </summary>
    private void ScaleEffect()
    {
        if (m_AnchorWidget != null)
        {
            TweenScale lTweenScale = m_AnchorWidget.gameObject.GetComponent<TweenScale>() != null
                ? m_AnchorWidget.gameObject.GetComponent<TweenScale>() : m_AnchorWidget.gameObject.AddComponent<TweenScale>();

            lTweenScale.from = Vector3.zero;
            lTweenScale.to = new Vector3(1.0f, 1.0f, 1.0f);
            lTweenScale.style = UITweener.Style.Once;
            lTweenScale.duration = 0.25f;
            lTweenScale.delay = 0.0f;
            // Ignoring time scale keeps the pop-in running even while game time is paused or
            // slowed.
            lTweenScale.ignoreTimeScale = true;
            lTweenScale.animationCurve = new AnimationCurve(new Keyframe(0, 0.001708984f, 2.513753f, 2.513753f), new Keyframe(0.25f, 0.65f, 2.32096f, 1.031073f), new Keyframe(1, 1, 0.09053117f, 0.09053117f));
        }
    }
    public void InitCompare(CItem vMyEquip, CItem vBossEquip)
    {
        ScaleEffect();

    }

    /// <summary>
    /// 关闭
    /// </summary>
    public void CloseUIBtnOnClick()
    {
        UIManager.CloseUI(UIInfo.CodexBossEquipSelfCompare);
    }
    #endregion
}
