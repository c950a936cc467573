/*
 * Holds the client-side state of SMDMaiDianSuit suits: an active id list, the suit list and a
 * dictionary keyed by suit Id, which CleanUp empties and Init refills. Lookups go through
 * GetSuitUnit and GetPartUnit, while the visibility and red-point checks combine those records
 * with Tab_MaiDianSuit and Tab_MaiDianPart table rows and backpack item counts. Part ids carry a
 * level in their trailing digits, so several methods derive related ids by integer division and
 * addition. CurSuitId copies its previous value into OldSuitId on every assignment.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Shark;


public class LongHunData
{
    /// <summary>
    /// Holds the value CurSuitId had before its most recent assignment; CleanUp resets only the
    /// backing field, so OldSuitId keeps whatever it last held.
    /// </summary>
    public int OldSuitId
    {
        get; set;
    }
    //当前激活的龙魂套装
    private int m_CurSuitId;

    /// <summary>
    /// Returns the internal list itself, so a caller that changes it also changes this object's
    /// list without updating m_SuitDict.
    /// </summary>
    public List<SMDMaiDianSuit> GetSuitList()
    {
        return m_SuitList;
    }

    //当前激活的龙魂套装
    public int CurSuitId
    {
        get { return m_CurSuitId; }
        // Even assigning the current value again overwrites OldSuitId with that value.
        set { OldSuitId = m_CurSuitId; m_CurSuitId = value; }
    }

    private List<int> m_ActiveList;
    private List<SMDMaiDianSuit> m_SuitList;
    private Dictionary<int, SMDMaiDianSuit> m_SuitDict;

    /// <summary>
    /// The collections are created before CleanUp runs because CleanUp calls Clear on each of them.
    /// </summary>
    public LongHunData()
    {
        m_ActiveList = new List<int>();
        m_SuitList = new List<SMDMaiDianSuit>();
        m_SuitDict = new Dictionary<int, SMDMaiDianSuit>();
        CleanUp();
    }

    /// <summary>
    /// Sets the suit id to -1 and empties all three collections; OldSuitId is left untouched.
    /// </summary>
    public void CleanUp()
    {
        m_CurSuitId = -1;
        m_ActiveList.Clear();
        m_SuitList.Clear();
        m_SuitDict.Clear();
    }


    /// <summary>
    /// If either argument is null the call returns and keeps the data loaded earlier; otherwise the
    /// elements are copied into the owned lists, so later changes to the caller's lists are not
    /// seen here.
    /// </summary>
    public void Init(List<int> vActiveList, List<SMDMaiDianSuit> vSuitList)
    {
        if (vActiveList == null || vSuitList == null)
        {
            return;
        }

        m_ActiveList.Clear();
        m_SuitList.Clear();
        m_ActiveList.AddRange(vActiveList);
        m_SuitList.AddRange(vSuitList);

        //转换为字典
        m_SuitDict.Clear();
        for (int i = 0; i < m_SuitList.Count; i++)
        {
            // Dictionary.Add throws on a repeated key, so two suits with the same Id stop Init
            // after the lists were replaced and with the dictionary only partly filled.
            m_SuitDict.Add(m_SuitList[i].Id, m_SuitList[i]);
        }
    }

    //设置当前激活的龙魂id
    public void SetActiveId()
    {
        // Walks the whole active list and assigns each entry that differs from the current value,
        // so CurSuitId ends as the last element and OldSuitId as the value before that final
        // change; e.g. [5, 7] from -1 leaves 7 and 5. An empty list changes nothing.
        if (m_ActiveList.Count > 0)
        {
            for (int i = 0; i < m_ActiveList.Count; i++)
            {
                //如果覆盖(发送消息设置了新的激活id),需要覆盖CurSuitId的值
                if (CurSuitId != m_ActiveList[i])
                {
                    CurSuitId = m_ActiveList[i];
                }
            }
        }
    }

    /// <summary>
    /// 该套装模式是否开启
    /// </summary>
    public bool IsSuitCanShow(int vSuitId)
    {
        // Unknown ids and suits of another system are rejected first; after that, owning the
        // level-0 pay item of any listed part shows the suit whatever the unlock rules below say.
        Tab_MaiDianSuit tab_MaiDianSuit = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(vSuitId);
        if (tab_MaiDianSuit == null)
        {
            return false;
        }

        if(tab_MaiDianSuit.System != (int)SystemFunctionTYPE.SYSTEM_LONGHUN)
        {
            return false;
        }

        //判断背包中已经有的龙魂
        bool isHaveItem = false;
        for (int i = 0; i < tab_MaiDianSuit.ItemList.Count; i++)
        {
            // Each ItemList entry becomes its level-0 part id, e.g. 10523 gives 10520, and that
            // row's PayItemID is counted in the backpack; ids with no row are skipped.
            Tab_MaiDianPart tPart = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(GetSuitPartIdByLevel(tab_MaiDianSuit.ItemList[i], 0));
            if (tPart == null)
            {
                continue;
            }

            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tPart.PayItemID) > 0)
            {
                isHaveItem = true;
                break;
            }
        }

        //拥有该套装时显示
        if (isHaveItem)
        {
            return true;
        }

        //套装未解锁
        bool isUnlock = false;
        // Switch values other than 1 and 2 leave isUnlock false, so such suits show only when the
        // item check above succeeded.
        switch (tab_MaiDianSuit.Switch)
        {
            case 1://等级
                // Only the year, month and day of the server open date are kept here, whereas case
                // 2 passes the full open date.
                DateTime startTime = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year,
                    GameManager.gameManager.ServerCfg.ServerOpenDate.Month,
                    GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
                if (TimeCheckHelp.IsAfterDays(startTime, tab_MaiDianSuit.OpenServerDay))
                {
                    // Both conditions are needed: enough days since opening per OpenServerDay, and
                    // a player level of at least Conditon.
                    isUnlock = (GameManager.gameManager.PlayerDataPool.AttrData.Level >= tab_MaiDianSuit.Conditon);
                }

                //为了版本修改兼容,如果该套装下有部件,只要有部件激活就能看到套装(部件低于一定等级不显示)
                if(!isUnlock)
                {
                    for(int k = 0; k < tab_MaiDianSuit.ItemList.Count; k++)
                    {
                        // GetPartUnit compares ids without their last digit, so a level-0 ItemList
                        // id finds the stored part at whatever level it has reached.
                        SMDMaiDianPart tPart = GetPartUnit(tab_MaiDianSuit.ID, tab_MaiDianSuit.ItemList[k]);
                        if(tPart != null && tPart.Level > 0)
                        {
                            isUnlock = true;
                            break;
                        }
                    }
                }
                
                break;
            case 2://天数
                // In this mode Conditon is the day count given to IsAfterDays, and no level is
                // checked.
                isUnlock = TimeCheckHelp.IsAfterDays(GameManager.gameManager.ServerCfg.ServerOpenDate, tab_MaiDianSuit.Conditon);
                break;
        }

        return isUnlock;
    }

    //转化首部件Id为合适的部件id
    public int GetSuitPartIdByLevel(int vPartId, int vLevel)
    {
        // Replaces the last decimal digit with the level: 10523 at level 2 gives 10522. Only
        // levels 0 to 9 stay within that digit; level 12 on 10520 gives 10532.
        return vPartId / 10 * 10 + vLevel;
    }

    //通过部件类型和套装ID 获取当前部件的ID 因为此次策划设定一个套装会出现多个系统的用一个系统装备 以部分加成
    public int GetSuitPartLevelId(int vSuitId, int vPartId)
    {
        // Returns -1 when the suit is unknown or no stored part shares the thousands prefix of
        // vPartId; otherwise the first matching part decides, e.g. vPartId 12005 with stored part
        // 12003 at level 4 yields 12000 + 4 = 12004.
        int vDataPartId = -1;
        SMDMaiDianSuit tSuit = GetSuitUnit(vSuitId);
        if (tSuit == null)
        {
            return vDataPartId;
        }
        for (int i = 0; i < tSuit.Parts.Count; i++)
        {
            if (tSuit.Parts[i].Id / 1000 == vPartId / 1000)
            {
                vDataPartId = vPartId / 1000 * 1000 + tSuit.Parts[i].Level;
                break;
            }
        }

        return vDataPartId;
    }

    /// <summary>
    /// Returns null rather than throwing when the id was not loaded by Init.
    /// </summary>
    public SMDMaiDianSuit GetSuitUnit(int vSuitId)
    {
        SMDMaiDianSuit vSuit;
        if (m_SuitDict.TryGetValue(vSuitId, out vSuit))
        {
            return vSuit;
        }

        return null;
    }

    /// <summary>
    /// Parts match when their ids agree apart from the last digit, so 10520 and 10527 refer to the
    /// same part; the first match in Parts is returned, or null when the suit or its Parts list is
    /// missing.
    /// </summary>
    public SMDMaiDianPart GetPartUnit(int vSuitId, int vPartId)
    {
        SMDMaiDianSuit tSuit = GetSuitUnit(vSuitId);
        if (tSuit == null || tSuit.Parts == null)
        {
            return null;
        }

        for (int i = 0; i < tSuit.Parts.Count; i++)
        {
            if (tSuit.Parts[i].Id / 10 == vPartId / 10)
            {
                return tSuit.Parts[i];
            }
        }

        return null;
    }

    /// <summary>
    /// 是否显示龙魂红点
    /// </summary>
    public bool CanShowLongHunRedPoint()
    {
        // Reads the suit list through GameManager's PlayerDataPool.LongHunData rather than this
        // instance's fields and skips suits whose table row belongs to another system; the first
        // suit needing a red point ends the scan.
        List<SMDMaiDianSuit> tSuitList = GameManager.gameManager.PlayerDataPool.LongHunData.GetSuitList();
        for (int i = 0; i < tSuitList.Count; i++)
        {
            Tab_MaiDianSuit tDataSuit = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(tSuitList[i].Id);
            if (tDataSuit.System != (int)SystemFunctionTYPE.SYSTEM_LONGHUN)
            {
                continue;
            }
            if (CanShowSuitUnitRedPoint(tDataSuit.ID))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 是否显示当前Item套装的红点
    /// </summary>
    public bool CanShowSuitUnitRedPoint(int vSuitId)
    {
        SMDMaiDianSuit tSuit = GetSuitUnit(vSuitId);
        if (tSuit == null)
        {
            return false;
        }

        // Evaluated left to right and stopping at the first true: part upgrade, then
        // all-parts-active activation, then CanLevelUp.
        if (CanShowSuitUnitLvUpRedPoint(vSuitId) || CanShowSuitUnitActiveRedPoint(vSuitId) || CanLevelUp(vSuitId))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 是否显示当前物品ITEM的部件升级红点
    /// </summary>
    public bool CanShowSuitUnitLvUpRedPoint(int vSuitId)
    {
        SMDMaiDianSuit tSuit = GetSuitUnit(vSuitId);
        if (tSuit == null)
        {
            return false;
        }

        // True as soon as any single part can pay for its upgrade.
        for (int i = 0; i < tSuit.Parts.Count; i++)
        {
            //可以升级的部件需要红点
            if (CanShowPartUnitLvUpRedPoint(vSuitId, tSuit.Parts[i].Id))
            {
                return true;
            }
        }
        return false;
    }

    public bool CanShowPartUnitLvUpRedPoint(int vSuitId, int vPartId)
    {
        SMDMaiDianPart tPart = GetPartUnit(vSuitId, vPartId);
        if (tPart == null)
        {
            return false;
        }
        // The row id is the thousands prefix of vPartId plus the stored level, i.e. the row for
        // the part's current level.
        int tDataId = GetSuitPartLevelId(vSuitId, vPartId);
        //先获得部件表
        Tab_MaiDianPart tabPart = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(tDataId);
        if (tabPart == null
            || tabPart.PayItem < 0)
        {
            return false;
        }

        //判断背包中的物品是否足够
        int currCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabPart.PayItemID);
        // Owning exactly the cost already counts: 5 items against a PayItem of 5 returns true.
        if (currCount >= tabPart.PayItem)
        {
            return true;
        }
		return false;
    }
    
    public bool CanShowSuitUnitActiveRedPoint(int vSuitId)
    {
        SMDMaiDianSuit tSuit = GetSuitUnit(vSuitId);
        if (tSuit == null)
        {
            return false;
        }

        bool allPartAvtive = true;  //部件是否全部激活的标志
        for (int i = 0; i < tSuit.Parts.Count; i++)
        {
            if (tSuit.Parts[i].Level < 1)
            {
                allPartAvtive = false;
                break;
            }
        }
        // True only for a suit still at level 0 whose parts are all at level 1 or higher; an empty
        // Parts list counts as all active.
        return tSuit.Level == 0 && allPartAvtive;
    }

    public bool CanLevelUp(int vSuitId)
    {
        SMDMaiDianSuit tSuit = GetSuitUnit(vSuitId);
        if (tSuit == null)
        {
            return false;
        }

        int currCount = -1;
        for (int i = 0; i < tSuit.Parts.Count; i++)
        {
            // Parts are scanned in order: the first part without a next-level row makes the whole
            // result false even if a later part qualifies, and the first part whose next-level
            // PayItem is covered by the backpack count of items with the part's own id returns
            // true.
            if (GetNextCount(tSuit.Parts[i].Id) < 0) return false;
            currCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tSuit.Parts[i].Id);
            if (GetNextCount(tSuit.Parts[i].Id) <= currCount) return true;
        }

        return false;
    }

    //获取下一级龙魂的激活物品量
    private int GetNextCount(int currid)
    {
        // Reads the row for currid + 1, the next level under the last-digit scheme, and returns
        // its PayItem, or -1 when that row is missing so callers can tell no next level from a
        // cost of 0.
        Tab_MaiDianPart tabPart = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(currid+1);
        if (tabPart == null) return -1;
        return tabPart.PayItem;
    }
}
