/*
 * A type entry that runs in one of two modes. In single mode it acts like a plain selectable
 * entry. Otherwise it shows an arrow and rotates it to show selection. Awake binds the attribute
 * list by position: 0 selected label, 1 arrow, 2 unselected label, 3 selected background, 4
 * unselected background.
 */
using System;
using Shark;
using UnityEngine;
/// <summary>
/// 宝石类型Item
/// </summary>
public class DiamondTypeItem : ComponentBase
{
    public GameObject m_selectedBg;
    public GameObject m_unSelectedBg;
    public UILabel m_selectedNameLabel;
    public UILabel m_unSelectedNameLabel;
    public GameObject m_arrow;
    /// <summary>
    /// Stored separately because in the arrow mode the backgrounds do not reflect selection.
    /// </summary>
    private bool m_bSelected;
    public Tab_ItemCompoundType m_itemCompoundType;

    public int Index { get; set; }

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_selectedNameLabel = attrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_unSelectedNameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_arrow = attrList.m_lstGameObj[1];
        m_selectedBg = attrList.m_lstGameObj[3];
        m_unSelectedBg = attrList.m_lstGameObj[4];
    }

    public bool Selected
    {
        set
        {
            m_bSelected = value;
            // IsSingle is read at the time of the call, so SetState should come before Selected;
            // changing the mode later does not redraw.
            if (IsSingle)
            {
                m_selectedBg.SetActive(value);
                m_unSelectedBg.SetActive(!value);
            }
            else
            {
                m_selectedBg.SetActive(false);
                m_unSelectedBg.SetActive(true);
                // Selected turns the arrow 180 degrees about z; deselected resets it to 0.
                if (value) m_arrow.transform.rotation = Quaternion.Euler(0, 0, 180);
                else m_arrow.transform.rotation = Quaternion.Euler(0, 0, 0);
            }
        }
        get { return m_bSelected; }
    }

    public bool IsSingle = true;

    public void SetState(string sName, bool IsSingle)
    {
        m_selectedNameLabel.text = sName;
        m_unSelectedNameLabel.text = sName;
        // The parameter shadows the field, hence this.
        this.IsSingle = IsSingle;
        m_arrow.SetActive(!IsSingle);
    }
}
