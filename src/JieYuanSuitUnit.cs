/*
 * Draws one suit entry in the list: its name in the quality color, an owned/total count, and a
 * selected or unselected look. SetJieYuanSuitUnit must run before SetClickState, because
 * deselecting restores the quality color it stores.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.AI;
using Shark;

public class JieYuanSuitUnit : ComponentBase
{
    #region Prop
    private UILabel m_NameLabel;
    private UILabel m_SuitCountLabel;
    private GameObject m_UnActiveBg;
    private GameObject m_ActiveBg;
    #endregion Prop

    #region Field
    /// <summary>
    /// Quality color string from ColorManager.ItemQualityColor, indexed by the suit quality.
    /// </summary>
    private string mQualityStr;
    /// <summary>
    /// Starts false, and each SetClickState call flips it.
    /// </summary>
    private bool bSelectState;

    /// <summary>
    /// m_Color1 is the dark text color used while selected, and m_Color2 the light color used
    /// otherwise.
    /// </summary>
    private Color m_Color1 = new Color(45f / 255f, 48f / 255f, 60f / 255f);
    private Color m_Color2 = new Color(251f / 255f, 1f, 1f);

    private UILabel m_lbl;

    #endregion Field

    #region Method
    public override void Awake()
    {
        InitInspector();
    }
    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();

        List<GameObject> lstGameObj = attrList.m_lstGameObj;
        List<UILabel> lstLabel = attrList.m_lstLabel;

        m_NameLabel = lstLabel[0];
        m_SuitCountLabel = lstLabel[1];

        m_UnActiveBg = lstGameObj[0];
        m_ActiveBg = lstGameObj[1];

        // The third label only changes color with the selection state, and its text is never set.
        m_lbl = lstLabel[2];
    }

    public override void OnDestroy()
    {
        m_NameLabel = null;
        m_SuitCountLabel = null;
        m_UnActiveBg = null;
        m_ActiveBg = null;
    }

    public void SetJieYuanSuitUnit(string suitName, int equipCount, int suitCount, int quality)
    {
        m_NameLabel.text = suitName;
        mQualityStr = ColorManager.ItemQualityColor[quality];
        UIManager.SetLabelColor(m_NameLabel, mQualityStr);
        m_SuitCountLabel.color = m_Color2;
        m_SuitCountLabel.text = equipCount + "/" + suitCount;
    }

    /// <summary>
    /// When selected, all three labels turn dark and the active background shows. When unselected,
    /// the name gets its quality color back, the others turn light, and the inactive background
    /// shows.
    /// </summary>
    public void SetClickState()
    {
        bSelectState = !bSelectState;

        if (bSelectState)
        {
            m_NameLabel.color = m_Color1;
            m_SuitCountLabel.color = m_Color1;
            m_lbl.color = m_Color1;
        }
        else
        {
            UIManager.SetLabelColor(m_NameLabel, mQualityStr);
            m_SuitCountLabel.color = m_Color2;
            m_lbl.color = m_Color2;
        }

        m_ActiveBg.SetActive(bSelectState);
        m_UnActiveBg.SetActive(!bSelectState);
    }
    #endregion Method
}
