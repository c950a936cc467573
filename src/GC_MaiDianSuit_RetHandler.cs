using Shark;

/// <summary>
/// A MaiDian suit answer: the LongHun suits go to their store; the others to the open MaiDian screen.
/// </summary>
public class GC_MaiDianSuit_RetHandler
{
    public static void Execute(object msg)
    {
        GC_MaiDianSuit_Ret vMsg = msg as GC_MaiDianSuit_Ret;
        if (vMsg == null)
            return;

        // The LongHun suits (MaiDian LongHunEntry) go to their store, and its window redraws.
        if (vMsg.MaiDian == (int)EBarrier.LongHunEntry && vMsg.Data != null)
        {
            LongHunData longHun = GameManager.gameManager.PlayerDataPool.LongHunData;
            longHun.Init(vMsg.Data.ActiveSuit, vMsg.Data.Suits);
            longHun.SetActiveId();
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateLongHunPanel);
            return;
        }
        CEventManager.Instance.FireEvent<GC_MaiDianSuit_Ret>(EEventType.Event_MaiDianStarSoulMessageRet, vMsg);
    }
}
