/*
 * Keeps the client-side copy of the player's ShenShou state: a bag of loose items, per-unit lists
 * of worn items, the selected unit Ids with a cap on selections, and two ShouHuangXi counters.
 * Init loads all of it from a server snapshot. The equip, unequip, strengthen and delete methods
 * then move items between the bag and each unit's Equipment list, taking an item out of one list
 * as they put it in the other. Table rows come from DataInstance lookups, with equipment level-up
 * rows keyed as Component * 1000 + level, and these feed the combat, attribute and level
 * calculations. The red-point checks combine those queries, and CanShowRedPoint is their single
 * entry point.
 */
using System;
using System.Collections.Generic;

public class ShenShouData
{
    /// <summary>
    /// Items not worn by any unit; equip and unequip move entries between this list and each unit's
    /// Equipment list.
    /// </summary>
    private readonly List<Shark.SMDShenShouItem> m_ShenShouBagList = new List<Shark.SMDShenShouItem>();
    /// <summary>
    /// One unit per ShenShou Id that has had equipment put on; EquipShenShouItem appends a unit the
    /// first time an Id is equipped, and units are removed only by CleanUp.
    /// </summary>
    private readonly List<Shark.SMDShenShouUnit> m_ShenShouEquipList = new List<Shark.SMDShenShouUnit>();
    /// <summary>
    /// Ids of selected units; SelectShenShou keeps it free of duplicates, and unequipping removes
    /// the Id again, in line with CanSelect's five-item rule.
    /// </summary>
    private readonly List<int> m_ShenShouSelectList  = new List<int>();
    //允许激活的神兽数量
    private int m_ShenShouSelectCount = 0;
    //兽荒系解封
    private int m_ShouHuangXiUnLockCount = 0;
    /// <summary>
    /// 历练
    /// </summary>
    private int m_ShouHuangXiLevel = 0;

    /// <summary>
    /// Base for ShouHuangXi level-up table Ids: unlock rows sit at ShouHuangXiParam + unlock count
    /// and level rows at 2 * ShouHuangXiParam + level, so with 10000 the level-3 row is 20003.
    /// </summary>
    public int ShouHuangXiParam = 10000;

    public ShenShouData()
    {
        CleanUp();
    }
    
    public List<Shark.SMDShenShouItem> ShenShouBagList
    {
        get { return m_ShenShouBagList; }
    }

    public List<Shark.SMDShenShouUnit> ShenShouEquipList
    {
        get { return m_ShenShouEquipList; }
    }

    public List<int> ShenShouSelectList
    {
        get { return m_ShenShouSelectList; }
    }

    public int ShenShouSelectCount
    {
        get { return m_ShenShouSelectCount; }
        set { m_ShenShouSelectCount = value; }
    }
    
    public int ShouHuangXiUnLockCount
    {
        get { return m_ShouHuangXiUnLockCount; }
        set { m_ShouHuangXiUnLockCount = value; }
    }

    public int ShouHuangXiLevel
    {
        get { return m_ShouHuangXiLevel; }
        set { m_ShouHuangXiLevel = value; }
    }

    /// <summary>
    /// Resets the three lists and the selection cap; the two ShouHuangXi counters are left
    /// unchanged and keep their values across Init.
    /// </summary>
    public void CleanUp()
    {
        m_ShenShouBagList.Clear();
        m_ShenShouEquipList.Clear();
        m_ShenShouSelectList.Clear();
        m_ShenShouSelectCount = 0;
    }

    /// <summary>
    /// Linear search of the bag only; returns the first item with that Guid, or null when the item
    /// is not in the bag, which includes items a unit is wearing.
    /// </summary>
    public Shark.SMDShenShouItem GetShenShouItemByGuid(long lGuid)
    {
        for (int i = 0;i < m_ShenShouBagList.Count;i++)
        {
            if(m_ShenShouBagList[i].Guid == lGuid)
                return m_ShenShouBagList[i];
        }
        return null;
    }

