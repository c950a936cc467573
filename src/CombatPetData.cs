using System.Collections.Generic;
using Shark;

/// <summary>
/// The player's progress in the combat-pet copy scenes. The server's SMDCombatPetSceneData has
/// one CombatPetUnit per chapter (stage type 1, 2, 3 at index type-1): the cleared stage ids,
/// the stars of each, and the claimed flags of the three star chests.
/// </summary>
public class CombatPetData
{
    public SMDCombatPetSceneData m_CombatPetUnits = new SMDCombatPetSceneData();

    /// <summary>Every cleared stage with its stars, all chapters together.</summary>
    public List<CombatPetCopySceneIdAndStar> m_CombatPetCopyData = new List<CombatPetCopySceneIdAndStar>();

    /// <summary>Stars earned per chapter, at index type-1.</summary>
    public List<int> m_StageTypeStarNum = new List<int>();

    /// <summary>Claimed flags (1 claimed) of each chapter's star chests, at [type-1][chest].</summary>
    public List<List<int>> m_CombatPetRewards = new List<List<int>>();

    /// <summary>The stage being fought; set when the player enters it.</summary>
    public int CurrentCopySceneBaseId = -1;

    /// <summary>Stars of the stage just finished, shown by the win panel.</summary>
    public int m_CurSceneStarNum = 3;

    public int m_SelectStageType = 1;
    public int m_SelectStageIndex = 1;
    public int m_LockStageType = 1;
    public int m_LockStageIndex = 1;

    /// <summary>Takes the server's progress and recomputes the per-chapter totals.</summary>
    public void UpdateData(SMDCombatPetSceneData data)
    {
        m_CombatPetUnits = data ?? new SMDCombatPetSceneData();
        m_CombatPetCopyData.Clear();
        m_StageTypeStarNum.Clear();
        m_CombatPetRewards.Clear();
        for (int i = 0; i < m_CombatPetUnits.CombatPetUnits.Count; i++)
        {
            CombatPetUnit unit = m_CombatPetUnits.CombatPetUnits[i];
            int total = 0;
            for (int j = 0; j < unit.PassListId.Count; j++)
            {
                int star = j < unit.StarList.Count ? unit.StarList[j] : 0;
                total += star;
                m_CombatPetCopyData.Add(new CombatPetCopySceneIdAndStar(unit.PassListId[j], star));
            }
            m_StageTypeStarNum.Add(total);
            List<int> rewards = new List<int>(unit.ChapterTreasure);
            while (rewards.Count < 3)
            {
                rewards.Add(0);
            }
            m_CombatPetRewards.Add(rewards);
        }
    }

    /// <summary>Stars earned on a stage; 0 while it is not cleared.</summary>
    public int GetStarNumById(int stageId)
    {
        int star = 0;
        for (int i = 0; i < m_CombatPetCopyData.Count; i++)
        {
            if (m_CombatPetCopyData[i].StageId == stageId)
            {
                star = m_CombatPetCopyData[i].nStarNum;
            }
        }
        return star;
    }

    /// <summary>Stars already earned on the stage being fought.</summary>
    public int GetCurrentSceneStarNumById()
    {
        return GetStarNumById(CurrentCopySceneBaseId);
    }

    /// <summary>A chapter shows a red point while a star chest is reached and not claimed, or its clear chest can be taken.</summary>
    public bool CheckCombatPetCopySceneRedPointByStageType(int stageType)
    {
        if (stageType < 1)
        {
            return false;
        }
        Tab_CombatPetReward reward = DataInstance<Tab_CombatPetReward>.Instance.GetDataById(stageType);
        if (reward == null)
        {
            return false;
        }
        int stars = m_StageTypeStarNum.Count >= stageType ? m_StageTypeStarNum[stageType - 1] : 0;
        for (int i = 0; i < reward.StarLimitList.Count; i++)
        {
            bool claimed = m_CombatPetRewards.Count >= stageType && i < m_CombatPetRewards[stageType - 1].Count
                && m_CombatPetRewards[stageType - 1][i] == 1;
            if (!claimed && stars >= reward.StarLimitList[i])
            {
                return true;
            }
        }
        if (m_CombatPetUnits.CombatPetUnits.Count >= stageType)
        {
            CombatPetUnit unit = m_CombatPetUnits.CombatPetUnits[stageType - 1];
            if (!unit.IsPassReward)
            {
                int stageCount = 0;
                List<Tab_CombatPetScene> allData = DataInstance<Tab_CombatPetScene>.Instance.ListData;
                for (int i = 0; i < allData.Count; i++)
                {
                    if (allData[i].StageType == stageType)
                    {
                        stageCount++;
                    }
                }
                if (stageCount > 0 && unit.PassListId.Count >= stageCount)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool CheckAllCombatPetCopySceneRedPoint()
    {
        for (int stageType = 1; stageType <= 3; stageType++)
        {
            if (CheckCombatPetCopySceneRedPointByStageType(stageType))
            {
                return true;
            }
        }
        return false;
    }
}
