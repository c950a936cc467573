/*
 * Shows one auction sale entry in whichever of three item views fits its kind: a common item, a
 * BenYuan unit or a JieYuan unit. Each ChangeItem overload first resolves the views, hides the
 * other two, fills the chosen one and gives it an auction click handler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.Item;

public class AuctionSaleItem : ComponentBase
{
    UIItemCtrl m_Item;
    BenYuanItemCtrl m_Item_BenYuan;
    JieYuanItemCtrl m_Item_JieYuan;

    /// <summary>
    /// Pulls the three views from slots 0–2 of the attribute list. A component is added only while
    /// its field is still null, so every later ChangeItem call reuses the first lookup.
    /// </summary>
    void InitInspector()
    {
        const int ItemPanel = 0;
        const int BenYuanPanel = 1;
        const int JieYuanPanel = 2;

        AttributeList tAttrList = GetAttrList();
        List<GameObject> tGmaeObjList = tAttrList.m_lstGameObj;

        if (null == m_Item)
        {
            m_Item = this.CheckAndAddComp<UIItemCtrl>(tGmaeObjList[ItemPanel], true);
        }

        if (null == m_Item_BenYuan)
        {
            m_Item_BenYuan = this.CheckAndAddComp<BenYuanItemCtrl>(tGmaeObjList[BenYuanPanel], true);
        }

        if (null == m_Item_JieYuan)
        {
            m_Item_JieYuan = this.CheckAndAddComp<JieYuanItemCtrl>(tGmaeObjList[JieYuanPanel], true);
        }
    }

    //通用道具
    public void ChangeItem(CItem vItem)
    {
        InitInspector();
        m_Item_JieYuan.gameObject.SetActive(false);
        m_Item_BenYuan.gameObject.SetActive(false);
        m_Item.gameObject.SetActive(true);

        m_Item.ChangeItem(vItem, Utils.GetBitNumOfItemShowTypeList(EItemShowType.Nornal));

        m_Item.SetAuctionItemBtnOnClick();
    }

    //本源
    public void ChangeItem(SMDBenYuanItemUnit vItem)
    {
        InitInspector();
        m_Item_JieYuan.gameObject.SetActive(false);
        m_Item.gameObject.SetActive(false);
        m_Item_BenYuan.gameObject.SetActive(true);

        m_Item_BenYuan.ChangeItem(vItem);

        m_Item_BenYuan.SetButtonAuctionBtnOnClick();
    }

    //接元
    public void ChangeItem(SMDJieYuanItemUnit vItem)
    {
        InitInspector();
        m_Item.gameObject.SetActive(false);
        m_Item_BenYuan.gameObject.SetActive(false);
        m_Item_JieYuan.gameObject.SetActive(true);

        // Only the JieYuan overload passes two flags to its view and then applies the small
        // quality effect.
        m_Item_JieYuan.ChangeItem(vItem, true, false);

        m_Item_JieYuan.SetSmallQualityEffect();

        m_Item_JieYuan.SetAuctionItemBtnOnClick();
    }
}

/// <summary>
/// Plain mutable holder of five auto-properties with no logic or validation of its own.
/// </summary>
public class AuctionSaleUnit
{
    public long LongParma
    {
        get;
        set;
    }

    public int IntParam0
    {
        get;
        set;
    }

    public int IntParam1
    {
        get;
        set;
    }

    public string Password
    {
        get;
        set;
    }

    public int Type
    {
        get;
        set;
    }
}
