using System;
using System.Collections.Generic;
using Games.Item;
using Shark;

/// <summary>
/// Soul stones (QiLing) set in the two holes of each worn equipment part. A hole's stone has a
/// level; the per-slot rows (Tab_EquipSetStone) give each level's attributes and the cost of the
/// next. Parts form groups (weapon-like, armour-like, jewellery-like ...); the stones of one
/// hole index across a group add up to a total level, and the group rows
/// (Tab_EquipSetStoneGroupAttr) give the set bonus reached and the next one. The stone screen
/// keeps its selection (equipment, hole) here.
/// </summary>
public class EquipSetStoneManager
{
    /// <summary>Group of each equipment part (index = part), as the hole names use it.</summary>
    private static readonly int[] s_ComponentGroup = { 1, 2, 3, 1, 2, 2, 2, 2, 3, 3, 0, 0 };

    /// <summary>Function-open bit of the soul stone system.</summary>
    public const int FunctionOpenBit = 32;

    /// <summary>Highest stone level.</summary>
    public const int MaxStoneLevel = 15;

    public CItem CacheSelectEquip = null;
    public long CacheSelectEquipGuidBySwitchPanel = -1;
    public int CacheSelectHoleIndex = 0;
    public string CacheTipMessage = string.Empty;

    public static int GetGroupOfComponent(int nComponent)
    {
        return nComponent >= 0 && nComponent < s_ComponentGroup.Length ? s_ComponentGroup[nComponent] : -1;
    }

    /// <summary>
    /// Name of a set group: the group and the hole (1 or 2), e.g. "2-1". The client has no name
    /// table for the groups, so the name is made from the two numbers.
    /// </summary>
    public static string GetNameOfGroup(int nStoneType, int nEquipType)
    {
        return nEquipType + "-" + (nStoneType + 1);
    }

    public void ClearData()
    {
        CacheSelectEquip = null;
        CacheSelectEquipGuidBySwitchPanel = -1;
        CacheSelectHoleIndex = 0;
        CacheTipMessage = string.Empty;
    }

    public Dictionary<int, List<EquipSetStone>> GetStoneDict()
    {
        return GameManager.gameManager.PlayerDataPool.m_EquipSuitStoneData;
    }

    private EquipSetStone GetStone(int nComponent, int nHoleIndex)
    {
        List<EquipSetStone> stones = GameManager.gameManager.PlayerDataPool.GetEquipSuitStone(nComponent);
        return stones != null && nHoleIndex >= 0 && nHoleIndex < stones.Count ? stones[nHoleIndex] : null;
    }

    private int CacheComponent
    {
        get
        {
            return CacheSelectEquip == null ? -1
                : GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(CacheSelectEquip.ItemGuid);
        }
    }

    /// <summary>The stone in the selected hole of the selected equipment.</summary>
    public EquipSetStone GetEquipSetStone()
    {
        return GetStone(CacheComponent, CacheSelectHoleIndex);
    }

