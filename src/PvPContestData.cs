using System.Collections.Generic;
using Shark;

/// <summary>
/// The PvP contest: its activity row, which contest is on, whether the player is matching, the
/// rewards and ranking the server sent and the player's battle score.
/// </summary>
public class PvPContestData
{
    public const int PVP_ACTIVITY_BASE_ID = 1056;

    public EPvpType PvpType = EPvpType.EPT_Null;
    public bool IsOnMatching = false;
    public bool IsOnlyShowMine = false;
    public bool IsShowPvpEntryBtn = false;
    public int FirstWinReward = 0;
    public int FiveBattleReward = 0;
    public int BattleScore = 0;
    public SMDPvpRankData RankData = null;
    public List<SMDPvpTopPlayer> TopRankData = new List<SMDPvpTopPlayer>();

    public void CleanUp()
    {
        PvpType = EPvpType.EPT_Null;
        IsOnMatching = false;
        IsOnlyShowMine = false;
        IsShowPvpEntryBtn = false;
        FirstWinReward = 0;
        FiveBattleReward = 0;
        BattleScore = 0;
        RankData = null;
        TopRankData.Clear();
    }
}
