/*
 * Tab entry in a sub-table list, holding paired selected and unselected backgrounds and labels.
 * Selected shows one background and hides the other, and reads back from the selected background's
 * active flag, so it reflects what is on screen. SetName writes both labels so the text is correct
 * whichever one is visible. ItemId, PinJie, Index and IsAboutToUnLock are only stored here for
 * callers.
 */
using System;
using UnityEngine;
using Games.LogicObj;
using ProtoBuf;
using Games.GlobeDefine;
using Games.Item;
using Shark;
public class PetEquipSubTableItem : ComponentBase
{

    public GameObject m_selectedBg;
    public GameObject m_unSelectedBg;
    public UILabel m_selectedNameLabel;
    public UILabel m_unSelectedNameLabel;


    /// <summary>
    /// 装备出售表格item编号
    /// </summary>
    public Int32 ItemId
    {
        get;
        set;
    }

    public Int32 PinJie
    {
        get;
        set;
    }

    public Tab_CommonItem m_commonItem;
    public Int32 Index { get; set; }
    /// <summary>
    /// 是否是即将解锁
    /// </summary>
    public bool IsAboutToUnLock { get; set; }

    public override void Awake()
    {
        SetAttributes();
    }

    /// <summary>
    /// Attribute list order: 0 selected background, 1 unselected background, 2 and 3 their labels.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();

        m_selectedBg = attrList.m_lstGameObj[0];
        m_unSelectedBg = attrList.m_lstGameObj[1];
        m_selectedNameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_unSelectedNameLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();
    }


    public bool Selected
    {
        set
        {
            m_selectedBg.SetActive(value);
            m_unSelectedBg.SetActive(!value);
        }

        get
        {
            return m_selectedBg.activeSelf;
        }
    }

    public void SetName(string sName)
    {
        m_selectedNameLabel.text = sName;
        m_unSelectedNameLabel.text = sName;
    }
}
