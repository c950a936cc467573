/*
 * Keeps the client's BenYuan items in two lists, bag and equipped. FillBenYuanData reloads them
 * wholesale, and the equip, unequip, refresh, add and delete methods patch single entries by Guid.
 * Most queries turn an item's Id into its Tab_BenYuanItemBase row to read Component, Quality and
 * Step, and they treat components 1 to 7 as the valid slots. Three comparison methods feed
 * List.Sort, and the red-point checks combine equipped slots, bag contents and backpack item
 * counts. Static helpers compute combat power, map numbers to dictionary strings and pack level-up
 * table ids.
 */
using System.Collections.Generic;
using Shark;

public class BenYuanData
{
    /// <summary>
    /// Returns the live list, not a copy, so a caller that adds or removes entries changes this
    /// object's equipped state directly.
    /// </summary>
    public List<SMDBenYuanItemUnit> EquipList
    {
        get
        {
            return m_EquipList;
        }
    }

    /// <summary>
    /// Also the live list; the swap, refresh and delete methods below edit it in place through this
    /// property or its field.
    /// </summary>
    public List<SMDBenYuanItemUnit> BagList
    {
        get
        {
            return m_BagList;
        }
    }

    /// <summary>
    /// Only stored and returned here; it is 0 after construction and -1 after CleanUp.
    /// </summary>
    public int CurrentItemId
    {
        get
        {
            return m_CurrentItemId;
        }
        set
        {
            m_CurrentItemId = value;
        }
    }

    public BenYuanData()
    {
        // Both lists exist from construction on, so every query works, and returns empty or
        // negative results, before the first FillBenYuanData.
        m_BagList = new List<SMDBenYuanItemUnit>();
        m_EquipList = new List<SMDBenYuanItemUnit>();
    }

    public void FillBenYuanData(List<SMDBenYuanItemUnit> vBagList, List<SMDBenYuanItemUnit> vEquipList)
    {
        // Clears and refills the existing list instances instead of keeping the arguments.
        // References handed out earlier through BagList and EquipList therefore keep seeing
        // current data, and later edits here never touch the caller's lists.
        m_BagList.Clear();
        m_BagList.AddRange(vBagList);

        m_EquipList.Clear();
        m_EquipList.AddRange(vEquipList);
    }

    /// <summary>
    /// 小于0，unit1靠前
    /// 大于0，unit2靠前
    /// 等于0，不变
    /// </summary>
    public int CompareTo(SMDBenYuanItemUnit unit1,SMDBenYuanItemUnit unit2)
    {
        // Comparison for List.Sort. An item whose table row is missing sorts after the other one.
        // Differing nonzero components sort ascending, and a component of 0 sorts after any
        // nonzero one. When both components are 0, only Quality decides, higher first. Otherwise
        // Quality, Step and StarCount each sort descending in that order. Example: components 3
        // and 5 give -1, so the 3 comes first.
        Tab_BenYuanItemBase unit_1 = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit1.Id);
        if (unit_1 == null)
        {
            return 1;
        }