    /// <summary>Whether a stone may go into the hole of this worn equipment: the system is open and the equipment is worn.</summary>
    public static bool CheckCanSetStone(CItem vEquip, int nHoleIndex)
    {
        if (vEquip == null || nHoleIndex < 0 || nHoleIndex > 1)
        {
            return false;
        }
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, FunctionOpenBit))
        {
            return false;
        }
        return GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vEquip.ItemGuid) >= 0;
    }

    /// <summary>The same for the selected equipment; -1 means the selected hole.</summary>
    public bool CheckCanSetStone(int nHoleIndex)
    {
        return CheckCanSetStone(CacheSelectEquip, nHoleIndex < 0 ? CacheSelectHoleIndex : nHoleIndex);
    }

    /// <summary>The per-slot row of a part's hole at a level (null when there is none).</summary>
    public Tab_EquipSetStone GetEquipSlotSetAttrData(int nComponent, int nHoleIndex, int nLevel, bool bExact = true, List<Tab_EquipSetStone> rows = null)
    {
        if (rows == null)
        {
            rows = DataInstance<Tab_EquipSetStone>.Instance.ListData;
        }
        Tab_EquipSetStone best = null;
        for (int i = 0; i < rows.Count; i++)
        {
            Tab_EquipSetStone row = rows[i];
            if (row.EquipType != nComponent || row.StoneType != nHoleIndex)
            {
                continue;
            }
            if (row.Level == nLevel)
            {
                return row;
            }
            // Without bExact the closest lower level stands in.
            if (!bExact && row.Level < nLevel && (best == null || row.Level > best.Level))
            {
                best = row;
            }
        }
        return best;
    }

    /// <summary>Colour tag of a stone level: every three levels the next quality colour.</summary>
    public string GetQualityColor(int nLevel)
    {
        string[] colors = ColorManager.EquipSetStoneColor;
        int index = Math.Max(0, Math.Min(colors.Length - 1, (nLevel - 1) / 3));
        return colors[index];
    }

    /// <summary>The first worn part with this stone in one of its holes; -1 when none.</summary>
    public int GetFirstComponentByStoneId(int nStoneId)
    {
        Dictionary<int, List<EquipSetStone>> dict = GetStoneDict();
        if (dict == null)
        {
            return -1;
        }
        List<int> keys = new List<int>(dict.Keys);
        keys.Sort();
        for (int i = 0; i < keys.Count; i++)
        {
            List<EquipSetStone> stones = dict[keys[i]];
            for (int j = 0; j < stones.Count; j++)
            {
                if (stones[j].Id == nStoneId)
                {
                    return keys[i];
                }
            }
        }
        return -1;
    }

    private static List<int> ComponentsOfGroup(int nGroup)
    {
        List<int> list = new List<int>();
        for (int i = 0; i < s_ComponentGroup.Length; i++)
        {
            if (s_ComponentGroup[i] == nGroup)
            {
                list.Add(i);
            }
        }
        return list;
    }

    /// <summary>
    /// The set bonus of the part's group for this hole index: the highest tier the group's
    /// total stone level reaches (null when none), that total, and the next tier (null at the top).
    /// </summary>
    public Tuple<Tab_EquipSetStoneGroupAttr, int, Tab_EquipSetStoneGroupAttr> GetSuitedTab(int nComponent, int nHoleIndex)
    {
        int nGroup = GetGroupOfComponent(nComponent);
        int total = 0;
        List<int> comps = ComponentsOfGroup(nGroup);
        for (int i = 0; i < comps.Count; i++)
        {
            EquipSetStone stone = GetStone(comps[i], nHoleIndex);
            if (stone != null)
            {
                total += stone.Level;
            }
        }
        Tab_EquipSetStoneGroupAttr last = null;
        Tab_EquipSetStoneGroupAttr next = null;
        List<Tab_EquipSetStoneGroupAttr> rows = DataInstance<Tab_EquipSetStoneGroupAttr>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            Tab_EquipSetStoneGroupAttr row = rows[i];
            if (row.EquipType != nGroup || row.StoneType != nHoleIndex)
            {
                continue;
            }
            if (row.Level <= total)
            {
                if (last == null || row.Level > last.Level) last = row;
            }
            else if (next == null || row.Level < next.Level)
            {
                next = row;
            }
        }
        return new Tuple<Tab_EquipSetStoneGroupAttr, int, Tab_EquipSetStoneGroupAttr>(last, total, next);
    }

    /// <summary>The set bonus counts only while every part of the group is worn with a stone in that hole.</summary>
    public bool CheckCanActiveGroupAttr(int nComponent, int nHoleIndex)
    {
        List<int> comps = ComponentsOfGroup(GetGroupOfComponent(nComponent));
        if (comps.Count == 0)
        {
            return false;
        }
        CItemContainer equipPack = GameManager.gameManager.PlayerDataPool.EquipPack;
        for (int i = 0; i < comps.Count; i++)
        {
            EquipSetStone stone = GetStone(comps[i], nHoleIndex);
            if (equipPack.GetEquipedItemByComponent(comps[i]) == null || stone == null || stone.Level <= 0)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>"set/parts" for a group and hole index: how many parts of the group carry a stone there.</summary>
    public string GetCountStringOfGroup(int nStoneType, int nEquipType)
    {
        List<int> comps = ComponentsOfGroup(nEquipType);
        int count = 0;
        for (int i = 0; i < comps.Count; i++)
        {
            EquipSetStone stone = GetStone(comps[i], nStoneType);
            if (stone != null && stone.Level > 0)
            {
                count++;
            }
        }
        return count + "/" + comps.Count;
    }

    /// <summary>The same count for another player's shown equipment (its stones by part, sorted by level in each part).</summary>
    public string OtherPlayerGetCountStringOfGroup(int nStoneType, int nEquipType, ShowItem vShowItem)
    {
        List<int> comps = ComponentsOfGroup(nEquipType);
        int count = 0;
        List<List<EquipSetStone>> data = vShowItem != null ? vShowItem.EquipSuitDataList : null;
        if (data != null)
        {
            for (int i = 0; i < comps.Count; i++)
            {
                if (comps[i] >= data.Count) continue;
                List<EquipSetStone> stones = data[comps[i]];
                for (int j = 0; j < stones.Count; j++)
                {
                    if (stones[j].EquipAndHoleIndex == nStoneType && stones[j].Level > 0)
                    {
                        count++;
                    }
                }
            }
        }
        return count + "/" + comps.Count;
    }

    /// <summary>For another player only the shown piece is known: its bonus counts when that piece is there.</summary>
    public bool OhterPlayerCheckCanActiveGroupAttr(CItem vEquip)
    {
        return vEquip != null;
    }

    /// <summary>Puts a stone into the selected hole (CG_EquipSuitStone_Ask, type 1).</summary>
    public void OnInsertHole()
    {
        SendStoneAsk(1);
    }

    /// <summary>Raises the stone in the selected hole by one level (CG_EquipSuitStone_Ask, type 2).</summary>
    public void LevelUp()
    {
        SendStoneAsk(2);
    }

    private void SendStoneAsk(int nType)
    {
        int nComponent = CacheComponent;
        if (nComponent < 0)
        {
            return;
        }
        CG_EquipSuitStone_Ask ask = new CG_EquipSuitStone_Ask();
        ask.Component = nComponent;
        ask.Index = CacheSelectHoleIndex;
        ask.Type = nType;
        NetworkSystem.Instance.SendMessage(ask);
    }

    public bool EquipSetStoneRedPointCheck()
    {
        return GameManager.gameManager.UpAndRedPointManager.CheckSuiStoneRedPoint();
    }
}
