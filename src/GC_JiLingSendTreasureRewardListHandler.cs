using Shark;

/// <summary>
/// The JiLing treasure map's pending rewards (Tab_JiLingMapBase ids): the store keeps them and the
/// map page shows its chest closed and waiting.
/// </summary>
public class GC_JiLingSendTreasureRewardListHandler
{
    public static void Execute(object msg)
    {
        GC_JiLingSendTreasureRewardList vMsg = msg as GC_JiLingSendTreasureRewardList;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.JiLingData.TreasureRewardList = vMsg.TreasureRewardList1;
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingUpdateRewardList);
    }
}
