using System.Collections.Generic;
using Shark;

/// <summary>
/// The ShenWang hall (Dreamland): each hero's level, legend skill level and unlocked equipment,
/// and the group bonds (fetters). A step of a hero costs the items of its next Tab_HuanTelvarelLevel
/// row (id = hero id * 1000 + level), a legend skill step those of its next Tab_HuanTelvarelSkill row.
/// The red-point checks answer 0 when a step can be taken.
/// </summary>
public class ShenWangDianData
{
    private Dictionary<int, SMDDreamlandBase> m_Heroes = new Dictionary<int, SMDDreamlandBase>();
    private Dictionary<int, SMDDreamlandFetter> m_Fetters = new Dictionary<int, SMDDreamlandFetter>();

    public void UpdateDreamlandBaseData(SMDDreamlandBase data)
    {
        if (data != null)
        {
            m_Heroes[data.TabId] = data;
        }
    }

    public void UpdateDreamlandFetterData(SMDDreamlandFetter data)
    {
        if (data != null)
        {
            m_Fetters[data.TabId] = data;
        }
    }

    public static void SendMsg(DreamLandOpt opt, int nTableId, int nTableId2 = 0)
    {
        CG_Dreamland_Ask msg = new CG_Dreamland_Ask();
        msg.Type = (int)opt;
        msg.TableId = nTableId;
        msg.TableId2 = nTableId2;
        NetworkSystem.Instance.SendMessage(msg);
    }

    #region queries

    public int GetGroupHeroBaseLevel(int nHeroId)
    {
        SMDDreamlandBase hero;
        return m_Heroes.TryGetValue(nHeroId, out hero) ? hero.Level : 0;
    }

    public int GetGroupHeroBaseSkillLevel(int nHeroId)
    {
        SMDDreamlandBase hero;
        return m_Heroes.TryGetValue(nHeroId, out hero) ? hero.SkillLevel : 0;
    }

    public int GetGroupFetterLevel(int nFetterId)
    {
        // Active fetter rows have the id base + level (Tab_HuanTelvarelJiBan), so the level is the
        // count of consecutive active rows after the base.
        int level = 0;
        while (m_Fetters.ContainsKey(nFetterId + level + 1))
        {
            level++;
        }
        return level;
    }

    public List<Tab_HuanTelvarelBase> GetHerosByType(int nType)
    {
        List<Tab_HuanTelvarelBase> list = new List<Tab_HuanTelvarelBase>();
        List<Tab_HuanTelvarelBase> rows = DataInstance<Tab_HuanTelvarelBase>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            if (rows[i].Type == nType)
            {
                list.Add(rows[i]);
            }
        }
        return list;
    }

    public bool CheckShenWangHeroIsActive(int nHeroId)
    {
        return GetGroupHeroBaseLevel(nHeroId) > 0;
    }

    public SMDDreamlandLockEquip GetShenWangEquipData(int nHeroId, int nEquipId)
    {
        SMDDreamlandBase hero;
        if (!m_Heroes.TryGetValue(nHeroId, out hero))
        {
            return null;
        }
        for (int i = 0; i < hero.LockEquip.Count; i++)
        {
            if (hero.LockEquip[i].TabId == nEquipId)
            {
                return hero.LockEquip[i];
            }
        }
        return null;
    }

    public bool CheckShenWangEquipIsActive(int nHeroId, int nEquipId)
    {
        return GetShenWangEquipData(nHeroId, nEquipId) != null;
    }

    #endregion

    #region red points

    private static bool HasItems(List<int> ids, List<int> counts)
    {
        for (int i = 0; i < ids.Count; i++)
        {
            int need = i < counts.Count ? counts[i] : 1;
            if (ids[i] > 0 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(ids[i]) < need)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 0: the hero can be activated or go up a level; 1: not enough items; -1: at the top.
    /// </summary>
    public int CheckShenWangHeroUpHint(int nHeroId)
    {
        Tab_HuanTelvarelLevel next = DataInstance<Tab_HuanTelvarelLevel>.Instance.GetDataById(nHeroId * 1000 + GetGroupHeroBaseLevel(nHeroId) + 1);
        if (next == null)
        {
            return -1;
        }
        return HasItems(next.CostItemIdList, next.CostItemCountList) ? 0 : 1;
    }

    /// <summary>
    /// 0 when the hero's next legend skill level can be learned now; 1 when the hero is not
    /// active, 2 when the skill is at its top level, 3 when the cost items are lacking.
    /// </summary>
    public int CheckShenWangHeroLegendSkillHint(int nHeroId)
    {
        if (!CheckShenWangHeroIsActive(nHeroId))
        {
            return 1;
        }
        Tab_HuanTelvarelSkill next = DataInstance<Tab_HuanTelvarelSkill>.Instance.GetDataById(nHeroId * 1000 + GetGroupHeroBaseSkillLevel(nHeroId) + 1);
        if (next == null)
        {
            return 2;
        }
        return HasItems(next.CostItemIdList, next.CostItemCountList) ? 0 : 3;
    }

    public bool CheckOneHeroRedPoint(int nHeroId)
    {
        return CheckShenWangHeroUpHint(nHeroId) == 0 || CheckShenWangHeroLegendSkillHint(nHeroId) == 0;
    }

    /// <summary>
    /// 0 when every hero of the group is active and the bond can go up.
    /// </summary>
    public int CheckGroupFetterHint(int nFetterId)
    {
        List<Tab_HuanTelvarelBase> heroes = GetHerosByType(nFetterId / 1000);
        if (heroes.Count == 0)
        {
            return -1;
        }
        for (int i = 0; i < heroes.Count; i++)
        {
            if (!CheckShenWangHeroIsActive(heroes[i].Id))
            {
                return 1;
            }
        }
        return DataInstance<Tab_HuanTelvarelJiBan>.Instance.GetDataById(nFetterId + GetGroupFetterLevel(nFetterId) + 1) != null ? 0 : -1;
    }

    public bool CheckGroupHeroHint(int nGroupId)
    {
        List<Tab_HuanTelvarelBase> heroes = GetHerosByType(nGroupId);
        for (int i = 0; i < heroes.Count; i++)
        {
            if (CheckOneHeroRedPoint(heroes[i].Id))
            {
                return true;
            }
        }
        return CheckGroupFetterHint(nGroupId * 1000) == 0;
    }

    public bool CheckShenWangDianHint()
    {
        List<Tab_HuanTelvarelType> groups = DataInstance<Tab_HuanTelvarelType>.Instance.ListData;
        for (int i = 0; i < groups.Count; i++)
        {
            if (CheckGroupHeroHint(groups[i].Id))
            {
                return true;
            }
        }
        return false;
    }

    #endregion
}
