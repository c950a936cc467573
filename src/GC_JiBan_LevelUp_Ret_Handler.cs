/// <summary>
/// A card bond's new level (its activation is level 1): the card store keeps it and the bond page
/// redraws that bond's row and its totals.
/// </summary>
public class GC_JiBan_LevelUp_Ret_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_JiBan_LevelUp_Ret vMsg = msg as Shark.GC_JiBan_LevelUp_Ret;
        if (vMsg == null)
            return;
        GameManager.gameManager.PlayerDataPool.CardGameData.SetJiBanLevel(vMsg.jiBanId, vMsg.jiBansLevel);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateJiBanTableItemInfo, vMsg.jiBanId);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJiBanPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateCardGamePanel);
    }
}
