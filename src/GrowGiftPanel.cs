/*
 * Lists every growth gift row with its state. The list is rebuilt when the page is shown and each
 * time the growth-gift update event fires while the page is enabled.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// 成长礼包页：每行一个 Tab_GrowUpBag，状态取自 PlayerData.ChengZhangLiBaoStateList 的同一下标
/// （0 未完成，1 可领取，2 已领取）；数据更新时重建列表。
/// </summary>
public class GrowGiftPanel : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private GameObject m_ItemRoot;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[1];
        // An extra node, passed with the grid to the NGUITools helpers in UpdateList.
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChengZhangLiBaoUpdate, UpdateList);
        UpdateList();
    }

    public override void OnDisable()
    {
        // Unregistering on disable stops rebuilds while the page is hidden; OnEnable rebuilds
        // anyway.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChengZhangLiBaoUpdate, UpdateList);
    }

    private void UpdateList()
    {
        if (m_Grid == null)
        {
            return;
        }
        NGUITools.HideChildren(m_Grid, m_ItemRoot);
        List<Tab_GrowUpBag> lstData = DataInstance<Tab_GrowUpBag>.Instance.ListData;
        List<int> lstState = GameManager.gameManager.PlayerDataPool.ChengZhangLiBaoStateList;
        for (int i = 0; i < lstData.Count; i++)
        {
            GameObject obj = NGUITools.GetChild(m_Grid, m_ItemRoot, m_ItemPrefab);
            // Each state pairs with its row by index; a missing or short state list counts as 0,
            // not finished.
            int state = (lstState != null && i < lstState.Count) ? lstState[i] : 0;
            this.CheckAndAddComp<GrowGiftItem>(obj).Init(lstData[i], state);
        }
        // Lays the rows out again, since the row count may have changed.
        m_Grid.Reposition();
    }
}
