/*
 * Shows two SMDBenYuanItemUnit entries side by side. InitCompare plays a pop-in scale tween on the
 * anchor widget, then fills the left and right TipBenYuanEquip panels. The right panel also
 * receives the button flag and a true third argument.
 */
using UnityEngine;
using Shark;
/// <summary>
/// <para>文件名：属性对比MTip</para>
/// <para>日  期：2021-6-13</para>
/// <para>功  能：属性对比</para>
/// </summary>
public class TipBenYuanEquipCompare : ComponentBase
{
    #region 属性
    public TipBenYuanEquip m_MyEquip_Left;
    public TipBenYuanEquip m_MyEquip_Right;
    public UIWidget m_AnchorWidget;
    #endregion

    #region UI方法

    /// <summary>
    /// 缩放特效
    /// </summary>
    private void ScaleEffect()
    {
        // Reuses the anchor's TweenScale or adds one, then plays it once from zero to full scale
        // over 0.25 s along a fixed curve, ignoring time scale. Without an anchor, nothing
        // animates.
        if (m_AnchorWidget != null)
        {
            TweenScale lTweenScale = m_AnchorWidget.gameObject.GetComponent<TweenScale>() != null
                ? m_AnchorWidget.gameObject.GetComponent<TweenScale>() : m_AnchorWidget.gameObject.AddComponent<TweenScale>();

            lTweenScale.from = Vector3.zero;
            lTweenScale.to = new Vector3(1.0f, 1.0f, 1.0f);
            lTweenScale.style = UITweener.Style.Once;
            lTweenScale.duration = 0.25f;
            lTweenScale.delay = 0.0f;
            lTweenScale.ignoreTimeScale = true;
            lTweenScale.animationCurve = new AnimationCurve(new Keyframe(0, 0.001708984f, 2.513753f, 2.513753f), new Keyframe(0.25f, 0.65f, 2.32096f, 1.031073f), new Keyframe(1, 1, 0.09053117f, 0.09053117f));
        }
    }
    public void InitCompare(SMDBenYuanItemUnit vLeft, SMDBenYuanItemUnit vRight, bool bIsShowBtn = true)
    {
        ScaleEffect();
        m_MyEquip_Left.Init_Compare(vLeft);
        m_MyEquip_Right.Init_Compare(vRight, bIsShowBtn, true);
    }

    /// <summary>
    /// 关闭
    /// </summary>
    public void CloseUIBtnOnClick()
    {
        UIManager.CloseUI(UIInfo.TipEquip);
    }
    #endregion
}
