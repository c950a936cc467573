using System.Collections.Generic;
using Shark;

/// <summary>
/// The ShenYu (abyss) camp battle: the player's camp and points, the three camps' points and flag
/// counts, last week's result, the flags and who holds them, the title (FengHao) rewards taken,
/// and the flag the player is heading for.
/// </summary>
public class ShenYuData
{
    public int ShenYuPoint = 0;
    public int Camp = 0;
    public int ShenYuMatchTime = 0;
    public int LastWeekPoint = 0;
    public int LastWeekResult = 0;
    public int RedPoint = 0;
    public int BluePoint = 0;
    public int YellowPoint = 0;
    public List<CampData> vCampList = new List<CampData>();
    public List<int> ShenYuRewardList = new List<int>();
    public List<SMDShenYuFlagData> FlagList = new List<SMDShenYuFlagData>();
    public int GotoShenYuFlagIndex = -1;

    public void AddShenYuReward(int nId)
    {
        if (!ShenYuRewardList.Contains(nId))
        {
            ShenYuRewardList.Add(nId);
        }
    }

    public void AddFlagData(List<SMDShenYuFlagData> flags)
    {
        FlagList.Clear();
        if (flags != null)
        {
            FlagList.AddRange(flags);
        }
    }

    public void AddFlagUnitData(SMDShenYuFlagData flag, int nIndex)
    {
        for (int i = 0; i < FlagList.Count; i++)
        {
            if (FlagList[i].Index == nIndex)
            {
                FlagList[i] = flag;
                return;
            }
        }
        FlagList.Add(flag);
    }

    /// <summary>
    /// Makes the flag with this index the one the main player heads for.
    /// </summary>
    public static void GotoShenYuFlagByIndex(int nIndex)
    {
        GameManager.gameManager.PlayerDataPool.ShenYuData.GotoShenYuFlagIndex = nIndex;
    }

    /// <summary>
    /// The weekly salary is due while the player has points and no title reward was taken yet.
    /// </summary>
    public bool CanShowSalaryRedPoint()
    {
        return ShenYuPoint > 0 && ShenYuRewardList.Count == 0;
    }

    public bool RewardRedPoint()
    {
        return CanShowSalaryRedPoint() || RacingRewardRedPoint();
    }

    public bool RacingRewardRedPoint()
    {
        XingYuRacingManager racing = GameManager.gameManager.XingYuRacingManager;
        return racing != null && racing.HasRacingReward();
    }

    public bool RacingMenPiaoRewardRedPoint()
    {
        XingYuRacingManager racing = GameManager.gameManager.XingYuRacingManager;
        return racing != null && racing.HasMenPiaoReward();
    }
}
