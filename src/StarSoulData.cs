using System.Collections.Generic;
using Shark;

/// <summary>
/// The player's star souls (HunJiang): their level and exp, each star soul's level, the one picked,
/// the battle slots (ShangZhen) and who is in them, the bonds (JiBan, "yoke") and their states,
/// the soul items, the treasure hunt (XunBao) counts, the melt (RongLian) result, and the star sky
/// skills learnt with their levels.
/// </summary>
public class StarSoulData
{
    public int Level = 0;
    public long Exp = 0;
    public int SelectId = -1;
    public int XunBaoValue = 0;
    public int FreeCount = 0;
    public long LastFreeTime = 0;
    public int SoulFreeCount = 0;
    public int SoulLeftCount = 0;
    public List<SMDStarSoulDataUnit> StarSoulList = new List<SMDStarSoulDataUnit>();
    public List<int> RongLianItemID = new List<int>();

    private Dictionary<int, int> m_StarSoulLevels = new Dictionary<int, int>();
    private Dictionary<int, SMDHunJiangJiBanUnit> m_Yokes = new Dictionary<int, SMDHunJiangJiBanUnit>();
    private Dictionary<int, SMDHunJiangShangZhenUnit> m_ShangZhen = new Dictionary<int, SMDHunJiangShangZhenUnit>();
    private HashSet<int> m_ActiveSlots = new HashSet<int>();
    private Dictionary<int, int> m_SoulItems = new Dictionary<int, int>();
    // Star sky skills: skin id to the skill learnt and its level.
    private Dictionary<int, int> m_StarSkySkillEx = new Dictionary<int, int>();
    private Dictionary<int, int> m_StarSkySkillLevel = new Dictionary<int, int>();

    #region levels

    public void SetLevelAnExp(int nLevel, long nExp)
    {
        Level = nLevel;
        Exp = nExp;
    }

    public void SetStarSoulLevel(int nId, int nLevel)
    {
        m_StarSoulLevels[nId] = nLevel;
    }

    public int GetStarSoulLevel(int nId)
    {
        int level;
        return m_StarSoulLevels.TryGetValue(nId, out level) ? level : 0;
    }