        Tab_BenYuanItemBase unit_2 = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit2.Id);
        if (unit_2 == null)
        {
            return -1;
        }

        if(unit_1.Component != unit_2.Component)
        {
            if (unit_1.Component != 0 && unit_2.Component != 0)
            {
                return unit_1.Component < unit_2.Component ? -1 : 1;
            }
            else
            {
                if (unit_1.Component == 0)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
        }

        if(unit_1.Component == 0 && unit_2.Component == 0)
        {
            return unit_1.Quality > unit_2.Quality ? -1 : 1;
        }

        if (unit_1.Quality != unit_2.Quality)
        {
            return unit_1.Quality > unit_2.Quality ? -1 : 1;
        }

        if(unit_1.Step != unit_2.Step)
        {
            return unit_1.Step > unit_2.Step ? -1 : 1;
        }

        if(unit1.StarCount != unit2.StarCount)
        {
            return unit1.StarCount > unit2.StarCount ? -1 : 1;
        }

        return 0;
    }
    /// <summary>
    /// 小于0，unit1靠前
    /// 大于0，unit2靠前
    /// 等于0，不变
    /// </summary>
    public int CompareTo1(SMDBenYuanItemUnit unit1, SMDBenYuanItemUnit unit2)
    {
        // Same order as CompareTo, except that a component of 0 sorts before any nonzero component
        // instead of after it.
        Tab_BenYuanItemBase unit_1 = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit1.Id);
        if (unit_1 == null)
        {
            return 1;
        }

        Tab_BenYuanItemBase unit_2 = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit2.Id);
        if (unit_2 == null)
        {
            return -1;
        }

        if(unit_1.Component != unit_2.Component)
        {
            if (unit_1.Component != 0 && unit_2.Component != 0)
            {
                return unit_1.Component < unit_2.Component ? -1 : 1;
            }
            else
            {
                if (unit_1.Component == 0)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
        }

        if(unit_1.Component == 0 && unit_2.Component == 0)
        {
            return unit_1.Quality > unit_2.Quality ? -1 : 1;
        }

        if (unit_1.Quality != unit_2.Quality)
        {
            return unit_1.Quality > unit_2.Quality ? -1 : 1;
        }

        if(unit_1.Step != unit_2.Step)
        {
            return unit_1.Step > unit_2.Step ? -1 : 1;
        }

        if(unit1.StarCount != unit2.StarCount)
        {
            return unit1.StarCount > unit2.StarCount ? -1 : 1;
        }

        return 0;
    }

    /// <summary>
    /// Orders by Step alone, higher first, and items without a table row go last.
    /// GetBenYuanCompoundItem sorts with it, so after sorting the first element has the highest
    /// Step.
    /// </summary>
    public int CompareTo2(SMDBenYuanItemUnit unit1, SMDBenYuanItemUnit unit2)
    {
        Tab_BenYuanItemBase unit_1 = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit1.Id);
        if (unit_1 == null)
        {
            return 1;
        }

        Tab_BenYuanItemBase unit_2 = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit2.Id);
        if (unit_2 == null)
        {
            return -1;
        }

        return unit_1.Step > unit_2.Step ? -1 : 1;
    }

    public void EquipRefresh(long vGuid)
    {
        // Swaps a bag item into its slot. The first bag entry with this Guid leaves the bag. The
        // first equipped item with the same Component moves to the end of the bag. The new item is
        // then appended to the equipped list. A Guid that is not in the bag changes nothing.
        for (int i = 0; i < BagList.Count; i++)
        {
            SMDBenYuanItemUnit unit = BagList[i];
            if (unit.Guid == vGuid)//找到此装备
            {
                //从背包里面移除
                BagList.RemoveAt(i);

                Tab_BenYuanItemBase item = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit.Id);
                if (item == null)
                {
                    return;
                }

                // The break limits the swap to one equipped item per component; the other equipped
                // entries keep their order.
                for (int j = 0; j < EquipList.Count; j++)
                {
                    SMDBenYuanItemUnit unitEquiped = EquipList[j];
                    Tab_BenYuanItemBase itemEquiped = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unitEquiped.Id);
                    if(itemEquiped == null)
                    {
                        return;
                    }
                    if(itemEquiped.Component == item.Component)
                    {
                        EquipList.RemoveAt(j);
                        BagList.Add(unitEquiped);
                        break;
                    }
                }

                EquipList.Add(unit);
                return;
            }
        }
    }

    public void UnEquipRefresh(long vGuid)
    {
        // Moves the first equipped entry with this Guid to the end of the bag. An unknown Guid
        // changes nothing, and no event is fired here.
        for (int i = 0; i < EquipList.Count; i++)
        {
            SMDBenYuanItemUnit unit = EquipList[i];
            if(unit.Guid == vGuid)
            {
                EquipList.RemoveAt(i);
                BagList.Add(unit);
                return;
            }
        }
    }

    public void RefreshBenYuanItem(SMDBenYuanItemUnit vUnit)
    {
        // Replaces an existing entry with the same Guid in place, looking in the bag first and
        // then among equipped items. A Guid found in neither list is not added, and null entries
        // are skipped.
        if(vUnit == null)
        {
            return;
        }

        bool bRefresh = false;

        for(int i = 0;i<BagList.Count;i++)
        {
            SMDBenYuanItemUnit unit = BagList[i];
            if(unit != null)
            {
                if(unit.Guid == vUnit.Guid)
                {
                    BagList[i] = vUnit;
                    bRefresh = true;
                    break;
                }
            }
        }

        if (!bRefresh)
        {
            for (int i = 0; i < EquipList.Count; i++)
            {
                SMDBenYuanItemUnit unit = EquipList[i];
                if (unit != null)
                {
                    if (unit.Guid == vUnit.Guid)
                    {
                        EquipList[i] = vUnit;
                        break;
                    }
                }
            }
        }
    }

    public void AddBenYuanItem(GC_AddBenYuanItem vMsg)
    {
        // Appends every unit from the message to the bag without checking for Guids already held,
        // then fires the bag-update event. The equipped list is untouched.
        m_BagList.AddRange(vMsg.EquipList);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBenYuanBagList);
    }

    public void DeleteBenYuanItem(List<long> vGuidList)
    {
        // Only bag entries are removed. A null or empty list returns before the event; otherwise
        // the event fires once, after all removals, not once per Guid.
        if(vGuidList == null || vGuidList.Count == 0)
        {
            return;
        }
        for(int i = 0;i<vGuidList.Count;i++)
        {
            DeleteItem(vGuidList[i]);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBenYuanBagList);
    }

    private void DeleteItem(long lGuid)
    {
        // Scans from the end and removes only the last bag entry with this Guid; a Guid that is
        // not found is ignored.
        for(int i = m_BagList.Count -1;i>= 0;i--)
        {
            if(m_BagList[i].Guid == lGuid)
            {
                m_BagList.RemoveAt(i);
                return;
            }
        }
    }

    //获取背包+已装备
    public int GetBenYuanItemCountById(int nId)
    {
        // Counts bag and equipped units whose Id matches nId once the tens and hundreds digits are
        // dropped. The key is Id/1000*1000 + Id%10, so 12345 and 12375 both give 12005 and count
        // together. A negative nId returns 0.
        int nCount = 0;
        if(nId<0)
        {
            return nCount;
        }

        for(int i = 0;i<BagList.Count;i++)
        {
            SMDBenYuanItemUnit unit = BagList[i];
            if(unit != null)
            {
                if(unit.Id / 1000 * 1000 + unit.Id % 10 == nId / 1000 * 1000 + nId % 10)
                {
                    nCount++;
                }
            }
        }

        for(int i = 0;i<EquipList.Count;i++)
        {
            SMDBenYuanItemUnit unit = EquipList[i];
            if (unit != null)
            {
                if (unit.Id / 1000 * 1000 + unit.Id % 10 == nId / 1000 * 1000 + nId % 10)
                {
                    nCount++;
                }
            }
        }

        return nCount;
    }

    public SMDBenYuanItemUnit GetBenYuanCompoundItem(int nId)
    {
        // Collects bag and equipped units with the same loose Id key as GetBenYuanItemCountById.
        // It then sorts them with CompareTo2, so the unit returned has the highest Step. Returns
        // null when nothing matches.
        SMDBenYuanItemUnit unit = null;
        List<SMDBenYuanItemUnit> items = new List<SMDBenYuanItemUnit>();
        for (int i = 0; i < BagList.Count; i++)
        {
            SMDBenYuanItemUnit unitBag = BagList[i];
            if (unitBag != null)
            {
                if (unitBag.Id / 1000 * 1000 + unitBag.Id % 10 == nId / 1000 * 1000 + nId % 10)
                {
                    items.Add(unitBag);
                }
            }
        }

        for (int i = 0; i < EquipList.Count; i++)
        {
            SMDBenYuanItemUnit unitEquip = EquipList[i];
            if (unitEquip != null)
            {
                if (unitEquip.Id / 1000 * 1000 + unitEquip.Id % 10 == nId / 1000 * 1000 + nId % 10)
                {
                    items.Add(unitEquip);
                }
            }
        }
        if (items.Count > 0)
        {
            items.Sort(CompareTo2);
            unit = items[0];
        }

        return unit;
    }

    public SMDBenYuanItemUnit GetBenYuanItemInBagByGuid(long lGuid)
    {
        // Returns the first bag entry with this Guid, or null.
        for(int i = 0;i<m_BagList.Count;i++)
        {
            if(m_BagList[i].Guid == lGuid)
            {
                return m_BagList[i];
            }
        }
        return null;
    }

    public SMDBenYuanItemUnit GetBenYuanItemInEquipByGuid(long lGuid)
    {
        // Returns the first equipped entry with this Guid, or null.
        for (int i = 0; i < m_EquipList.Count; i++)
        {
            if (m_EquipList[i].Guid == lGuid)
            {
                return m_EquipList[i];
            }
        }
        return null;
    }

    public SMDBenYuanItemUnit GetBenYuanItemInEquipByComponent(EBenYuanComponent vComponent)
    {
        // Only components 1 to 7 are looked up. The scan ends with null at the first equipped unit
        // whose table row is missing, even if a later unit would match.
        if((int)vComponent < 1 || (int)vComponent >= 8)
        {
            return null;
        }
        for(int i = 0;i<EquipList.Count;i++)
        {
            SMDBenYuanItemUnit unit = EquipList[i];
            Tab_BenYuanItemBase item = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit.Id);
            if(item == null)
            {
                return null;
            }
            if(item.Component == (int)vComponent)
            {
                return unit;
            }
        }

        return null;
    }

    public static int GetCombatPower(SMDBenYuanItemUnit vItem)
    {
        // First sums Ratio times value over the table's attributes, reading AttrValueList at the
        // same index as AttrIdList. Then it adds the unit's extra attributes, where each entry
        // packs value*100 + attribute id: 1507 gives attribute 7 and value 15. The int cast
        // truncates the float total toward zero, and a unit without a table row scores 0.
        Tab_BenYuanItemBase itemBase = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(vItem.Id);
        float fCombatPower = 0;
        if (itemBase != null)
        {
            for (int i = 0; i < itemBase.AttrIdList.Count; i++)
            {
                Tab_AttrPowerBase attrBase = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(itemBase.AttrIdList[i]);
                if (attrBase != null)
                {
                    fCombatPower += attrBase.Ratio * itemBase.AttrValueList[i];
                }
            }
            if (vItem.AttrAndValue != null && vItem.AttrAndValue.Count > 0)
            {
                for (int i = 0; i < vItem.AttrAndValue.Count; i++)
                {
                    int id = vItem.AttrAndValue[i] % 100;
                    Tab_AttrPowerBase attrBase = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(id);
                    if (attrBase != null)
                    {
                        fCombatPower += attrBase.Ratio * (vItem.AttrAndValue[i] / 100);
                    }
                }
            }
        }

        return (int)fCombatPower;
    }

    public List<SMDBenYuanItemUnit> GetSellItemList()
    {
        // Works on a copy of the bag and returns a new list, so callers can edit the result
        // without touching BagList. A unit is kept only if it has a table row, a component from 1
        // to 7, Quality exactly 2 and a positive SellPrice.
        List<SMDBenYuanItemUnit> items = new List<SMDBenYuanItemUnit>();
        items.AddRange(BagList);
        List<SMDBenYuanItemUnit> sellItems = new List<SMDBenYuanItemUnit>();

        for (int i = 0; i < items.Count; i++)
        {
            SMDBenYuanItemUnit unit = items[i];
            if (unit == null)
            {
                continue;
            }
            Tab_BenYuanItemBase itemBase = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit.Id);
            if (itemBase == null)
            {
                continue;
            }
            if (itemBase.Component < 1 || itemBase.Component >= 8)
            {
                continue;
            }
            if(itemBase.Quality != 2)
            {
                continue;
            }
            if(itemBase.SellPrice <=0)
            {
                continue;
            }
            sellItems.Add(unit);
        }

        return sellItems;
    }

    public bool CheckLevelUpByItemCount()
    {
        // Needs at least 10 bag items. The mission value is then taken modulo 1000 and subtracted
        // from 30, so the check passes when that remainder is at most 25. Example: a value of 1020
        // gives 30 - 20 = 10, which is at least 5, so the result is true.
        bool bRedPoint = false;
        //检查此本源item数量
        if(BagList.Count >= 10)
        {
            //获取已刷新次数
            int nCount = (int)GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_BenYuanCastCount);
            int nNextCount = 30 - nCount % 1000;
            bRedPoint = nNextCount >= 5;
        }
        return bRedPoint;
    }

    public bool CheckEquipRedPoint()
    {
        // Both lists come from a pool and go back in finally, which also runs on every early
        // return and after a logged exception. The result is true only when some component from 1
        // to 7 has nothing equipped and the bag holds a unit of that component. A null unit or a
        // missing table row in either scan answers false.
        List<EBenYuanComponent> haveComponents = MyListPool<EBenYuanComponent>.Get();
        List<EBenYuanComponent> unhaveComponents = MyListPool<EBenYuanComponent>.Get();
        try
        {
            for (int i = 0; i < EquipList.Count; i++)
            {
                SMDBenYuanItemUnit unit = EquipList[i];
                if (unit == null)
                {
                    return false;
                }
                Tab_BenYuanItemBase item = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit.Id);
                if (item == null)
                {
                    return false;
                }
                haveComponents.Add((EBenYuanComponent)item.Component);
            }

            // With nothing equipped, all seven components count as missing.
            for (int i = 1; i<= 7; i++)
            {
                EBenYuanComponent component = (EBenYuanComponent)i;
                if ((int)component < 1 || (int)component >= 8)
                {
                    return false;
                }
                if (!haveComponents.Contains(component))
                {
                    unhaveComponents.Add(component);
                }
            }

            // With all seven components equipped, the answer is false and the bag is not scanned.
            if(unhaveComponents.Count == 0)
            {
                return false;
            }

            for(int i = 0;i<unhaveComponents.Count;i++)
            {
                EBenYuanComponent unhaveComponent = unhaveComponents[i];
                for (int j = 0; j < BagList.Count; j++)
                {
                    SMDBenYuanItemUnit unit = BagList[j];
                    if (unit == null)
                    {
                        return false;
                    }
                    Tab_BenYuanItemBase item = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit.Id);
                    if (item == null)
                    {
                        return false;
                    }
                    if (item.Component == (int)unhaveComponent)
                    {
                        return true;
                    }
                }
            }
        }
        catch (System.Exception e)
        {
            LogModule.ErrorLog(e.ToString());
        }
        finally
        {
            MyListPool<EBenYuanComponent>.Recycle(haveComponents);
            MyListPool<EBenYuanComponent>.Recycle(unhaveComponents);
        }

        return false;
    }

    public bool CheckStepUpRedPoint()
    {
        // Returns true as soon as any equipped unit passes IsItemMaxLevel. A null entry ends the
        // scan with false.
        for(int i = 0;i<EquipList.Count;i++)
        {
            SMDBenYuanItemUnit unit = EquipList[i];
            if (unit == null)
            {
                return false;
            }
            if (IsItemMaxLevel(unit))
            {
                return true;
            }
        }
        return false;
    }

    public bool CheckRedPoint()
    {
        // The || short-circuits, so the step-up scan runs only when the equip check is false.
        return CheckEquipRedPoint() || CheckStepUpRedPoint();
    }

    public bool CanCompoundBenYuan(int nId, bool bShowTips = false)
    {
        // Checks, in order, that the compound row exists, that Type/100 is 8 (as in 801), and that
        // the player level reaches LevelVisible. It then checks three requirements by index: index
        // 0 is counted among BenYuan units with the loose Id match of GetBenYuanItemCountById,
        // while indexes 1 and 2 are counted in the general backpack. RequireIDList and
        // RequireNumList must hold at least three entries. Tips show only when bShowTips is set,
        // and every shortfall shows the same tip 25114.
        Tab_ItemCompoundBase itemCompoundBase = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(nId);
        if (itemCompoundBase == null)
        {
            return false;
        }

        if (itemCompoundBase.Type / 100 != 8)
        {
            return false;
        }

        int nLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        if (nLevel < itemCompoundBase.LevelVisible)
        {
           //你需要达到Lvl_SubPassTurn才能合成此物品。
            if(bShowTips)
            {
                MessageTipManager.ShowTips(25113, Utils.GetLvlString(itemCompoundBase.LevelVisible, true));
            }
            return false;
        }

        // A negative required id rejects the compound outright, before any count is checked.
        if (itemCompoundBase.RequireIDList[0] < 0)
        {
            return false;
        }

        if (itemCompoundBase.RequireIDList[1] < 0)
        {
            return false;
        }

        if (itemCompoundBase.RequireIDList[2] < 0)
        {
            return false;
        }

        //背包本源道具
        int nCount = GetBenYuanItemCountById(itemCompoundBase.RequireIDList[0]);
        if (nCount < itemCompoundBase.RequireNumList[0])
        {
            if (bShowTips)
            {
                MessageTipManager.ShowTips(25114);
            }
            return false;
        }

        int nRequireCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemCompoundBase.RequireIDList[1]);
        if (nRequireCount < itemCompoundBase.RequireNumList[1])
        {
            if (bShowTips)
            {
                MessageTipManager.ShowTips(25114);
            }
            return false;
        }

        int nRequireCountCoin = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemCompoundBase.RequireIDList[2]);
        if (nRequireCountCoin < itemCompoundBase.RequireNumList[2])
        {
            if (bShowTips)
            {
                MessageTipManager.ShowTips(25114);
            }
            return false;
        }

        return true;
    }

    public bool CanShowCombatArrow(SMDBenYuanItemUnit vUnit)
    {
        // True when no unit of the same component is equipped, or when this unit's combat power is
        // strictly higher. Equal power gives false, as do a missing table row and components
        // outside 1 to 7.
        Tab_BenYuanItemBase item = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(vUnit.Id);
        if(item == null)
        {
            return false;
        }

        EBenYuanComponent component = (EBenYuanComponent)item.Component;
        if ((int)component < 1 || (int)component >= 8)
        {
            return false;
        }

        SMDBenYuanItemUnit unitEquiped = GetBenYuanItemInEquipByComponent(component);
        if(unitEquiped == null)
        {
            return true;
        }

        int nCombatPower1 = BenYuanData.GetCombatPower(unitEquiped);
        int nCombatPower2 = BenYuanData.GetCombatPower(vUnit);

        if(nCombatPower2 > nCombatPower1)
        {
            return true;
        }

        return false;
    }

    public bool FindItemByComponetInBag(EBenYuanComponent vComponent)
    {
        // Searches the bag for a unit of the given component. As in
        // GetBenYuanItemInEquipByComponent, the scan ends with false at the first unit whose table
        // row is missing.
        if ((int)vComponent < 1 || (int)vComponent >= 8)
        {
            return false;
        }

        for (int i = 0; i < BagList.Count; i++)
        {
            SMDBenYuanItemUnit unit = BagList[i];
            Tab_BenYuanItemBase item = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit.Id);
            if (item == null)
            {
                return false;
            }
            if (item.Component == (int)vComponent)
            {
                return true;
            }
        }

        return false;
    }
    /// <summary>
    /// 判断是否升阶满级
    /// </summary>
    public bool IsItemMaxLevel(SMDBenYuanItemUnit vUnit)
    {
        // Returns true only when all of these hold: the unit sits exactly at MaxLevel, its Step is
        // not 12, a level-up row exists for the id built by GetLevelUpId, and the backpack holds
        // at least ItemCount of its ItemId. A unit below MaxLevel gives false.
        if(vUnit == null)
        {
            return false;
        }

        Tab_BenYuanItemBase item = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(vUnit.Id);
        if(item == null)
        {
            return false;
        }
        if(vUnit.Level == item.MaxLevel)
        {
            // Step 12 returns false before any level-up lookup.
            if(item.Step == 12)
            {
                return false;
            }
            int nId = GetLevelUpId(item.Component, item.Quality, (int)item.Step, vUnit.Level);
            Tab_BenYuanItemLevelUp itemLevelUp = DataInstance<Tab_BenYuanItemLevelUp>.Instance.GetDataById(nId);
            if(itemLevelUp == null)
            {
                return false;
            }
            int nItemId = itemLevelUp.ItemId;//道具id
            int nItemCount = itemLevelUp.ItemCount;//道具数量
            if (nItemId < 0)
            {
                return false;
            }
            int nBagCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId);
            if (nBagCount < nItemCount)
            {
                return false;
            }

            return true;
        }
        return false;
    }

    public bool IsEquiped(long lGuid)
    {
        // True when any equipped entry has this Guid; bag entries are not checked.
        for(int i = 0;i<m_EquipList.Count;i++)
        {
            if(m_EquipList[i].Guid == lGuid)
            {
                return true;
            }
        }
        return false;
    }

    #region 名字
    public static string GetJieLvl2(int nJie)
    {
        // Formats dictionary entry 2003046 with nJie.
        return StrDictionary.GetClientDictionaryString(2003046, nJie);
    }

    public static string GetJieLvl3(int nJie)
    {
        // Step 1 returns the bare step name. Steps 2 to 15 wrap the name in dictionary entry
        // 2003047. Any other value, including 0 and negatives, returns entry 2003048 with no step
        // name.
        switch (nJie)
        {
            case 1:
                {
                    return Utils.GetStepName(nJie);
                }
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
                {
                    return StrDictionary.GetClientDictionaryString(2003047, Utils.GetStepName(nJie));
                }
            default:
                {
                    return StrDictionary.GetClientDictionaryString(2003048);
                }
        }
    }

    public static string GetTypeName(int type)
    {
        // Types 1 to 3 each have their own entry, and every other value falls to 2003052, so the
        // -1 start value is always overwritten.
        int Id = -1;
        switch (type)
        {
            case 1:
                Id = 2003049;
                break;
            case 2:
                Id = 2003050;
                break;
            case 3:
                Id = 2003051;
                break;
            default:
                Id = 2003052;
                break;
        }
        return StrDictionary.GetClientDictionaryString(Id);
    }

    public static string GetComponentName(int nComponent)
    {
        // Components 1 to 7 map to entries 2003053 to 2003059. Any other value leaves Id at -1 and
        // returns an empty string.
        int Id = -1;
        switch (nComponent)
        {
            case 1:
                Id = 2003053;
                break;
            case 2:
                Id = 2003054;
                break;
            case 3:
                Id = 2003055;
                break;
            case 4:
                Id = 2003056;
                break;
            case 5:
                Id = 2003057;
                break;
            case 6:
                Id = 2003058;
                break;
            case 7:
                Id = 2003059;
                break;
        }
        if (Id != -1)
        {
            return StrDictionary.GetClientDictionaryString(Id);
        }
        return string.Empty;
    }

    public static string GetComponentName1(int nComponent)
    {
        // Same mapping as GetComponentName, except that other values get entry 2003060, so a
        // string is looked up for every input.
        int Id = -1;
        switch (nComponent)
        {
            case 1:
                Id = 2003053;
                break;
            case 2:
                Id = 2003054;
                break;
            case 3:
                Id = 2003055;
                break;
            case 4:
                Id = 2003056;
                break;
            case 5:
                Id = 2003057;
                break;
            case 6:
                Id = 2003058;
                break;
            case 7:
                Id = 2003059;
                break;
            default:
                Id = 2003060;
                break;
        }
        if (Id != -1)
        {
            return StrDictionary.GetClientDictionaryString(Id);
        }
        return string.Empty;
    }
    #endregion

    public static int GetLevelUpId(int nComponent, int nQuality, int nJie, int nLevel)
    {
        // Packs the four values into decimal digit bands. Example: component 3, quality 2, step 5
        // and level 40 give 3000000 + 200000 + 5000 + 40 = 3205040. The bands stay separate only
        // while level is below 1000, step below 100 and quality below 10.
        return nComponent * 1000000 + nQuality * 100000 + nJie * 1000 + nLevel;
    }

    public void CleanUp()
    {
        // Resets only CurrentItemId; the bag and equipped lists keep their contents until the next
        // FillBenYuanData.
        m_CurrentItemId = -1;
    }

    #region Data Define

    //背包道具
    private List<SMDBenYuanItemUnit> m_BagList;

    //已装备道具
    private List<SMDBenYuanItemUnit> m_EquipList;

    /// <summary>
    /// 0 from construction until CleanUp sets it to -1; only the property and CleanUp touch it
    /// here.
    /// </summary>
    private int m_CurrentItemId;

    #endregion
}
