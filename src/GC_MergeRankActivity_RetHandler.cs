using Shark;

/// <summary>
/// A merge-consume rank event's leaderboard and the role's own rank.
/// </summary>
public class GC_MergeRankActivity_RetHandler
{
    public static void Execute(object msg)
    {
        GC_MergeRankActivity_Ret vMsg = msg as GC_MergeRankActivity_Ret;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.MergeConsumeRankData.UpdateMergeConsumeRankData(vMsg);
        CEventManager.Instance.FireEvent(EEventType.Event_MergeConsumeRankUpdate);
    }
}
