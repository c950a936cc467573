/*
 * Shows one warehouse cell through a UIItemCtrl taken from the first attribute object and cleared
 * in Awake. The two Init overloads build a CItem from a prize record or a bare item id, store the
 * index and set the click handler. Reset clears the item and removes the handler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.Item;

public class JuBaoWarehouseItem : ComponentBase
{
    private int m_BitNum = 0;
    public UIItemCtrl m_ItemCtrl;
    public GameObject MySelf;
    public int Index;

    public override void Awake()
    {
        // Computed once and passed on every ChangeItem call.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6303);
        AttributeList attr = GetAttrList();
        List<GameObject> lstGameObj = attr.m_lstGameObj;
        m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(lstGameObj[0]);
        m_ItemCtrl.ChangeItem(null, m_BitNum);
    }

    public void Init(SMDLotteryPrizeItem smdItem, int nIndex, UIEventListener.VoidDelegate del)
    {
        Games.Item.CItem item = new Games.Item.CItem();
        item.ItemId = smdItem.ItemId;
        item.ItemCount = smdItem.ItemNum;
        item.BindFlag = smdItem.Bind;
        m_ItemCtrl.ChangeItem(item, m_BitNum);
        Index = nIndex;
        m_ItemCtrl.SetButtonClick(del);
    }
    /// <summary>
    /// The id-only form shows a count of one and leaves BindFlag unset.
    /// </summary>
    public void Init(int smdItem, int nIndex, UIEventListener.VoidDelegate del)
    {
        Games.Item.CItem item = new Games.Item.CItem();
        item.ItemId = smdItem;
        item.ItemCount = 1;
        m_ItemCtrl.ChangeItem(item, m_BitNum);
        Index = nIndex;
        m_ItemCtrl.SetButtonClick(del);
    }
    public void Reset()
    {
        m_ItemCtrl.ChangeItem(null, m_BitNum);
        m_ItemCtrl.SetButtonClick((UIEventListener.VoidDelegate)null);
    }
}
