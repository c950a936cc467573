/*
 * Entry in the compound-type list that tracks selection and a direction arrow. Selected is kept in
 * a private bool and, for non-single types, rotates the arrow. Backgrounds are switched separately
 * through SetBgState, so the highlight and the selected flag can differ. SetName fills both labels
 * so the name shows in either background state.
 */
using System;
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;
using Games.Item;
using Shark;

public class PetEquipTypeItem : ComponentBase
{
    public GameObject m_selectedBg;
    public GameObject m_unSelectedBg;
    public UILabel m_selectedNameLabel;
    public UILabel m_unSelectedNameLabel;
    public GameObject m_arrow;
    public Tab_ItemCompoundType m_itemCompoundType;
    public Int32 Index
    {
        get;
        set;
    }
    /// <summary>
    /// 是否是单个合成的类型，台是自创的，比如大天狗增长见识书
    /// </summary>
    public bool IsSingle
    {
        get;
        set;
    }
    private bool m_bSelected = false;


    public override void Awake()
    {
        SetAttributes();
    }

    /// <summary>
    /// Attribute list order: 0 and 1 backgrounds, 2 and 3 labels, 4 arrow.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();

        m_selectedBg = attrList.m_lstGameObj[0];
        m_unSelectedBg = attrList.m_lstGameObj[1];
        m_selectedNameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_unSelectedNameLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_arrow = attrList.m_lstGameObj[4];
    }

    public bool Selected
    {
        get { return m_bSelected; }
        set
        {
            m_bSelected = value;
            // IsSingle should be set before Selected, otherwise the arrow is rotated anyway.
            if (!IsSingle)
            {
                if (value)
                {
                    // Arrow turns 180 degrees around Z when selected and back to 0 when not.
                    m_arrow.transform.rotation = Quaternion.Euler(0, 0, 180);
                }
                else
                {
                    m_arrow.transform.rotation = Quaternion.Euler(0, 0, 0);
                }
            }
        }
    }

    /// <summary>
    /// 切换背景状态
    /// </summary>
    /// <param name="state">True及该item背景为选中状态，False该item背景为未选中状态</param>
    public void SetBgState(bool state)
    {
        m_selectedBg.SetActive(state);
        m_unSelectedBg.SetActive(!state);
    }

    public void SetName(string sName)
    {
        m_selectedNameLabel.text = sName;
        m_unSelectedNameLabel.text = sName;
    }
}
