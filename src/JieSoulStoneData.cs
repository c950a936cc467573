/*
 * Keeps the player's list of soul stones as id and level, replaced wholesale by Init and updated
 * one at a time by AddJieSoulStoneUnit. It also decides from the stone table, the backpack and the
 * player's level whether any stone can level up, which drives a red point.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class JieSoulStoneData
{
    public int JieSoulSelectIndex = -1;

    public List<SMDJieSoulStoneUnit> JieSoulStoneList
    {
        get { return this.m_lstJieSoulStoneList; }
    }

    private List<SMDJieSoulStoneUnit> m_lstJieSoulStoneList = new List<SMDJieSoulStoneUnit>();

    public JieSoulStoneData()
    {
        m_lstJieSoulStoneList.Clear();
    }

    /// <summary>
    /// Clears the list and then adds the given units. The units themselves are shared with the
    /// caller's list, so later level edits are visible through both lists.
    /// </summary>
    public void Init(List<SMDJieSoulStoneUnit> list)
    {
        m_lstJieSoulStoneList.Clear();
        m_lstJieSoulStoneList.AddRange(list);
    }

    /// <summary>
    /// Upsert by id: an existing unit gets the new level, otherwise a new unit is appended. The
    /// list therefore holds at most one unit per id when it is filled only through this method.
    /// </summary>
    public void AddJieSoulStoneUnit(int nId, int nLevel)
    {
        for (int i = 0; i < m_lstJieSoulStoneList.Count; i++)
        {
            if (m_lstJieSoulStoneList[i].Id == nId)
            {
                m_lstJieSoulStoneList[i].Level = nLevel;
                return;
            }
        }

        SMDJieSoulStoneUnit info = new SMDJieSoulStoneUnit();
        info.Id = nId;
        info.Level = nLevel;
        m_lstJieSoulStoneList.Add(info);
    }

    /// <summary>
    /// An id with no unit counts as level 0.
    /// </summary>
    public int GetJieSoulStoneLevel(int nId)
    {
        for (int i = 0; i < m_lstJieSoulStoneList.Count; i++)
        {
            if (m_lstJieSoulStoneList[i].Id == nId)
            {
                return m_lstJieSoulStoneList[i].Level;
            }
        }

        return 0;
    }

    public bool CanShowRedPoint()
    {
        List<Tab_JieSoulStone> list = DataInstance<Tab_JieSoulStone>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            if (CanLevelUp(list[i].Id))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// tabData.Level acts as the level cap. A stone can level up only while below that cap, when
    /// the backpack holds at least one of its item, when the item has a row, and when the player's
    /// level meets MinLevelRequire. Example: a stone at level 2 with cap 5, one item in the bag and
    /// MinLevelRequire 30 needs the player to be level 30 or above.
    /// </summary>
    public bool CanLevelUp(int nId)
    {
        Tab_JieSoulStone tabData = DataInstance<Tab_JieSoulStone>.Instance.GetDataById(nId);
        if (tabData == null)
        {
            return false;
        }

        int nCurLv = GetJieSoulStoneLevel(nId);
        if (nCurLv >= tabData.Level)
        {
            return false;
        }

        int nItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabData.ItemID);
        if (nItemCount <= 0)
        {
            return false;
        }

        Tab_CommonItem tabItemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(tabData.ItemID);
        if (tabItemData == null)
        {
            return false;
        }

        int nPlayerLv = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        int nNeedLv = tabItemData.MinLevelRequire;
        if (nPlayerLv < nNeedLv)
        {
            return false;
        }

        return true;
    }
}
