/*
 * A selectable list entry that shows one of two backgrounds and the same name on both. Awake binds
 * its objects from the attribute list, and Selected then swaps the backgrounds against each other.
 */
using UnityEngine;
using Shark;

public class MenPiaoSubTableItem : ComponentBase
{
    #region 成员变量
    public int ItemId { get; set; }
    public GameObject m_selectedBg;
    public GameObject m_unSelectedBg;
    public UILabel m_selectedNameLabel;
    public UILabel m_unSelectedNameLabel;
    public Tab_CommonItem m_comItem = null;
    public Tab_ItemCompoundBase m_itemCompoundBase = null;

    #endregion

    #region 初始化
    /// <summary>
    /// 初始化
    /// </summary>
    public override void Awake()
    {
        SetAttributes();
    }
    /// <summary>
    /// 初始化属性的设置.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        // Fixed index order: 0 selected background, 1 unselected background, 2 and 3 objects
        // holding the two labels.
        m_selectedBg = attrList.m_lstGameObj[0];
        m_unSelectedBg = attrList.m_lstGameObj[1];
        m_selectedNameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_unSelectedNameLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();
    }
    #endregion

    #region 显示接口函数

    public bool Selected {
        // No separate flag is kept; the state is whatever the selected background currently shows.
        get { return m_selectedBg.activeSelf; }
        set
        {
            m_selectedBg.SetActive(value);
            m_unSelectedBg.SetActive(!value);
        }

    }

    public void SetName(string sName)
    {
        // Both labels get the same text, so the name stays unchanged whichever state is shown.
        m_selectedNameLabel.text = sName;
        m_unSelectedNameLabel.text = sName;
    }
    #endregion
}
