using System.Collections.Generic;
using UnityEngine;
using Shark;

/// <summary>
/// The "become stronger" page of the realm screen: one AnalyzeItem per Tab_StrengthenBase row,
/// with its analysis (AnalyzeManager) and whether the player has finished it (CombatUpData);
/// the rows are shown in the order the items sort themselves (claimable, in progress, claimed).
/// </summary>
public class CombatUpAnalyzeLogic : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[1];
        m_ItemPrefab.SetActive(false);
    }

    public override void OnEnable()
    {
        Refresh();
    }

    public void Refresh()
    {
        if (m_Grid == null)
        {
            return;
        }
        List<int> finishList = GameManager.gameManager.PlayerDataPool.CombatUpData.GetFinishList();
        List<Tab_StrengthenBase> rows = DataInstance<Tab_StrengthenBase>.Instance.ListData;
        List<AnalyzeItem> items = new List<AnalyzeItem>();
        Transform gridTr = m_Grid.transform;
        for (int i = 0; i < rows.Count; i++)
        {
            GameObject go = i < gridTr.childCount ? gridTr.GetChild(i).gameObject : NGUITools.AddChild(m_Grid.gameObject, m_ItemPrefab);
            go.SetActive(true);
            AnalyzeItem item = CheckAndAddComp<AnalyzeItem>(go);
            bool isFinish = finishList != null && finishList.Contains(rows[i].ID);
            item.InitItem(GameManager.gameManager.AnalyzeManager.GetLogic(rows[i].ID), rows[i], isFinish);
            items.Add(item);
        }
        for (int i = rows.Count; i < gridTr.childCount; i++)
        {
            gridTr.GetChild(i).gameObject.SetActive(false);
        }
        // Lay the rows out by their sort index: 1 claimable, 2 in progress, 3 claimed.
        items.Sort((a, b) => a.SortIndex.CompareTo(b.SortIndex));
        for (int i = 0; i < items.Count; i++)
        {
            items[i].transform.SetSiblingIndex(i);
        }
        m_Grid.Reposition();
    }
}
