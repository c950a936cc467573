/*
 * Shows one attribute row with a name, a current value and an optional next value, plus an arrow
 * and a level effect. Init binds the row's objects once, hides the row when the current value is
 * "-1", fills the labels, and, unless isInit is true, plays a gain or loss effect under the effect
 * parent.
 */
using UnityEngine;
using UnityEngine.UI;

public class WingPropertyLine : ComponentBase
{
    AttributeList list = null;

    UILabel m_nameLabel;

    UILabel m_curValueLabel;

    UILabel m_nextValueLabel;

    GameObject m_arrow;

    GameObject m_LevelEffectParent;

    TweenPosition m_TweenPos;

    /// <summary>
    /// Runs its body only while list is null. The labels come from m_lstLabel slots 0 to 2, and the
    /// arrow and effect parent come from m_lstGameObj slots 1 and 2.
    /// </summary>
    private void InitAttr()
    {
        if (list == null)
        {
            list = GetAttrList();

            m_nameLabel = list.m_lstLabel[0];
            m_curValueLabel = list.m_lstLabel[1];
            m_nextValueLabel = list.m_lstLabel[2];

            m_arrow = list.m_lstGameObj[1];
            m_LevelEffectParent = list.m_lstGameObj[2];
            m_LevelEffectParent.SetActive(false);
            m_TweenPos = NGUITools.GetAndAddComponent<TweenPosition>(m_arrow);
        }
    }

    public void Init(string sName, string sCurValue, string sNextValue, bool isInit,bool isJiban = false,bool isLose = false)
    {

        InitAttr();

        // A current value of "-1" hides the whole row and stops here. A value that is not an
        // integer leaves the row's active state as it was.
        int tempLevel = -1;

        if (int.TryParse(sCurValue,out tempLevel))
        {
            if (tempLevel == -1)
            {
                gameObject.SetActive(false);
                return;
            }
            else
            {
                gameObject.SetActive(true);
            }
        }

        m_nameLabel.text = sName;

        UITool.AdjustLabelXSpace(m_nameLabel, "：");

        m_curValueLabel.text = sCurValue;
        m_nextValueLabel.text = sNextValue;

        // An empty or null next value hides the arrow, and the effect parent below is reactivated
        // only when a next value exists.
        m_arrow.SetActive(!string.IsNullOrEmpty(sNextValue));

        m_LevelEffectParent.SetActive(false);
        m_TweenPos.PlayForward();
        m_TweenPos.ResetToBeginning();
        
        if (!isInit)
        {
            InitEffect(isLose);
            m_LevelEffectParent.SetActive(!string.IsNullOrEmpty(sNextValue));
        }
        
    }

    private void InitEffect(bool isLose)
    {
        EffectManager.Instance.RemoveByGroupName("WPLineEffect");
        if (isLose)
            EffectManager.Instance.CreateEffect(@"WSUIeffect/WS_UI_SXjiangdi_01", m_LevelEffectParent, 0, "WPLineEffect", 2000, null, false);
        else             
            EffectManager.Instance.CreateEffect(@"WSUIeffect/WS_UI_shuxingtisheng_01", m_LevelEffectParent, 0, "WPLineEffect", 2000, null, false);
    }
}
