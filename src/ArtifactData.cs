using System.Collections.Generic;
using Shark;

/// <summary>
/// The player's artifacts (ShenBing): the activated ones with their level and exp, which two are
/// picked for the ladder (SelectList), which is being shown, and the red points. An artifact can
/// level up below its row's LevelLimit while the condition for the next level
/// (Tab_ArtifactBase.LevelConditionList, goal type and number pairs) is met.
/// </summary>
public class ArtifactData
{
    /// <summary>Goal types of an artifact condition.</summary>
    public const int GoalType_Level = 1;
    public const int GoalType_Combat = 2;
    public const int GoalType_Artifact = 3;

    private Dictionary<int, SMDArtifactUnit> m_Units = new Dictionary<int, SMDArtifactUnit>();

    public List<int> SelectList = new List<int>();
    public int ShowArtifactId = -1;
    public int GetNewArtifactId = -1;
    public bool FirstOpenArtifactUI = false;
    public bool IsFirstEnter = true;

    public void SetArtifactList(List<SMDArtifactUnit> units)
    {
        m_Units.Clear();
        if (units == null)
        {
            return;
        }
        for (int i = 0; i < units.Count; i++)
        {
            m_Units[units[i].Id] = units[i];
        }
    }

    public void UpdateArtifactUnit(SMDArtifactUnit unit)
    {
        if (unit != null)
        {
            m_Units[unit.Id] = unit;
        }
    }

    public SMDArtifactUnit GetArtifactUnitById(int nId)
    {
        SMDArtifactUnit unit;
        return m_Units.TryGetValue(nId, out unit) ? unit : null;
    }

    public bool IsArtifactActivated(int nId)
    {
        return m_Units.ContainsKey(nId);
    }

    public bool IsSelectArtifact(int nId)
    {
        return SelectList.Contains(nId);
    }

    /// <summary>The first artifact of the ladder (the lowest id activated), -1 when none.</summary>
    public int GetLadderBeginArtifactId()
    {
        int first = -1;
        foreach (int id in m_Units.Keys)
        {
            if (first < 0 || id < first)
            {
                first = id;
            }
        }
        return first;
    }

    public static bool CheckArtifactConditionOK(int nGoalType, int nGoalNum, int nParam = -1)
    {
        PlayerData pool = GameManager.gameManager.PlayerDataPool;
        switch (nGoalType)
        {
            case GoalType_Level:
                return pool.MainPlayerBaseAttr != null && pool.MainPlayerBaseAttr.Level >= nGoalNum;
            case GoalType_Combat:
                return pool.AttrData != null && pool.AttrData.CombatValue >= nGoalNum;
            case GoalType_Artifact:
                SMDArtifactUnit unit = pool.ArtifactData != null ? pool.ArtifactData.GetArtifactUnitById(nParam > 0 ? nParam : nGoalNum) : null;
                return unit != null;
            default:
                return false;
        }
    }

    /// <summary>The row's level conditions as numbers (goal type, goal number, ...), read from its text.</summary>
    private static List<int> Conditions(Tab_ArtifactBase tab)
    {
        List<int> list = new List<int>();
        string text = tab != null ? tab.LevelConditionList.ToString() : string.Empty;
        foreach (string part in text.Split(new char[] { '|', ';', ',', ' ', '#' }, System.StringSplitOptions.RemoveEmptyEntries))
        {
            int v;
            if (int.TryParse(part, out v))
            {
                list.Add(v);
            }
        }
        return list;
    }

    public bool CanLevelUp(SMDArtifactUnit unit)
    {
        if (unit == null)
        {
            return false;
        }
        Tab_ArtifactBase tab = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(unit.Id);
        if (tab == null || unit.Level >= tab.LevelLimit)
        {
            return false;
        }
        List<int> conds = Conditions(tab);
        int i = unit.Level * 2;
        if (i + 1 >= conds.Count)
        {
            return true;
        }
        return CheckArtifactConditionOK(conds[i], conds[i + 1]);
    }

    /// <summary>Power of an artifact at a level: its score grown by a tenth per level.</summary>
    public long GetArtifactCombat(int nId, int nLevel)
    {
        SMDArtifactUnit unit = GetArtifactUnitById(nId);
        long score = unit != null ? unit.Score : 0;
        return score + score * nLevel / 10;
    }

    /// <summary>An artifact shows a red point when it can level up, or (bCheckUnlock) when it can be unlocked.</summary>
    public bool CanShowRedPoint(int nId, bool bCheckUnlock = false)
    {
        SMDArtifactUnit unit = GetArtifactUnitById(nId);
        if (unit != null)
        {
            return CanLevelUp(unit);
        }
        if (!bCheckUnlock)
        {
            return false;
        }
        Tab_ArtifactBase tab = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        List<int> conds = Conditions(tab);
        return conds.Count >= 2 && CheckArtifactConditionOK(conds[0], conds[1]);
    }

    public bool CanClassShowRedPoint(int nClass)
    {
        foreach (var pair in DataInstance<Tab_ArtifactBase>.Instance.GetData())
        {
            if (pair.Value.Class == nClass && CanShowRedPoint(pair.Key))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>For one artifact, or any activated one when no id (-1) is given.</summary>
    public bool ShenBingCanLevelUp(int nId = -1)
    {
        if (nId >= 0)
        {
            return CanLevelUp(GetArtifactUnitById(nId));
        }
        foreach (var unit in m_Units.Values)
        {
            if (CanLevelUp(unit))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>A ShenQi RenZhu row is available once the artifact it rewards is activated.</summary>
    public bool IsArtifactTabDataAvailable(Tab_ShenQiRenZhuClass tab)
    {
        return tab != null && IsArtifactActivated(tab.RewardId);
    }
}
