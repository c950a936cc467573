/*
 * Keeps the client-side copy of a player's runes: an ordered list of ordinary slot units, a bag
 * list, and two special slots held as nullable references. Init replaces everything from an
 * SMDRuneData snapshot. The equip, demount, level and Jie setters then edit this state in place.
 * Ordinary slots keep their own objects and only have their field values rewritten, while bag
 * units move by reference into and out of the special slots. The query methods combine this state
 * with the Tab_RuneAttr, Tab_RuneLevelExp, Tab_RuneJieExp and Tab_CommonItem tables to decide
 * equipping, upgrades, red-point hints, decomposition yield, experience totals and sort order.
 */
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class RuneData
{
    /// <summary>
    /// Slots are addressed by index 0 to 7, and the list length is the number of unlocked slots; an
    /// entry whose Guid is negative is an empty placeholder.
    /// </summary>
    public List<SMDRuneDataUnit> EquipedRuneList = new List<SMDRuneDataUnit>();                     // 可装备的法宝 (前8个)

    /// <summary>
    /// Bag units are matched by Guid, and every lookup here takes the first match.
    /// </summary>
    public List<SMDRuneDataUnit> RuneDataBag = new List<SMDRuneDataUnit>();                         // 背包列表

    /// <summary>
    /// Addressed as index 8 by the index-based methods; null means empty, and the constructor's
    /// CleanUp call replaces this initial instance with null.
    /// </summary>
    public SMDRuneDataUnit SpecialRune1 = new SMDRuneDataUnit();

    /// <summary>
    /// Addressed as index 9 by the index-based methods, with the same null-means-empty rule.
    /// </summary>
    public SMDRuneDataUnit SpecialRune2 = new SMDRuneDataUnit();

    public bool m_bSort = false;

    /// <summary>
    /// Scratch list reused by GetAllEquipRune, so each call clears and refills the same instance
    /// that earlier callers received.
    /// </summary>
    private List<SMDRuneDataUnit> nAllEquipedRune = new List<SMDRuneDataUnit>();

    public RuneData()
    {
        CleanUp();
    }

    /// <summary>
    /// Returns every non-null slot unit, including empty placeholders because they are real
    /// objects, followed by whichever special runes are set. The result is the shared scratch list,
    /// so a caller that needs the old contents must copy it before calling again.
    /// </summary>
    public List<SMDRuneDataUnit> GetAllEquipRune()
    {
        nAllEquipedRune.Clear();
        
        for (int i = 0; i < EquipedRuneList.Count; i++)
        {
            if (EquipedRuneList[i] != null)
            {
                nAllEquipedRune.Add(EquipedRuneList[i]);
            }
        }
        if (SpecialRune1 != null)
        {
            nAllEquipedRune.Add(SpecialRune1);
        }
        if (SpecialRune2 != null)
        {
            nAllEquipedRune.Add(SpecialRune2);
        }

        return nAllEquipedRune;
    }

    /// <summary>
    /// Nulling the specials here is what makes both special slots start empty, overriding the field
    /// initialisers.
    /// </summary>
    public void CleanUp()
    {
        EquipedRuneList.Clear();
        RuneDataBag.Clear();
        
        SpecialRune1 = null;
        SpecialRune2 = null;
    }

    /// <summary>
    /// Clears first, so repeated Init calls replace the state rather than append to it. AddRange
    /// copies element references, so the units stay shared with vData, and the special runes are
    /// the very objects vData holds.
    /// </summary>
    public void Init(SMDRuneData vData)
    {
        CleanUp();

        EquipedRuneList.AddRange(vData.EquipedRuneList);
        RuneDataBag.AddRange(vData.RuneBagList);

        SpecialRune1 = vData.SpecialRune1;
        SpecialRune2 = vData.SpecialRune2;
    }

    /// <summary>
    /// Scans the bag only; equipped and special runes are not searched, and null is returned when
    /// nothing matches.
    /// </summary>
    public SMDRuneDataUnit GetRuneUnitInBagByGuid(long lGuid)
    {
        for (int i = 0; i < RuneDataBag.Count; i++)
        {
            SMDRuneDataUnit unit = RuneDataBag[i];
            if (unit.Guid == lGuid)
            {
                return unit;
            }
        }

        return null;
    }

    /// <summary>
    /// A slot counts as locked when its index lies outside the unlocked count. With three holes,
    /// index 3 and above report true, as does any negative index.
    /// </summary>
    public bool IsEquipedRuneLock(int nIndex)
    {
        if (nIndex < 0 || nIndex >= EquipedRuneList.Count)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns null for out-of-range indexes, null entries and slots whose _Guid is negative, so
    /// callers can treat a null result as an empty or unusable slot.
    /// </summary>
    public SMDRuneDataUnit GetEquipedRuneUnitByIndex(int nIndex)
    {
        if (nIndex < 0 || nIndex >= EquipedRuneList.Count)
        {
            return null;
        }

        SMDRuneDataUnit unit =  EquipedRuneList[nIndex];
        if (unit == null)
        {
            return null;
        }

        if (unit._Guid < 0)
        {
            return null;
        }

        return unit;
    }

    /// <summary>
    /// 装备一个法宝
    /// </summary>
    public void EquipRuneUnit(long lGuid, int nIndex)
    {
        // The rune must be in the bag, and the slot must be unlocked and non-null; otherwise
        // nothing changes.
        SMDRuneDataUnit vUnit = GetRuneUnitInBagByGuid(lGuid);
        if (vUnit == null)
        {
            return;
        }

        if (nIndex < 0 || nIndex >= EquipedRuneList.Count)
        {
            return;
        }

        SMDRuneDataUnit oldUnit = EquipedRuneList[nIndex];
        if (oldUnit == null)
        {
            return;
        }

        // The slot object stays in EquipedRuneList and only its fields are rewritten, so the old
        // values are saved before the bag unit's values are copied in.
        int nOldId = oldUnit.Id;
        int nOldLevel = oldUnit.Level;
        long nOldGuid = oldUnit.Guid;
        int nOldJie = oldUnit.Jie;

        oldUnit.Guid = vUnit.Guid;
        oldUnit.Id = vUnit.Id;
        oldUnit.Level = vUnit.Level;
        oldUnit.Jie = vUnit.Jie;

        // Only a Guid above zero counts as an occupied slot, so 0 and -1 both take the else
        // branch. When the slot is occupied, the bag unit receives the old values, which is a swap
        // that leaves the bag count unchanged. When it is empty, for example slot Guid -1 and bag
        // Guid 42, the slot ends up holding 42 and the bag entry is removed.
        if (nOldGuid > 0)
        {
            vUnit.Id = nOldId;
            vUnit.Level = nOldLevel;
            vUnit.Guid = nOldGuid;
            vUnit.Jie = nOldJie;
        }
        else
        {
            RuneDataBag.Remove(vUnit);
        }
    }

    /// <summary>
    /// nType 1 or 2 picks the special slot, and that slot must be empty, so replacing an equipped
    /// special needs DemountSpecial first. Unlike ordinary slots, the bag object itself becomes the
    /// special rune.
    /// </summary>
    public void EquipSpecialRune(long lGuid, int nType)
    {
        SMDRuneDataUnit vUnit = GetRuneUnitInBagByGuid(lGuid);
        if (vUnit == null)
        {
            return;
        }

        if (nType == 1)
        {
            if (SpecialRune1 != null)
            {
                return;
            }

            SpecialRune1 = vUnit;
        }
        else if (nType == 2)
        {
            if (SpecialRune2 != null)
            {
                return;
            }

            SpecialRune2 = vUnit;
        }
        else
        {
            return;
        }

        // Removes the bag entry by reference identity rather than by Guid, since that same object
        // now sits in the special slot.
        for (int i = 0; i < RuneDataBag.Count; i++)
        {
            if (RuneDataBag[i] == vUnit)
            {
                RuneDataBag.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Moves the special rune object to the end of the bag and empties the slot; an unknown type or
    /// an already empty slot changes nothing.
    /// </summary>
    public void DemountSpecial(int nType)
    {
        SMDRuneDataUnit vRuneUnit = null;

        if (nType == 1)
        {
            if (SpecialRune1 == null)
            {
                return;
            }

            vRuneUnit = SpecialRune1;
            SpecialRune1 = null;
        }
        else if (nType == 2)
        {
            if (SpecialRune2 == null)
            {
                return;
            }

            vRuneUnit = SpecialRune2;
            SpecialRune2 = null;
        }
        else
        {
            return;
        }

        RuneDataBag.Add(vRuneUnit);
    }

    public void DemountRune(int nIndex)
    {
        if (nIndex < 0 || nIndex >= EquipedRuneList.Count)
        {
            return;
        }

        SMDRuneDataUnit unit = EquipedRuneList[nIndex];
        if (unit == null)
        {
            return;
        }

        // A fresh bag unit is built because the slot object stays in the list and is reset in
        // place below; adding the slot object itself would let that reset wipe the bag entry too.
        SMDRuneDataUnit vNewUnit = new SMDRuneDataUnit();
        vNewUnit.Guid = unit.Guid;
        vNewUnit.Id = unit.Id;
        vNewUnit.Level = unit.Level;
        vNewUnit.Jie = unit.Jie;

        RuneDataBag.Add(vNewUnit);

        // Guid -1 is what CanShowRedPoint and EquipRuneUnit read as an empty slot; Level goes back
        // to 1 and Jie to 0.
        EquipedRuneList[nIndex].Guid = -1;
        EquipedRuneList[nIndex].Id = -1;
        EquipedRuneList[nIndex].Level = 1;
        EquipedRuneList[nIndex].Jie = 0;

        // Listeners receive the index of the slot that was just cleared.
        CEventManager.Instance.FireEvent(EEventType.Event_RuneDemountRet, nIndex);

    }

    /// <summary>
    /// 是否所有位置都已解锁
    /// </summary>
    public bool IsAllUnLock()
    {
        // Eight is the slot cap, the same limit AddRuneHole enforces.
        return EquipedRuneList.Count >= 8;
    }

    /// <summary>
    /// Each call appends one placeholder slot, unlocking the next index, until eight exist; further
    /// calls do nothing. Jie is left at whatever a new SMDRuneDataUnit starts with.
    /// </summary>
    public void AddRuneHole()
    {
        if (EquipedRuneList.Count >= 8)
        {
            return;
        }

        SMDRuneDataUnit unit = new SMDRuneDataUnit();

        unit.Guid = -1;
        unit.Id = -1;
        unit.Level = -1;

        EquipedRuneList.Add(unit);
    }

    /// <summary>
    /// Each Guid removes at most one bag entry, and Guids that are not in the bag are ignored.
    /// </summary>
    public void RemoveRuneUnit(List<long> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            RemoveRuneUnitInBagByGuid(list[i]);
        }
    }

    /// <summary>
    /// 从背包列表移除一个法宝单位
    /// </summary>
    public void RemoveRuneUnitInBagByGuid(long lGuid)
    {
        // Stops after the first match, so removing duplicate Guids from the bag takes repeated
        // calls.
        for (int i = 0; i < RuneDataBag.Count; i++)
        {
            SMDRuneDataUnit unit = RuneDataBag[i];
            if (unit.Guid == lGuid)
            {
                RuneDataBag.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// 设置符文的等级
    /// </summary>
    public void SetRuneUnitLevel(int nIndex, int nLevel)
    {
        SMDRuneDataUnit unit = null;

        // Index 0 to 7 addresses ordinary slots through GetEquipedRuneUnitByIndex, which also
        // rejects empty or locked slots. Index 8 and 9 address the special runes. Any other index
        // leaves unit null, and the call does nothing.
        if (nIndex > 7)
        {
            if (nIndex == 8)
            {
                unit = SpecialRune1;
            }
            else if (nIndex == 9)
            {
                unit = SpecialRune2;
            }
        }
        else
        {
            unit = GetEquipedRuneUnitByIndex(nIndex);
        }
        

        if (unit != null)
        {
            unit.Level = nLevel;
        }
    }

    /// <summary>
    /// Uses the same index mapping and null handling as SetRuneUnitLevel, but writes Jie instead of
    /// Level.
    /// </summary>
    public void SetRuneUnitJie(int nIndex, int nJie)
    {
        SMDRuneDataUnit unit = null;

        if (nIndex > 7)
        {
            if (nIndex == 8)
            {
                unit = SpecialRune1;
            }
            else if (nIndex == 9)
            {
                unit = SpecialRune2;
            }
        }
        else
        {
            unit = GetEquipedRuneUnitByIndex(nIndex);
        }


        if (unit != null)
        {
            unit.Jie = nJie;
        }
    }

    /// <summary>
    /// 已装备的法宝是否有相同属性
    /// </summary>
    public bool EquipedRuneContainAttr(int nId, int nExcept)
    {
        // Looks up the candidate's attribute list and compares it with each filled ordinary slot
        // except index nExcept. Special runes are not checked, and passing -1 excludes no slot.
        Tab_RuneAttr vInsertData = DataInstance<Tab_RuneAttr>.Instance.GetDataById(nId);
        if (vInsertData == null)
        {
            return false;
        }

        for (int i = 0; i < EquipedRuneList.Count; i++)
        {
            if (i == nExcept)
            {
                continue;
            }

            SMDRuneDataUnit unit = GetEquipedRuneUnitByIndex(i);
            if (unit == null)
            {
                continue;
            }

            Tab_RuneAttr vData = DataInstance<Tab_RuneAttr>.Instance.GetDataById(unit.Id);
            if (vData == null)
            {
                continue;
            }

            // Negative attribute ids are skipped on both sides, so they never cause a match.
            // Example: a candidate with [3, -1] against a slot holding [5, 3] returns true on the
            // shared 3.
            for (int j = 0; j < vData.AttrIDList.Count; j++)
            {
                if (vData.AttrIDList[j] < 0)
                {
                    continue;
                }

                for (int n = 0; n < vInsertData.AttrIDList.Count; n++)
                {
                    if (vInsertData.AttrIDList[n] < 0)
                    {
                        continue;
                    }

                    if (vInsertData.AttrIDList[n] == vData.AttrIDList[j])
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// 是否可以升级
    /// </summary>
    public bool CanLevelUp(int nIndex)
    {
        // Index mapping is 0 to 7 for ordinary slots and 8 and 9 for the special runes.
        SMDRuneDataUnit unit = null;

        if (nIndex > 7)
        {
            if (nIndex == 8)
            {
                unit = SpecialRune1;
            }
            else if (nIndex == 9)
            {
                unit = SpecialRune2;
            }
        }
        else
        {
            unit = GetEquipedRuneUnitByIndex(nIndex);
        }
        
        if (unit == null)
        {
            return false;
        }

        Tab_RuneAttr vFabaoData = DataInstance<Tab_RuneAttr>.Instance.GetDataById(unit.Id);
        if (vFabaoData == null)
        {
            return false;
        }

        // The cost row is keyed by the rune's current level, and the column by LevelupType - 1.
        // For example, Level 5 with LevelupType 2 reads row 5, QualityList[1]. A LevelupType of 0
        // or less, or a column past the end of the list, means no upgrade.
        Tab_RuneLevelExp vLevelData = DataInstance<Tab_RuneLevelExp>.Instance.GetDataById(unit.Level);
        if (vLevelData == null)
        {
            return false;
        }

        int nNeed = vFabaoData.LevelupType - 1;
        if (nNeed < 0 || nNeed >= vLevelData.QualityList.Count)
        {
            return false;
        }

        // An upgrade is possible when the player's rune-experience currency covers that cost.
        return GameManager.gameManager.PlayerDataPool.Money.GetMoney_RuneExp() >= vLevelData.QualityList[nNeed];
    }

    public bool CanJieUp(int nIndex)
    {
        // Uses the same 0 to 9 index mapping; only items of Quality 4 or more can advance Jie.
        SMDRuneDataUnit unit = null;
        if (nIndex > 7)
        {
            if (nIndex == 8)
            {
                unit = SpecialRune1;
            }
            else if (nIndex == 9)
            {
                unit = SpecialRune2;
            }
        }
        else
        {
            unit = GetEquipedRuneUnitByIndex(nIndex);
        }
        if (unit == null)
        {
            return false;
        }

        Tab_CommonItem vData = DataInstance<Tab_CommonItem>.Instance.GetDataById(unit.Id);
        if (vData == null)
        {
            return false;
        }

        if (vData.Quality < 4)
        {
            return false;
        }

        // The Tab_RuneAttr row only has to exist.
        Tab_RuneAttr vFabaoData = DataInstance<Tab_RuneAttr>.Instance.GetDataById(unit.Id);
        if (vFabaoData == null)
        {
            return false;
        }

        // The Tab_RuneJieExp row is keyed by the current Jie. Its ItemNum is compared with the
        // number of bag copies of the same Id that still have Jie 0.
        Tab_RuneJieExp vJieData = DataInstance<Tab_RuneJieExp>.Instance.GetDataById(unit.Jie);
        if (vJieData == null)
        {
            return false;
        }

        if (GetJieUpRuneListByBag(unit.Id) < vJieData.ItemNum)
        {
            return false;
        }

        return true;
    }


    /// <summary>
    /// 获取同样法宝中等级最高的
    /// </summary>
    public SMDRuneDataUnit GetHighestLevelRuneUnit(int nId)
    {
        // Searches the bag only. The strict comparison keeps the first unit found among equal
        // levels, and null is returned when no unit has that Id.
        SMDRuneDataUnit eUnit = null;
        for (int i = 0; i < RuneDataBag.Count; i++)
        {
            SMDRuneDataUnit vUnit = RuneDataBag[i];
            if (vUnit.Id == nId)
            {
                if (eUnit == null || eUnit.Level < vUnit.Level)
                {
                    eUnit = vUnit;
                }
            }
        }

        return eUnit;
    }

    public int GetRuneCountById(int nId)
    {
        // Counts bag entries with the Id, regardless of their level or Jie.
        int nCount = 0;
        for (int i = 0; i < RuneDataBag.Count; i++)
        {
            if (RuneDataBag[i].Id == nId)
            {
                nCount++;
            }
        }
        return nCount;
    }

    /// <summary>
    /// 获取法宝分解后获得的火种
    /// </summary>
    public int GetRuneDecomposeSpar(int nId)
    {
        // A Tab_ItemCompoundBase row for the Id takes precedence and yields its CostValue;
        // otherwise the yield depends on Quality.
        int nResult = 0;

        Tab_RuneAttr vFabaoData = DataInstance<Tab_RuneAttr>.Instance.GetDataById(nId);
        if (vFabaoData == null)
        {
            return 0;
        }

        Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(nId);
        if (vItem == null)
        {
            return 0;
        }

        Tab_ItemCompoundBase vComposeData = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(nId);
        if (vComposeData != null)
        {
            nResult += vComposeData.CostValue;
        }
        else
        {
            // Without a compound row, any negative attribute id makes the whole yield 0.
            for (int i = 0; i < vFabaoData.AttrIDList.Count; i++)
            {
                if (vFabaoData.AttrIDList[i] < 0)
                {
                    return 0;
                }
            }


            // Qualities 3, 4 and 5 each read the Param of a separate Tab_ClientConfig row; any
            // other quality yields 0.
            if (vItem.Quality == 3)
            {
                nResult += DataInstance<Tab_ClientConfig>.Instance.GetDataById(29).Param;
            }
            else if (vItem.Quality == 4)
            {
                nResult += DataInstance<Tab_ClientConfig>.Instance.GetDataById(30).Param;
            }
            else if (vItem.Quality == 5)
            {
                nResult += DataInstance<Tab_ClientConfig>.Instance.GetDataById(31).Param;
            }
        }

        return nResult;
    }

    public int GetRuneExp(long lGuid)
    {
        // Looks up bag runes only; a Guid that is not in the bag gives 0.
        SMDRuneDataUnit unit = GetRuneUnitInBagByGuid(lGuid);
        if (unit == null)
        {
            return 0;
        }

        return GetRuneExp(unit);
    }

    /// <summary>
    /// 计算整个法宝升过级的总经验
    /// </summary>
    public int GetRuneExp(SMDRuneDataUnit vUnit)
    {
        // The total is the table's base Exp for the Id plus the experience spent on levels, as
        // computed by GetRuneComposeExp.
        Tab_RuneAttr vData = DataInstance<Tab_RuneAttr>.Instance.GetDataById(vUnit.Id);
        if (vData == null)
        {
            return 0;
        }

        return GetRuneComposeExp(vUnit) + vData.Exp;
    }

    public  int GetRuneComposeExp(SMDRuneDataUnit vUnit)
    {
        // Sums the level cost rows 1 through Level - 1, using column LevelupType - 1; for example,
        // Level 3 adds rows 1 and 2. Level 1 or lower gives 0, a missing row is skipped, and an
        // out-of-range column stops the sum with what has been collected so far.
        if(vUnit == null)
        {
            return 0;
        }
        Tab_RuneAttr vData = DataInstance<Tab_RuneAttr>.Instance.GetDataById(vUnit.Id);
        if (vData == null)
        {
            return 0;
        }
        int nValue = 0;
        for (int i = 1; i < vUnit.Level; i++)
        {
            Tab_RuneLevelExp vLevelData = DataInstance<Tab_RuneLevelExp>.Instance.GetDataById(i);
            if (vLevelData == null)
            {
                continue;
            }

            int nNeed = vData.LevelupType - 1;
            if (nNeed < 0 || nNeed >= vLevelData.QualityList.Count)
            {
                break;
            }

            nValue += vLevelData.QualityList[nNeed];
        }
        return nValue;
    }

    /// <summary>
    /// 是否要提醒
    /// </summary>
    public bool CanShowRedPoint()
    {
        // Checks run in order and return on the first hit. For each slot, an empty one (Guid below
        // zero) needs an equippable bag rune, and a filled one needs an available level or Jie
        // upgrade.
        for (int i = 0; i < EquipedRuneList.Count; i++)
        {
            if (EquipedRuneList[i].Guid < 0)
            {
                if (CanEquip(i))
                {
                    return true;
                }

                continue;
            }

            if (CanLevelUp(i))
            {
                return true;
            }

            if (CanJieUp(i))
            {
                return true;
            }
        }

        // A filled special slot checks for upgrades. An empty one lights the hint when any bag
        // rune has the matching RuneType, 1 for slot 8 and 2 for slot 9, without further equip
        // checks.
        if (SpecialRune1 != null)
        {
           
            if (CanJieUp(8))
            {
                return true;
            }
          
            if (CanLevelUp(8))
            {
                return true;
            }

        }
        else
        {
            Tab_RuneAttr vRuneData = null;
            for (int i = 0; i < RuneDataBag.Count; i++)
            {
                vRuneData = DataInstance<Tab_RuneAttr>.Instance.GetDataById(RuneDataBag[i].Id);
                if (vRuneData != null && vRuneData.RuneType == 1)
                {
                    return true;
                }
            }

        }

        if (SpecialRune2 != null)
        {
            
            if (CanJieUp(9))
            {
                return true;
            }
          
            if (CanLevelUp(9))
            {
                return true;
            }

        }
        else
        {
            Tab_RuneAttr vRuneData = null;
            for (int i = 0; i < RuneDataBag.Count; i++)
            {
                vRuneData = DataInstance<Tab_RuneAttr>.Instance.GetDataById(RuneDataBag[i].Id);
                if (vRuneData != null && vRuneData.RuneType == 2)
                {
                    return true;
                }
            }
        }

        return false;
    }

    public bool CanEquip(int nPos)
    {
        // Only an empty slot can report true, and then only if at least one bag rune passes the
        // three-argument CanEquip; -1 is passed so that no slot is excluded from the attribute
        // check.
        SMDRuneDataUnit unit = GetEquipedRuneUnitByIndex(nPos);
        if (unit != null)
        {
            return false;
        }
        for (int i = 0; i < RuneDataBag.Count; i++)
        {
            if (CanEquip(RuneDataBag[i], nPos, -1))
            {
                return true;
            }
        }
        return false;
    }

    public bool CanEquip(long lGuid, int nPos)
    {
        // Checks a specific bag rune for slot nPos. The rune must be levelable and share no
        // attribute with the other slots; the rune currently in nPos is excluded because it would
        // be replaced. RuneType is not checked here.
        if (nPos < 0 || nPos >= EquipedRuneList.Count)
        {
            return false;
        }

        SMDRuneDataUnit unit = GetRuneUnitInBagByGuid(lGuid);
        if (unit == null)
        {
            return false;
        }

        Tab_RuneAttr vFabaoData = DataInstance<Tab_RuneAttr>.Instance.GetDataById(unit.Id);

        if (vFabaoData == null)
        {
            return false;
        }

        if (vFabaoData.LevelupType < 0)
        {
            return false;
        }

        if (EquipedRuneContainAttr(unit.Id, nPos))
        {
            return false;
        }

        return true;
    }

    public bool CanEquip(SMDRuneDataUnit vUnit, int nPos, int nExceptId)
    {
        // Only RuneType 0 runes qualify, and they also need a LevelupType of 0 or more and no
        // attribute clash. nExceptId is passed to EquipedRuneContainAttr as the slot index to
        // skip.
        if (nPos < 0 || nPos >= EquipedRuneList.Count)
        {
            return false;
        }

        if(vUnit == null)
        { return false; }

        Tab_RuneAttr vFabaoData = DataInstance<Tab_RuneAttr>.Instance.GetDataById(vUnit.Id);

        if(vFabaoData == null)
        {
            return false;
        }

        if (vFabaoData.RuneType != 0)
        {
            return false;
        }

        if (vFabaoData.LevelupType < 0)
        {
            return false;
        }

        if (EquipedRuneContainAttr(vUnit.Id, nExceptId))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 根据经验计算法宝的等级
    /// </summary>
    public int GetRuneLevelByExp(int nId, int nExp)
    {
        // Walks the level cost rows from 1, spending experience while it covers the next cost.
        // Example with costs 100, 200, 300 and nExp 350: 350 becomes 250 at level 2, 250 becomes
        // 50 at level 3, then 50 < 300 stops at 3. Leftover experience is discarded, and an
        // unknown Id or a bad column gives level 1.
        int nLevel = 1;

        Tab_RuneAttr vData = DataInstance<Tab_RuneAttr>.Instance.GetDataById(nId);
        if (vData == null)
        {
            return nLevel;
        }

        int nNeed = vData.LevelupType - 1;

        int nIndex = 1;
        while (true)
        {
            Tab_RuneLevelExp vLevelData = DataInstance<Tab_RuneLevelExp>.Instance.GetDataById(nIndex);
            if (vLevelData == null)
            {
                break;
            }

            if (nNeed < 0 || nNeed >= vLevelData.QualityList.Count)
            {
                break;
            }

            if (nExp < vLevelData.QualityList[nNeed])
            {
                break;
            }

            nExp -= vLevelData.QualityList[nNeed];
            nLevel++;
            nIndex++;
        }

        return nLevel;
    }

    public int CampareRune(SMDRuneDataUnit vInsert, SMDRuneDataUnit vUnit)
    {
        // Sort comparator where -1 puts vInsert first. Levelable runes (LevelupType 0 or more)
        // come before the rest, then higher Quality, higher Id, higher Jie and higher Level. It
        // never returns 0; ties and missing table rows give 1.
        Tab_CommonItem vInsertData = DataInstance<Tab_CommonItem>.Instance.GetDataById(vInsert.Id);
        if (vInsertData == null)
        {
            return 1;
        }

        Tab_RuneAttr vInsertRuneData = DataInstance<Tab_RuneAttr>.Instance.GetDataById(vInsert.Id);
        if (vInsertRuneData == null)
        {
            return 1;
        }

        Tab_CommonItem vData = DataInstance<Tab_CommonItem>.Instance.GetDataById(vUnit.Id);
        if (vData == null)
        {
            return 1;
        }

        Tab_RuneAttr vRuneData = DataInstance<Tab_RuneAttr>.Instance.GetDataById(vUnit.Id);
        if (vRuneData == null)
        {
            return 1;
        }


        if (vInsertRuneData.LevelupType >= 0 &&  vRuneData.LevelupType < 0)
        {
            return -1;
        }

        if (vInsertRuneData.LevelupType < 0 && vRuneData.LevelupType >= 0)
        {
            return 1;
        }

        if (vInsertData.Quality > vData.Quality)
        {
            return -1;
        }
        if (vInsertData.Quality < vData.Quality)
        {
            return 1;
        }

        if (vInsertData.Id > vData.Id)
        {
            return -1;
        }
        if (vInsertData.Id < vData.Id)
        {
            return 1;
        }

        if (vInsert.Jie > vUnit.Jie)
        {
            return -1;
        }

        if (vInsert.Jie < vUnit.Jie)
        {
            return 1;
        }

        if (vInsert.Level > vUnit.Level)
        {
            return -1;
        }

        return 1;
    }


    /// <summary>
    ///  根据GUID返回装备的符文位置索引
    /// </summary>
    public int GetIndexBylGuid(long lGuid)
    {

        // Returns 8 or 9 for the special runes, the slot index for an ordinary slot, or -1 when
        // nothing matches. A Guid of -1 matches the first placeholder slot, since those keep Guid
        // -1.
        if (SpecialRune1 != null && lGuid == SpecialRune1.Guid)
        {
            return 8;
        }
        else if (SpecialRune2 != null && lGuid == SpecialRune2.Guid)
        {
            return 9;
        }
        else
        {
            for (int i = 0; i < EquipedRuneList.Count; ++i)
            {
                if (EquipedRuneList[i].Guid == lGuid)
                {
                    return i;
                }
            }
            return -1;
        }
      
    }


    public SMDRuneDataUnit GetRuneUnitInEquipedRuneList(long lGuid)
    {
        // Performs the same search as GetIndexBylGuid but returns the unit. Negative Guids are
        // rejected first, so placeholder slots with Guid -1 are never returned.
        if(lGuid < 0)
        {
            return null;
        }

        if (SpecialRune1 != null && lGuid == SpecialRune1.Guid)
        {
            return SpecialRune1;
        }
        else if (SpecialRune2 != null && lGuid == SpecialRune2.Guid)
        {
            return SpecialRune2;
        }
        else
        {
            for (int i = 0; i < EquipedRuneList.Count; ++i)
            {
                if (EquipedRuneList[i].Guid == lGuid)
                {
                    return EquipedRuneList[i];
                }
            }
            return null;
        }

    }
       

    /// <summary>
    /// 统计符文背包里同一个Id的没有质变的符文
    /// </summary>
    public int GetJieUpRuneListByBag(int nId)
    {
        // These Jie 0 copies are the material that CanJieUp counts.
        int nCount = 0;
        for (int i = 0; i < RuneDataBag.Count; i++)
        {
            SMDRuneDataUnit vUnit = RuneDataBag[i];
            if (vUnit.Id == nId && vUnit.Jie == 0)
            {
                nCount++;
            }
        }

        return nCount;
    }
}
