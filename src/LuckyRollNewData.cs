using System.Collections.Generic;

/// <summary>
/// The lucky roll (new) activity: free rolls left, items that can be exchanged, the daily missions
/// done and their rewards not yet taken, and how many missions are recorded as right.
/// </summary>
public class LuckyRollNewData
{
    public int FreeRollCount = 0;
    public bool HasExchangeableItem = false;
    public List<int> FinishedMissions = new List<int>();
    public List<int> RewardedMissions = new List<int>();

    public int GetRightMissionRecordCount()
    {
        return FinishedMissions.Count;
    }

    public bool CheckDailyMissionRedPoint()
    {
        for (int i = 0; i < FinishedMissions.Count; i++)
        {
            if (!RewardedMissions.Contains(FinishedMissions[i]))
            {
                return true;
            }
        }
        return false;
    }

    public bool CheckItemRedPoint()
    {
        return HasExchangeableItem;
    }

    public bool CheckLuckyRollRedPoint()
    {
        return FreeRollCount > 0 || CheckDailyMissionRedPoint() || CheckItemRedPoint();
    }
}