    /// <summary>
    /// The star soul whose skill (Tab_StarSoulSkill, by passive skill) this is, or -1.
    /// </summary>
    public int GetStarSoulIdBySkillId(int nSkillId)
    {
        List<Tab_StarSoulSkill> rows = DataInstance<Tab_StarSoulSkill>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            if (rows[i].PassiveSkillId == nSkillId || rows[i].Id == nSkillId)
            {
                return rows[i].Id / 100;
            }
        }
        return -1;
    }

    /// <summary>
    /// Unlocked star souls (level above 0) first, then by quality from high to low, then by id.
    /// </summary>
    public int CompareUnlockUnit2(Tab_StarSoulUnitBase x, Tab_StarSoulUnitBase y)
    {
        bool xu = GetStarSoulLevel(x.ID) > 0;
        bool yu = GetStarSoulLevel(y.ID) > 0;
        if (xu != yu) return xu ? -1 : 1;
        if (x.Quality != y.Quality) return y.Quality.CompareTo(x.Quality);
        return x.ID.CompareTo(y.ID);
    }

    #endregion

    #region battle slots

    public SMDHunJiangShangZhenUnit GetShangZhenUnit(int nIndex)
    {
        SMDHunJiangShangZhenUnit unit;
        if (!m_ShangZhen.TryGetValue(nIndex, out unit))
        {
            unit = new SMDHunJiangShangZhenUnit();
            unit.Index = nIndex;
            m_ShangZhen[nIndex] = unit;
        }
        return unit;
    }

    public void AddShangZhenUnitData(int nIndex, int nHunJiangId)
    {
        GetShangZhenUnit(nIndex).HunJiangId = nHunJiangId;
    }

    public void AddShangZhenUnitData(int nIndex, bool bActive)
    {
        GetShangZhenUnit(nIndex);
        if (bActive) m_ActiveSlots.Add(nIndex); else m_ActiveSlots.Remove(nIndex);
    }

    /// <summary>
    /// The battle slot the star soul is in, or -1.
    /// </summary>
    public int IsHunJiangOnBattle(int nHunJiangId)
    {
        foreach (var pair in m_ShangZhen)
        {
            if (pair.Value.HunJiangId == nHunJiangId && nHunJiangId > 0)
            {
                return pair.Key;
            }
        }
        return -1;
    }

    #endregion

    #region bonds

    public void AddYokeData(int nId, int nState)
    {
        SMDHunJiangJiBanUnit unit;
        if (!m_Yokes.TryGetValue(nId, out unit))
        {
            unit = new SMDHunJiangJiBanUnit();
            unit.Id = nId;
            m_Yokes[nId] = unit;
        }
        unit.Level = nState;
    }

    public void AddYokeData(List<SMDHunJiangJiBanUnit> list)
    {
        for (int i = 0; list != null && i < list.Count; i++)
        {
            m_Yokes[list[i].Id] = list[i];
        }
    }

    public SMDHunJiangJiBanUnit GetYokeUnit(int nId)
    {
        SMDHunJiangJiBanUnit unit;
        m_Yokes.TryGetValue(nId, out unit);
        return unit;
    }

    /// <summary>
    /// Active bonds before inactive ones, higher level first, then by id.
    /// </summary>
    public int CompareYokeUnit(Tab_HunJiangJiBanBase x, Tab_HunJiangJiBanBase y)
    {
        SMDHunJiangJiBanUnit ux = GetYokeUnit(x.ID);
        SMDHunJiangJiBanUnit uy = GetYokeUnit(y.ID);
        int lx = ux != null ? ux.Level : -1;
        int ly = uy != null ? uy.Level : -1;
        if (lx != ly) return ly.CompareTo(lx);
        return x.ID.CompareTo(y.ID);
    }

    #endregion

    #region soul items, hunt and melt

    public void AddSoulItem(int nItemId, int nCount)
    {
        int count;
        m_SoulItems.TryGetValue(nItemId, out count);
        m_SoulItems[nItemId] = count + nCount;
    }

    public void AddSoulCount(int nCount, bool bFree)
    {
        if (bFree) SoulFreeCount = nCount; else SoulLeftCount = nCount;
    }

    public void AddHunJiangRongLianData(List<int> itemIds)
    {
        RongLianItemID = itemIds ?? new List<int>();
    }

    public void ClearRongLianData()
    {
        RongLianItemID = new List<int>();
    }

    #endregion

    #region star sky skills

    public int GetSkillExId(int nSkinId, int nMenPai)
    {
        int ex;
        return m_StarSkySkillEx.TryGetValue(nSkinId, out ex) ? ex : -1;
    }

    public int GetSkillLevel(int nSkinId, int nMenPai)
    {
        int level;
        return m_StarSkySkillLevel.TryGetValue(nSkinId, out level) ? level : 0;
    }

    /// <summary>The level of the star sky skill whose current skill ex id is nSkillExId; 0 when none has it.</summary>
    public int GetSkillLevel(int nSkillExId)
    {
        foreach (KeyValuePair<int, int> pair in m_StarSkySkillEx)
        {
            if (pair.Value == nSkillExId)
            {
                int level;
                return m_StarSkySkillLevel.TryGetValue(pair.Key, out level) ? level : 0;
            }
        }
        return 0;
    }

    /// <summary>
    /// The highest level of the star sky skill (its skin row's MaxAP).
    /// </summary>
    public int GetStarSkySkillMaxLevel(int nSkinId, int nLevel, int nMenPai)
    {
        Tab_SkillSkinBase tab = DataInstance<Tab_SkillSkinBase>.Instance.GetDataById(nSkinId);
        return tab != null ? tab.MaxAP : nLevel;
    }

    public bool IsSkillMaxLevel(int nSkinId, int nMenPai, int nLevel)
    {
        return nLevel >= GetStarSkySkillMaxLevel(nSkinId, nLevel, nMenPai);
    }

    public bool CanShowButtonStarSkyRedPoint(int nSkinId, int nMenPai)
    {
        int level = GetSkillLevel(nSkinId, nMenPai);
        return level > 0 && !IsSkillMaxLevel(nSkinId, nMenPai, level) && SoulFreeCount > 0;
    }

    public bool CanShowStarSkyRedPoint()
    {
        int menPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        foreach (int skin in m_StarSkySkillLevel.Keys)
        {
            if (CanShowButtonStarSkyRedPoint(skin, menPai))
            {
                return true;
            }
        }
        return false;
    }

    #endregion

    #region star soul units and bonds (queries of the panels)

    /// <summary>The battle slots in index order.</summary>
    public List<SMDHunJiangShangZhenUnit> lstShangZhenUnitData
    {
        get
        {
            List<int> keys = new List<int>(m_ShangZhen.Keys);
            keys.Sort();
            List<SMDHunJiangShangZhenUnit> list = new List<SMDHunJiangShangZhenUnit>();
            for (int i = 0; i < keys.Count; i++)
            {
                list.Add(m_ShangZhen[keys[i]]);
            }
            return list;
        }
    }

    /// <summary>The star soul's unit (id and level), null while it is locked.</summary>
    public SMDStarSoulDataUnit GetHunJiangUnit(int nHunJiangId)
    {
        return StarSoulList.Find(x => x.Id == nHunJiangId);
    }

    /// <summary>Some star soul can level up.</summary>
    public bool CanLevelUp()
    {
        return CanShowLevelRedPoint();
    }

    /// <summary>The unlocked star soul is below its max level and the player's level allows more.</summary>
    public bool CanStarSoulUnitLevelUp(int nId)
    {
        int level = GetStarSoulLevel(nId);
        Tab_StarSoulUnitBase tab = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(nId);
        return tab != null && level > 0 && level < tab.MaxLevel && Level > level;
    }

    /// <summary>
    /// The locked star soul can be unlocked: the bag holds its unlock items (UnLockParamList:
    /// item id, count).
    /// </summary>
    public bool CanStarSoulUnLock(int nId)
    {
        if (GetStarSoulLevel(nId) > 0)
        {
            return false;
        }
        Tab_StarSoulUnitBase tab = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(nId);
        if (tab == null || tab.UnLockParamList.Count < 2 || tab.UnLockParamList[0] <= 0)
        {
            return false;
        }
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tab.UnLockParamList[0]) >= tab.UnLockParamList[1];
    }

    /// <summary>How many of the bond's star souls are unlocked (nEquipNum) of all it needs (nTotalNum).</summary>
    public void CountYokeUnlockHunJiangUnit(Tab_HunJiangJiBanBase yoke, ref int nEquipNum, ref int nTotalNum)
    {
        nEquipNum = 0;
        nTotalNum = 0;
        if (yoke == null)
        {
            return;
        }
        for (int i = 0; i < yoke.HunJiangIDList.Count; i++)
        {
            int id = yoke.HunJiangIDList[i];
            if (id <= 0)
            {
                continue;
            }
            nTotalNum++;
            if (GetStarSoulLevel(id) > 0)
            {
                nEquipNum++;
            }
        }
    }

    private bool IsYokeAllUnlocked(Tab_HunJiangJiBanBase yoke)
    {
        int equip = 0, total = 0;
        CountYokeUnlockHunJiangUnit(yoke, ref equip, ref total);
        return total > 0 && equip == total;
    }

    /// <summary>The bond is not active yet but all its star souls are unlocked.</summary>
    public bool CanShowYokeUnitUnlockRedPoint(int nYokeId)
    {
        if (GetYokeUnit(nYokeId) != null)
        {
            return false;
        }
        return IsYokeAllUnlocked(DataInstance<Tab_HunJiangJiBanBase>.Instance.GetDataById(nYokeId));
    }

    /// <summary>The active bond can go up: each of its star souls is above the bond's level.</summary>
    public bool CanShowYokeUnitUpRedPoint(int nYokeId)
    {
        SMDHunJiangJiBanUnit unit = GetYokeUnit(nYokeId);
        Tab_HunJiangJiBanBase yoke = DataInstance<Tab_HunJiangJiBanBase>.Instance.GetDataById(nYokeId);
        if (unit == null || yoke == null || !IsYokeAllUnlocked(yoke))
        {
            return false;
        }
        for (int i = 0; i < yoke.HunJiangIDList.Count; i++)
        {
            int id = yoke.HunJiangIDList[i];
            if (id > 0 && GetStarSoulLevel(id) <= unit.Level)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>Every star soul of the bond is in a battle slot.</summary>
    public bool IsYokeAllBattle(int nYokeId)
    {
        Tab_HunJiangJiBanBase yoke = DataInstance<Tab_HunJiangJiBanBase>.Instance.GetDataById(nYokeId);
        if (yoke == null)
        {
            return false;
        }
        bool any = false;
        for (int i = 0; i < yoke.HunJiangIDList.Count; i++)
        {
            int id = yoke.HunJiangIDList[i];
            if (id <= 0)
            {
                continue;
            }
            any = true;
            if (IsHunJiangOnBattle(id) == -1)
            {
                return false;
            }
        }
        return any;
    }

    /// <summary>Number of active bonds.</summary>
    public void CountUnlockYokeUnit(ref int nUnlockCount)
    {
        nUnlockCount = m_Yokes.Count;
    }

    /// <summary>Total level (stars) of the bond's star souls.</summary>
    public int CountYokeStarNum(Tab_HunJiangJiBanBase yoke)
    {
        int stars = 0;
        for (int i = 0; yoke != null && i < yoke.HunJiangIDList.Count; i++)
        {
            if (yoke.HunJiangIDList[i] > 0)
            {
                stars += GetStarSoulLevel(yoke.HunJiangIDList[i]);
            }
        }
        return stars;
    }

    /// <summary>Active bonds: higher level first, then table order.</summary>
    public int CompareYokeUnlockUnit(Tab_HunJiangJiBanBase x, Tab_HunJiangJiBanBase y)
    {
        return CompareYokeUnit(x, y);
    }

    /// <summary>Inactive bonds: those ready to activate first, then higher quality, then table order.</summary>
    public int CompareYokeLockUnit(Tab_HunJiangJiBanBase x, Tab_HunJiangJiBanBase y)
    {
        bool rx = IsYokeAllUnlocked(x);
        bool ry = IsYokeAllUnlocked(y);
        if (rx != ry)
        {
            return rx ? -1 : 1;
        }
        if (x.Quality != y.Quality)
        {
            return y.Quality.CompareTo(x.Quality);
        }
        return x.ID.CompareTo(y.ID);
    }

    #endregion

    #region red points

    public bool CanShowLevelRedPoint()
    {
        foreach (var pair in m_StarSoulLevels)
        {
            Tab_StarSoulUnitBase tab = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(pair.Key);
            if (tab != null && pair.Value > 0 && pair.Value < tab.MaxLevel && Level > pair.Value)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// An open battle slot is empty while a star soul is free to go in.
    /// </summary>
    public bool CanShowShangZhenRedPoint()
    {
        int free = 0;
        foreach (var pair in m_StarSoulLevels)
        {
            if (pair.Value > 0 && IsHunJiangOnBattle(pair.Key) == -1) free++;
        }
        foreach (int slot in m_ActiveSlots)
        {
            if (GetShangZhenUnit(slot).HunJiangId <= 0 && free > 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A bond whose star souls are all unlocked is not active yet.
    /// </summary>
    public bool CanShowYokeRedPoint()
    {
        List<Tab_HunJiangJiBanBase> rows = DataInstance<Tab_HunJiangJiBanBase>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            if (GetYokeUnit(rows[i].ID) != null)
            {
                continue;
            }
            bool all = rows[i].HunJiangIDList.Count > 0;
            for (int j = 0; j < rows[i].HunJiangIDList.Count && all; j++)
            {
                all = rows[i].HunJiangIDList[j] <= 0 || GetStarSoulLevel(rows[i].HunJiangIDList[j]) > 0;
            }
            if (all)
            {
                return true;
            }
        }
        return false;
    }

    public bool CanShowSoulRedPoint()
    {
        return SoulFreeCount > 0;
    }

    public bool CanShowStarSoulRedPonit()
    {
        return CanShowLevelRedPoint() || CanShowShangZhenRedPoint() || CanShowYokeRedPoint() || CanShowSoulRedPoint() || FreeCount > 0;
    }

    #endregion
}
