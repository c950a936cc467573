/*
 * Fills one world cup ranking row from its index, the ranked player's data and that rank's reward
 * list. Awake must run first: it takes the labels and objects from the attribute list and makes
 * the empty node that the reward icons hang under.
 */
using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;

/// <summary>
/// One row of the world cup ranking: rank (label 0), name (label 1), points (label 2, empty for a
/// placeholder row with point -1) and the rank's rewards as item icons under object 0 made from
/// object 1.
/// </summary>
public class WorldCupRankUnit : ComponentBase
{
    private UILabel m_RankLabel;
    private UILabel m_NameLabel;
    private UILabel m_PointLabel;
    private GameObject m_RewardGrid;
    private GameObject m_RewardItem;
    private GameObject m_ItemRoot;

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        m_RankLabel = attr.m_lstLabel[0];
        m_NameLabel = attr.m_lstLabel[1];
        m_PointLabel = attr.m_lstLabel[2];
        m_RewardGrid = attr.m_lstGameObj[0];
        m_RewardItem = attr.m_lstGameObj[1];
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
    }

    public void SetWorldCupRankUnit(int nIndex, SMDWorldCupRankUnit unit, GCWorldCupRankReward rankReward)
    {
        // The index counts from zero but the rank shows from one, so index 0 displays "1".
        UIManager.SetLabel(m_RankLabel, (nIndex + 1).ToString());
        UIManager.SetLabel(m_NameLabel, unit.CharName);
        // A negative point, such as the -1 of a placeholder row, leaves the label empty instead of
        // showing a number.
        UIManager.SetLabel(m_PointLabel, unit.WorldCupPoint >= 0 ? unit.WorldCupPoint.ToString() : "");

        NGUITools.HideChildren(m_RewardGrid, m_ItemRoot);
        for (int i = 0; i < rankReward.RewardItemList.Count; i++)
        {
            GameObject go = NGUITools.GetChild(m_RewardGrid, m_ItemRoot, m_RewardItem);
            CItem item = new CItem();
            item.ItemId = rankReward.RewardItemList[i];
            // The count list may be shorter than the item list; a reward with no count shows 1, so
            // three items with two counts give the third a count of 1.
            item.ItemCount = i < rankReward.RewardItemCount.Count ? rankReward.RewardItemCount[i] : 1;
            CheckAndAddComp<UIItemCtrl>(go).ChangeItem(item);
        }
        UIGrid grid = m_RewardGrid.GetComponent<UIGrid>();
        if (grid != null)
        {
            // Lays the icons out again, since their number can differ from the last call.
            grid.Reposition();
        }
    }
}
