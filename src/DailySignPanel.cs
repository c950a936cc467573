using System.Collections.Generic;
using UnityEngine;
using Shark;

/// <summary>
/// The daily sign-in page of the welfare screen: one SignGiftItem per Tab_SignInReward row, in
/// table order; each item reads from the mission data how many days were claimed this month
/// and marks itself done. The page is rebuilt when the items report a new day
/// (Event_UpdateSignBtnState), and PlayerData.IsInDailySignPanel is set while it is open.
/// </summary>
public class DailySignPanel : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[1];
        m_ItemPrefab.SetActive(false);
        // Nothing calls a page's OnEnable when it first shows: called here, as DingShiBaoXiangPanel.Awake does.
        OnEnable();
    }

    public override void OnEnable()
    {
        GameManager.gameManager.PlayerDataPool.IsInDailySignPanel = true;
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSignBtnState, Refresh);
        Refresh();
    }

    public override void OnDisable()
    {
        GameManager.gameManager.PlayerDataPool.IsInDailySignPanel = false;
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSignBtnState, Refresh);
    }

    private bool m_bRefreshing = false;

    public void Refresh()
    {
        // A new day found while filling the items fires the refresh event again; that one is ignored.
        if (m_Grid == null || m_bRefreshing)
        {
            return;
        }
        m_bRefreshing = true;
        List<Tab_SignInReward> rows = DataInstance<Tab_SignInReward>.Instance.ListData;
        Transform gridTr = m_Grid.transform;
        for (int i = 0; i < rows.Count; i++)
        {
            GameObject go = i < gridTr.childCount ? gridTr.GetChild(i).gameObject : NGUITools.AddChild(m_Grid.gameObject, m_ItemPrefab);
            go.SetActive(true);
            SignGiftItem item = CheckAndAddComp<SignGiftItem>(go);
            item.Inititem_Daily(rows[i], i, true);
        }
        for (int i = rows.Count; i < gridTr.childCount; i++)
        {
            gridTr.GetChild(i).gameObject.SetActive(false);
        }
        m_Grid.Reposition();
        m_bRefreshing = false;
    }
}
