using Shark;

/// <summary>
/// The PvP contest's rank data: kept in PvPContestData (the role's rank, the top players, the
/// first-win and five-battle gifts); the contest panel (135) is opened when it is not shown, and
/// the open panel redraws from the message.
/// </summary>
public class GC_GetPvpRankData_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetPvpRankData_Ret vMsg = msg as GC_GetPvpRankData_Ret;
        if (vMsg == null)
            return;

        PvPContestData data = GameManager.gameManager.PlayerDataPool.PvPContestData;
        data.RankData = vMsg.PvpRankData;
        data.TopRankData.Clear();
        data.TopRankData.AddRange(vMsg.PvpTopPlayers);
        data.FirstWinReward = vMsg.FirstWinGift;
        data.FiveBattleReward = vMsg.FiveBattleGift;
        if (UIManager.GetUIByUIInfo(UIInfo.PvPContestPanel) != null)
        {
            CEventManager.Instance.FireEvent<GC_GetPvpRankData_Ret>(EEventType.Event_UpdatePvpContestPanelByRequestMsg, vMsg);
            return;
        }
        UIManager.ShowUI(UIInfo.PvPContestPanel, (bool bSync, object[] vParam) =>
        {
            CEventManager.Instance.FireEvent<GC_GetPvpRankData_Ret>(EEventType.Event_UpdatePvpContestPanelByRequestMsg, vMsg);
        });
    }
}