    public bool IsInBag(long lGuid)
    {
        for (int i = 0; i < m_ShenShouBagList.Count; i++)
        {
            if (m_ShenShouBagList[i].Guid == lGuid)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Returns null for an Id that has no unit yet; callers treat that as a ShenShou with nothing
    /// equipped.
    /// </summary>
    public Shark.SMDShenShouUnit GetShenShouUnitById(int nId)
    {
        for (int i = 0; i < m_ShenShouEquipList.Count; i++)
        {
            if (m_ShenShouEquipList[i].Id == nId)
                return m_ShenShouEquipList[i];
        }
        return null;
    }

    /// <summary>
    /// 初始化神兽数据
    /// </summary>
    public void Init(Shark.SMDShenShouData vData)
    {
        // Clearing first makes Init replace the stored state rather than append to it, so a
        // repeated snapshot does not duplicate items.
        CleanUp();
        m_ShenShouBagList.AddRange(vData.BagList);
        m_ShenShouEquipList.AddRange(vData.EquipedList);
        m_ShenShouSelectList.AddRange(vData.SelectList);
        m_ShenShouSelectCount = vData.MaxSelectCount;
    }

    /// <summary>
    /// 新增神兽装备
    /// </summary>
    public void AddShenShouItem(List<Shark.SMDShenShouItem> list)
    {
        // Appends without checking Guids, so an item that is already in the bag would appear
        // twice.
        m_ShenShouBagList.AddRange(list);
    }

    /// <summary>
    /// Returns -1 when the Guid is not in the bag; worn items are not searched.
    /// </summary>
    public int GetComponentByGuid(long lGuid)
    {
        int nComponent = -1;
        Shark.SMDShenShouItem vItem = GetShenShouItemByGuid(lGuid);
        if (vItem != null)
        {
            Shark.Tab_ShenShouEquipBase vEquip = Shark.DataInstance<Shark.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
            nComponent = vEquip.Component;
        }
        return nComponent;
    }

    /// <summary>
    /// 穿戴神兽装备
    /// </summary>
    public void EquipShenShouItem(long lGuid,int nId)
    {
        // Every lookup below must succeed before anything is changed, so a missing ShenShou row,
        // bag item or equipment row leaves all lists untouched.
        Shark.Tab_ShenShouBase vShenShou = Shark.DataInstance<Shark.Tab_ShenShouBase>.Instance.GetDataById(nId);
       if (vShenShou == null)
            return;

        //物品
        Shark.SMDShenShouItem vItem = GetShenShouItemByGuid(lGuid);
        if (vItem == null)
            return;
        //物品item
        Shark.Tab_ShenShouEquipBase vEquip = Shark.DataInstance<Shark.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
       if (vEquip == null)
            return;
        //该神兽的上阵数据
        Shark.SMDShenShouUnit vUnit = GetShenShouUnitById(nId);
       // The first equip for this Id creates the unit; otherwise the first worn item with the same
       // Component goes back to the bag, so equipping through here leaves one item per Component.
       if (vUnit == null)
       {
            vUnit = new Shark.SMDShenShouUnit();
            vUnit.Id = nId;
            ShenShouEquipList.Add(vUnit);
        }
        else
        {
            Shark.SMDShenShouItem vExist = null;
            for(int i=0;i<vUnit.Equipment.Count;i++)
            {
                 Shark.Tab_ShenShouEquipBase vExistEquip = Shark.DataInstance<Shark.Tab_ShenShouEquipBase>.Instance.GetDataById(vUnit.Equipment[i].Id);
                if (vExistEquip == null)
                    continue;
                if (vExistEquip.Component == vEquip.Component)
                {
                    vExist = vUnit.Equipment[i];
                    break;
                }
            }

            if (vExist != null)
            {
                vUnit.Equipment.Remove(vExist);
                m_ShenShouBagList.Add(vExist);
            }
        }
        // Removing the new item from the bag only after the swap keeps it in exactly one list.
        m_ShenShouBagList.Remove(vItem);
        vUnit.Equipment.Add(vItem);
        GameManager.gameManager.SoundManager.PlaySoundEffect(23020, 1.0f);
    }

    /// <summary>
    /// 卸下神兽装备
    /// </summary>
    public void UnEquipShenShouItem(long lGuid,int nId)
    {
        // Only the unit's Equipment is searched; if the Guid is not worn, nothing changes and the
        // selection is kept.
        Shark.SMDShenShouUnit vUnit = GetShenShouUnitById(nId);
        if (vUnit == null)
            return;

        Shark.SMDShenShouItem vItem = null;
        for(int i=0;i<vUnit.Equipment.Count;i++)
        {
            if (vUnit.Equipment[i].Guid == lGuid)
            {
                vItem = vUnit.Equipment[i];
                vUnit.Equipment.RemoveAt(i);
                break;
            }
        }

        if (vItem == null)
            return;

        ShenShouBagList.Add(vItem);
        // The unit now wears fewer than five items and would fail CanSelect, so its selection is
        // dropped as well.
        UnSelectShenShou(nId);
    }

    /// <summary>
    /// Moves every worn item back to the bag in its current order and deselects the unit; a missing
    /// or empty unit is a no-op and keeps its selection.
    /// </summary>
    public void QuickUnEquipShenShouItem(int nId)
    {
        Shark.SMDShenShouUnit vUnit = GetShenShouUnitById(nId);
        if (vUnit == null)
            return;

        if (vUnit.Equipment.Count <= 0)
            return;

        ShenShouBagList.AddRange(vUnit.Equipment);
        vUnit.Equipment.Clear();
        UnSelectShenShou(nId);
    }

    public void SelectShenShou(int nId)
    {
        // Selecting an Id that is already selected does nothing; the selection cap is not checked
        // here.
        if (!m_ShenShouSelectList.Contains(nId))
            m_ShenShouSelectList.Add(nId);
    }

    public void UnSelectShenShou(int nId)
    {
        // Removing an Id that is not selected does nothing.
        m_ShenShouSelectList.Remove(nId);
    }

    /// <summary>
    /// vItem carries the new Level and Exp; the consumed Guids in list are removed from the bag
    /// first, then the worn item with vItem's Guid takes those values. Only units' Equipment is
    /// searched, so an item lying in the bag is not updated here.
    /// </summary>
    public void StrengthenShenShouItem(Shark.SMDShenShouItem vItem,List<long> list)
    {
        DeleteShenShouItem(list);
        for(int i=0;i<ShenShouEquipList.Count;i++)
        {
            Shark.SMDShenShouUnit vUnit = ShenShouEquipList[i];
            for(int j=0;j<vUnit.Equipment.Count;j++)
            {
                Shark.SMDShenShouItem vEquip = vUnit.Equipment[j];
                if (vEquip.Guid == vItem.Guid)
                {
                    vEquip.Level = vItem.Level;
                    vEquip.Exp = vItem.Exp;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Each Guid removes at most one bag item, the first match; Guids not in the bag are ignored
    /// and worn items are never touched.
    /// </summary>
    public void DeleteShenShouItem(List<long> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            for (int j = 0; j < m_ShenShouBagList.Count; j++)
            {
                if (m_ShenShouBagList[j].Guid == list[i])
                {
                    m_ShenShouBagList.RemoveAt(j);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 获取分解消耗经验
    /// </summary>
    public int GetDecomposeExp(Shark.SMDShenShouItem vItem)
    {
        // An item with no equipment row is worth 0.
        Shark.Tab_ShenShouEquipBase vEquip = Shark.DataInstance<Shark.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
        if (vEquip == null)
            return 0;
        int nExp = 0;
        Shark.Tab_ShenShouEquipLevelUp vLevelUp = null;
        // Sums the Exp of every level row below the current level, from Level - 1 down to 0,
        // skipping missing rows; for Component 2 at Level 3 it reads rows 2002, 2001 and 2000,
        // then adds the item's base Exp and its current Exp.
        for(int i=0;i<vItem.Level;i++)
        {
            vLevelUp = Shark.DataInstance<Shark.Tab_ShenShouEquipLevelUp>.Instance.GetDataById(vEquip.Component * 1000 + vItem.Level - 1 - i);
            if (vLevelUp == null)
                continue;
            nExp += vLevelUp.Exp;
        }
        return nExp + vEquip.Exp + vItem.Exp;
    }

    /// <summary>
    /// 获取增加经验后，装备等级
    /// </summary>
    public int GetLevelGainExp(Shark.SMDShenShouItem vItem,int nExp)
    {
        int nLevel = vItem.Level;
        Shark.Tab_ShenShouEquipBase vEquip = Shark.DataInstance<Shark.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
        if (vEquip == null)
            return nLevel;
        int nGainExp = vItem.Exp + nExp;
        // Spends the pooled exp one level at a time, for at most 100 steps: a level is gained only
        // if its row exists, its Quality is not above the item's, its Exp is covered and the next
        // row exists. Example: Component 2, Level 1, Exp 30 and nExp 100 give 130; row 2001 costs
        // 50, so Level 2 with 80 left; if row 2002 costs 100, the result is 2.
        for(int i=0;i<100;i++)
        {
            Shark.Tab_ShenShouEquipLevelUp vLevelUp = Shark.DataInstance<Shark.Tab_ShenShouEquipLevelUp>.Instance.GetDataById(vEquip.Component * 1000 + nLevel);
            if(vLevelUp == null)
            {
                break;
            }
            if(vLevelUp.Quality > vEquip.Quality)
            {
                break;
            }
            if(vLevelUp.Exp > nGainExp)
            {
                break;
            }

            Shark.Tab_ShenShouEquipLevelUp vNext = Shark.DataInstance<Shark.Tab_ShenShouEquipLevelUp>.Instance.GetDataById(vEquip.Component * 1000 + nLevel + 1);
            if(vNext == null)
            {
                break;
            }
            nGainExp -= vLevelUp.Exp;
            nLevel++;
        }
        return nLevel;
    }

    /// <summary>
    /// 获取神兽战力
    /// </summary>
    public long GetCombatValue(int nId)
    {
        // Adds value times the Tab_AttrPowerBase Ratio for the ShenShou's base attributes, then
        // for each worn item's base attributes and its current level row; negative attribute Ids
        // are skipped, and Convert.ToInt64 rounds the double total to the nearest whole number.
        Shark.Tab_ShenShouBase vBase = Shark.DataInstance<Shark.Tab_ShenShouBase>.Instance.GetDataById(nId);
        if (vBase == null)
            return 0;
        //神兽基础属性战力
        double nValue = 0;
        for(int i=0;i<vBase.AttrIdList.Count;i++)
        {
            int nAttrId = vBase.AttrIdList[i];
            if (nAttrId < 0)
                continue;
            nValue += vBase.AttrValueList[i] *  Shark.DataInstance<Shark.Tab_AttrPowerBase>.Instance.GetDataById(nAttrId).Ratio;
        }
        //找到该神兽，神兽上阵装备
        Shark.SMDShenShouUnit vUnit = GetShenShouUnitById(nId);
       
        // A ShenShou with no unit is worth only its base attributes.
        if(vUnit == null)
            return Convert.ToInt64(nValue);
        //单个装备属性战力
        for(int i=0;i<vUnit.Equipment.Count;i++)
        {
            Shark.SMDShenShouItem vItem = vUnit.Equipment[i];
            //table装备属性
            Shark.Tab_ShenShouEquipBase vEquip = Shark.DataInstance<Shark.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
            if (vEquip == null)
                continue;
            
            for(int j=0;j< vEquip.AttrIdList.Count;j++)
            {
                int nAttrId = vEquip.AttrIdList[j];
                if (nAttrId < 0)
                    continue;
                nValue += vEquip.AttrValueList[j] * Shark.DataInstance<Shark.Tab_AttrPowerBase>.Instance.GetDataById(nAttrId).Ratio;
            }

            // This looks up the level-up row by Component * 1000 + Level, as the other methods
            // here do.
            Shark.Tab_ShenShouEquipLevelUp vLevelUp = Shark.DataInstance<Shark.Tab_ShenShouEquipLevelUp>.Instance.GetDataById(vEquip.Component * 1000 + vItem.Level);
            if (vLevelUp != null)
            {
                for (int j = 0; j < vLevelUp.AttrIdList.Count; j++)
                {
                    int nAttrId = vLevelUp.AttrIdList[j];
                    if (nAttrId < 0)
                        continue;
                    nValue += vLevelUp.AttrValueList[j] * Shark.DataInstance<Shark.Tab_AttrPowerBase>.Instance.GetDataById(nAttrId).Ratio;
                }
            }
        }
        return Convert.ToInt64(nValue);
    }

    public bool IsSelect(int nId)
    {
        return m_ShenShouSelectList.Contains(nId);
    }

    /// <summary>
    /// True only when the unit wears at least five items; the Quality and Component of those items
    /// are not checked here.
    /// </summary>
    public bool CanSelect(int nId)
    {
        Shark.SMDShenShouUnit vUnit = GetShenShouUnitById(nId);
        if (vUnit == null)
            return false;
        //装备未满不可选择
        if (vUnit.Equipment.Count < 5)
            return false;

        return true;
    }

    /// <summary>
    /// 神兽装备属性
    /// </summary>
    public int GetEquipmentAttr(Shark.SMDShenShouUnit vUnit,int nId)
    {
        // Sums raw table values, without Ratio, for attribute nId from each worn item's base row
        // and its current level row; a null unit gives 0.
        if(vUnit == null)
            return 0;
        int nValue = 0;
        for(int i=0;i<vUnit.Equipment.Count;i++)
        {     
            Shark.SMDShenShouItem vItem = vUnit.Equipment[i];
            Shark.Tab_ShenShouEquipBase vEquip = Shark.DataInstance<Shark.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
            if (vEquip == null)
                continue;

            for (int j = 0; j < vEquip.AttrIdList.Count; j++)
            {
                int nAttrId = vEquip.AttrIdList[j];
                if (nAttrId < 0)
                    continue;
                if (nAttrId != nId)
                    continue;
                nValue += vEquip.AttrValueList[j];
            }

            Shark.Tab_ShenShouEquipLevelUp vLevelUp = Shark.DataInstance<Shark.Tab_ShenShouEquipLevelUp>.Instance.GetDataById(vEquip.Component * 1000 + vItem.Level);
            if (vLevelUp != null)
            {
                for (int j = 0; j < vLevelUp.AttrIdList.Count; j++)
                {
                    int nAttrId = vLevelUp.AttrIdList[j];
                    if (nAttrId < 0)
                        continue;
                    if (nAttrId != nId)
                        continue;
                    nValue += vLevelUp.AttrValueList[j];
                }
            }
        }
        return nValue;
    }

    /// <summary>
    /// Checks the unit, strengthen and ShouHuangXi points in that order and stops at the first that
    /// is true.
    /// </summary>
    public bool CanShowRedPoint()
    {
        if (CanShowShenShouUnitRedPoint())
            return true;

        if (CanShowStrengthenRedPoint())
            return true;

        return CanShowShouHuangXiRedPoint();
    }

    #region 红点
    /// <summary>
    /// 任意神兽满足条件红点
    /// </summary>
    public bool CanShowShenShouUnitRedPoint()
    {
        bool bCan = false;
        // Walks every ShenShou row in the table, not only Ids that have a unit.
        var shenshouList = Shark.DataInstance<Shark.Tab_ShenShouBase>.Instance.ListData;
        for (int i = 0; i < shenshouList.Count; i++)
        {
            if(CanShowShenShouUnitRedPoint(shenshouList[i].ID))
            {
                bCan = true;
                break;
            }
        }
        return bCan;
    }

    /// <summary>
    /// 任意神兽装备满足条件红点
    /// </summary>
    public bool CanShowStrengthenRedPoint()
    {
        //符石经验最大值
        int nExp = GetAllItemDecomposeExp();
        // The material exp is pooled once; with nothing pooled no item can level, so the per-item
        // scan is skipped.
        if (nExp <= 0)
            return false;

        // Only items worn by selected units are considered.
        for (int i = 0; i < m_ShenShouEquipList.Count; i++)
        {
            Shark.SMDShenShouUnit vUnit = m_ShenShouEquipList[i];
            if (!m_ShenShouSelectList.Contains(vUnit.Id))
                continue;

            for(int j=0;j< vUnit.Equipment.Count;j++)
            {
                Shark.SMDShenShouItem vItem = vUnit.Equipment[j];
                if (!CanShowStrengthenRedPoint(vItem, nExp))
                    continue;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 任意神兽可升级红点
    /// </summary>
    public bool CanShowStrengthenRedPoint(Shark.SMDShenShouItem vItem,int nExp)
    {
        if (nExp <= 0)
            return false;

        if (vItem == null)
            return false;

        if (!CanStrengthenItem(vItem))
            return false;
        Shark.Tab_ShenShouEquipBase vEquip = Shark.DataInstance<Shark.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
        if (vEquip == null)
            return false;
        Shark.Tab_ShenShouEquipLevelUp vLevelUp = Shark.DataInstance<Shark.Tab_ShenShouEquipLevelUp>.Instance.GetDataById(vEquip.Component * 1000 + vItem.Level);
        if (vLevelUp == null)
            return false;

        // Shows the point when the item's current Exp plus the whole pool reaches the cost of its
        // current level row, which means at least one level can be gained.
        if (vItem.Exp + nExp >= vLevelUp.Exp)
            return true;

        return false;
    }

    /// <summary>
    /// Counts only bag items whose Component is negative, which CanStrengthenItem never accepts,
    /// each at its full decompose value.
    /// </summary>
    public int GetAllItemDecomposeExp()
    {
        int nExp = 0;
        for (int i = 0; i < m_ShenShouBagList.Count; i++)
        {
            Shark.SMDShenShouItem vItem = m_ShenShouBagList[i];
            Shark.Tab_ShenShouEquipBase vEquip = Shark.DataInstance<Shark.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
            if (vEquip == null)
                continue;
            if (vEquip.Component >= 0)
                continue;
            nExp += GetDecomposeExp(vItem);
        }
        return nExp;
    }

    /// <summary>
    /// 任意神兽满足红点条件
    /// </summary>
    public bool CanShowShenShouUnitRedPoint(int nId)
    {
        // For an activatable ShenShou that is not selected, the result is whether a selection slot
        // is free, and CanUpdateEquip is not reached; in every other case the upgrade check
        // decides.
        bool bAll = false;
        if(CanActiveShenShou(nId,out bAll))
        {
            if(!IsSelect(nId))
            {
                return m_ShenShouSelectList.Count < m_ShenShouSelectCount;
            }
        }

        if (CanUpdateEquip(nId))
            return true;

        return false;
    }

    /// <summary>
    /// 神兽可否激活
    /// </summary>
    public bool CanActiveShenShou(int nId, out bool isAll)
    {
        // Checks Components 1 to 5, and a null unit counts as wearing nothing. isAll stays true
        // only when all five are already worn; the method returns false at the first empty
        // Component that no qualifying bag item can fill, leaving later Components unchecked.
        isAll = true;
        //神兽信息
        Shark.Tab_ShenShouBase vShenShou = Shark.DataInstance<Shark.Tab_ShenShouBase>.Instance.GetDataById(nId);
        if (vShenShou == null)
            return false;
        //该神兽的上阵数据
        Shark.SMDShenShouUnit vUnit = GetShenShouUnitById(nId);
        for (int i = 0; i < 5; i++)
        {
            if (IsHaveEquipByComponend(vUnit, i + 1))
                continue;
            
            isAll = false;
            
            if (!CanEquipItemByComponend(vUnit, nId, i + 1))
                return false;
        }
        return true;
    }

    public bool IsHaveEquipByComponend(Shark.SMDShenShouUnit vUnit, int nComponend)
    {
        if (vUnit == null)
            return false;

        for (int i = 0; i < vUnit.Equipment.Count; i++)
        {
            Shark.Tab_ShenShouEquipBase vEquip = Shark.DataInstance<Shark.Tab_ShenShouEquipBase>.Instance.GetDataById(vUnit.Equipment[i].Id);
            if (vEquip == null)
                continue;
            if (vEquip.Component == nComponend)
                return true;
        }
        return false;
    }

    /// <summary>
    /// True when the unit already wears that Component, or the bag holds an item of that Component
    /// whose Quality is at least EquipQualityList[nComponend - 1], so nComponend acts as a 1-based
    /// index into that list.
    /// </summary>
    public bool CanEquipItemByComponend(Shark.SMDShenShouUnit vUnit, int nId, int nComponend)
    {
        Shark.Tab_ShenShouBase vShenShou = Shark.DataInstance<Shark.Tab_ShenShouBase>.Instance.GetDataById(nId);
        if (vShenShou == null)
            return false;

        if (vUnit != null)
        {
            for (int i = 0; i < vUnit.Equipment.Count; i++)
            {
                Shark.Tab_ShenShouEquipBase vEquip = Shark.DataInstance<Shark.Tab_ShenShouEquipBase>.Instance.GetDataById(vUnit.Equipment[i].Id);
                if (vEquip == null)
                    continue;
                if (vEquip.Component == nComponend)
                    return true;
            }
        }

        for (int i = 0; i < m_ShenShouBagList.Count; i++)
        {
            Shark.Tab_ShenShouEquipBase vEquip = Shark.DataInstance<Shark.Tab_ShenShouEquipBase>.Instance.GetDataById(m_ShenShouBagList[i].Id);
            if (vEquip.Component != nComponend)
                continue;
            if (vEquip.Quality < vShenShou.EquipQualityList[nComponend-1])
                continue;
            return true;
        }
        return false;
    }

    /// <summary>
    /// True when some worn item's combat is below that of the best bag item for the same Component
    /// that meets the ShenShou's minimum Quality; only selected Ids with a unit are checked.
    /// </summary>
    public bool CanUpdateEquip(int nId)
    {
        if (!IsSelect(nId))
            return false;

        Shark.SMDShenShouUnit vUnit = GetShenShouUnitById(nId);
        if (vUnit == null)
            return false;

        Shark.Tab_ShenShouBase vBase = Shark.DataInstance<Shark.Tab_ShenShouBase>.Instance.GetDataById(nId);
        if (vBase == null)
            return false;

        for (int i = 0; i < vUnit.Equipment.Count; i++)
        {
            Shark.Tab_ShenShouEquipBase vEquip = Shark.DataInstance<Shark.Tab_ShenShouEquipBase>.Instance.GetDataById(vUnit.Equipment[i].Id);
            if (vEquip == null)
                continue;

            int nEquipCombat = GetEquipCombat(vUnit.Equipment[i]);
            // EquipQualityList is indexed by Component - 1, so worn Components are expected to be
            // 1 or more here.
            int nCombat = GetHighestCombatInBagByComponent(vEquip.Component, vBase.EquipQualityList[vEquip.Component-1]);
            if (nEquipCombat < nCombat)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Adds base attributes at their Ratio, then packed extra attributes stored as amount * 100 +
    /// attribute Id, so 1505 is 15 of attribute 5. The integer division cuts the amount to a whole
    /// number before it is multiplied by Ratio, and Convert.ToInt32 rounds the float total.
    /// </summary>
    public int GetEquipCombat(Shark.SMDShenShouItem vItem)
    {
        Shark.Tab_ShenShouEquipBase vEquip = Shark.DataInstance<Shark.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
        if (vEquip == null)
            return 0;
        float nValue = 0;
        for (int j = 0; j < vEquip.AttrIdList.Count; j++)
        {
            int nAttrId = vEquip.AttrIdList[j];
            if (nAttrId < 0)
                continue;
            nValue += vEquip.AttrValueList[j] * Shark.DataInstance<Shark.Tab_AttrPowerBase>.Instance.GetDataById(nAttrId).Ratio;
        }

        for (int i = 0; i < vItem.AttrAndValue.Count; i++)
        {
            int nAndValue = vItem.AttrAndValue[i];
            nValue += (nAndValue / 100) * Shark.DataInstance<Shark.Tab_AttrPowerBase>.Instance.GetDataById(nAndValue % 100).Ratio;
        }
        int nResult = Convert.ToInt32(nValue);
        return nResult;
    }

    /// <summary>
    /// Returns 0 when no bag item qualifies; negative Components and items below nMinQuality are
    /// skipped.
    /// </summary>
    public int GetHighestCombatInBagByComponent(int nComponent,int nMinQuality)
    {
        int nCombat = 0;
        for (int i = 0; i < m_ShenShouBagList.Count; i++)
        {
            Shark.SMDShenShouItem vItem = m_ShenShouBagList[i];
            Shark.Tab_ShenShouEquipBase vEquip = Shark.DataInstance<Shark.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
            if (vEquip == null)
                continue;
            if (vEquip.Component < 0 || vEquip.Quality < nMinQuality)
                continue;
            if (vEquip.Component != nComponent)
                continue;
            int nEquipCombat = GetEquipCombat(vItem);
            if (nEquipCombat > nCombat)
                nCombat = nEquipCombat;
        }
        return nCombat;
    }

    /// <summary>
    /// 神兽材料可强化
    /// </summary>
    public bool CanStrengthenItem(Shark.SMDShenShouItem vItem)
    {
        // An item can be strengthened when it has a non-negative Component, a row for its current
        // level whose Quality is not above the item's, and a row for the next level.
        if (vItem == null)
            return false;

        Shark.Tab_ShenShouEquipBase vEquip = Shark.DataInstance<Shark.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
        if (vEquip == null)
            return false;
        if (vEquip.Component < 0)
            return false;
        Shark.Tab_ShenShouEquipLevelUp vLevelUp = Shark.DataInstance<Shark.Tab_ShenShouEquipLevelUp>.Instance.GetDataById(vEquip.Component * 1000 + vItem.Level);
        if (vLevelUp == null)
            return false;
        if (vLevelUp.Quality > vEquip.Quality)
            return false;

        Shark.Tab_ShenShouEquipLevelUp vNext = Shark.DataInstance<Shark.Tab_ShenShouEquipLevelUp>.Instance.GetDataById(vEquip.Component * 1000 + vItem.Level + 1);
        if (vNext == null)
            return false;
        return true;
    }

    public bool IsBagFull()
    {
        //随便自定义一个很大的数字
        return m_ShenShouBagList.Count >= 99999;
    }
    #endregion

    #region 兽荒系相关
    /// <summary>
    /// 获取兽荒系数据
    /// </summary>
    public void InitShouHuangXiData(Shark.SMDShouHuanXiData _data)
    {
        // A null snapshot leaves both counters unchanged.
        if (_data == null) return;
        m_ShouHuangXiUnLockCount = _data.ActiveTime;
        m_ShouHuangXiLevel = _data.Level;
    }

    public void InitShouHuangXiData(Shark.GC_ActiveShouHuangXi_Ret vMsg)
    {
        if (vMsg == null) return;
        // Only fields flagged as Specified overwrite the stored values, so a partial message keeps
        // the others.
        if (vMsg.ActiveTimeSpecified)
        {
            m_ShouHuangXiUnLockCount = vMsg.ActiveTime;
        }
        if (vMsg.LevelSpecified)
        {
            m_ShouHuangXiLevel = vMsg.Level;
        }
    }

    /// <summary>
    /// 可否显示兽荒系红点
    /// </summary>
    public bool CanShowShouHuangXiRedPoint()
    {
        // Checks unlock, level-up and confirm in that order and stops at the first that is true.
        return CanShowShouHuangXiJiHuoRedPoint() || CanShowShouHuangXiLevelUpRedPoint() || CanSureJiHuoRedPoint() ;
    }
    /// <summary>
    /// After three unlocks with the level still 0, activation is waiting to be confirmed.
    /// </summary>
    private bool CanSureJiHuoRedPoint()
    {
        //确认激活
        if (ShouHuangXiUnLockCount == 3 && ShouHuangXiLevel == 0)
            return true;
        return false;
    }

    /// <summary>
    /// 可否显示兽荒系激活红点
    /// </summary>
    public bool CanShowShouHuangXiJiHuoRedPoint()
    {
        //只有可激活的时候才会判断
        if (ShouHuangXiUnLockCount < 3)
        {
            //先去神兽表中找对应配置找不到就返回解封红点不存在的情况-也就是不能解封，transID从0开始
            var shenshouConfig = Shark.DataInstance<Shark.Tab_ShouHuangXiLevelUp>.Instance.GetDataById(ShouHuangXiParam + ShouHuangXiUnLockCount);
            if (shenshouConfig == null) return false;
            // The next unlock row must exist as well; without it there is nothing further to
            // unlock.
            Shark.Tab_ShouHuangXiLevelUp next = Shark.DataInstance<Shark.Tab_ShouHuangXiLevelUp>.Instance.GetDataById(ShouHuangXiParam + ShouHuangXiUnLockCount + 1);
            if (next == null) return false;
            //找到就判断这个item是否足够消耗解封
            var itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(shenshouConfig.CostItemId);
            if (itemCount >= shenshouConfig.CostItemCount)
                return true;
        }
            
        return false;
    }


    /// <summary>
    /// 可否显示兽荒系升级红点
    /// </summary>
    public bool CanShowShouHuangXiLevelUpRedPoint()
    {
        //只有可解封级别大于1的时候才会判断
        if (ShouHuangXiLevel > 0)
        {
            // Level rows start at 2 * ShouHuangXiParam, so level 4 with the default reads row
            // 20004 for the cost and needs row 20005 to exist.
            var shouHuangXiConfig = Shark.DataInstance<Shark.Tab_ShouHuangXiLevelUp>.Instance.GetDataById(2 * ShouHuangXiParam + ShouHuangXiLevel);
            if (shouHuangXiConfig == null) return false;
            Shark.Tab_ShouHuangXiLevelUp next = Shark.DataInstance<Shark.Tab_ShouHuangXiLevelUp>.Instance.GetDataById(2 * ShouHuangXiParam + ShouHuangXiLevel + 1);
            if (next == null) return false;
            //升级道具数配置
            var itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(shouHuangXiConfig.CostItemId);
            if (itemCount >= shouHuangXiConfig.CostItemCount)
                return true;
        }
        return false;
    }

    #endregion
    /// <summary>
    /// Splits a config Id into its index and its type: with 10000, 20003 gives remainder 3 and type
    /// 2.
    /// </summary>
    public int GetRemainderByConfigId(int configId)
    {
        return configId % ShouHuangXiParam;
    }
    public int GetTypeByConfigId(int configId)
    {
        return configId / ShouHuangXiParam;
    }
}
