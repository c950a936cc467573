/// <summary>
/// The role's cards (ids, counts, levels and level rows) and card score: the card store keeps them
/// and the card pages redraw.
/// </summary>
public class GC_Update_Card_Data_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_Update_Card_Data vMsg = msg as Shark.GC_Update_Card_Data;
        if (vMsg == null)
            return;
        CardGameData data = GameManager.gameManager.PlayerDataPool.CardGameData;
        for (int i = 0; i < vMsg.cardsId.Count; i++)
        {
            int count = i < vMsg.cardsAmount.Count ? vMsg.cardsAmount[i] : 0;
            int level = vMsg.cardsLevel != null && i < vMsg.cardsLevel.Length ? vMsg.cardsLevel[i] : 0;
            int levelId = i < vMsg.cardsLevelID.Count ? vMsg.cardsLevelID[i] : 0;
            data.SetCardInfo(vMsg.cardsId[i], count, level, levelId, 0, 0, level > 0);
        }
        if (vMsg.isSyncCardScore)
        {
            data.UpdateCardScore(vMsg.cardScore, vMsg.isNoTips);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJiBanPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateCardGamePanel);
    }
}
