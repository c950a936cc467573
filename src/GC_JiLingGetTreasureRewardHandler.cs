using Shark;

/// <summary>
/// The JiLing treasure map's claim answer: the claim time is the store's last reward time (the
/// map page's daily check), and the page opens its chest.
/// </summary>
public class GC_JiLingGetTreasureRewardHandler
{
    public static void Execute(object msg)
    {
        GC_JiLingGetTreasureReward vMsg = msg as GC_JiLingGetTreasureReward;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.JiLingData.LastRewardTime = vMsg.GetRewardTime;
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingGetReward);
    }
}
