using Shark;

/// <summary>
/// The offline competition (arena) replies, by the Action of the ask: 0 (data) and 1 (change the
/// targets) fill the role's arena data, rank list and records, and the open arena window redraws;
/// 2 (buy tickets) redraws its count; 5 (top three) shows the top players.
/// </summary>
public class GC_Arena_RetHandler
{
    public static void Execute(object msg)
    {
        GC_Arena_Ret vMsg = msg as GC_Arena_Ret;
        if (vMsg == null)
            return;

        PlayerData pool = GameManager.gameManager.PlayerDataPool;
        if (vMsg.UserDataSpecified)
            pool.OfflineCompetionUserData = vMsg.UserData;
        switch (vMsg.Action)
        {
            case 2:
                CEventManager.Instance.FireEvent(EEventType.Event_OfflineCompetitionBuyTicketRet);
                break;
            case 5:
                pool.OfflineCompetionRankList = vMsg.RankList;
                CEventManager.Instance.FireEvent(EEventType.Event_OfflineCompetitionTopThreeData);
                break;
            case 0:
            case 1:
                pool.OfflineCompetionCurRank = vMsg.UserRank;
                pool.OfflineCompetionRankList = vMsg.RankList;
                pool.OfflineCompetionRecordList = vMsg.RecordList;
                CEventManager.Instance.FireEvent(EEventType.Event_OfflineCompetitionSyncData);
                break;
        }
    }
}
