using Shark;

/// <summary>
/// A MaiDian suit answer: the LongHun and GuiZeLingYu suits go to their stores;
/// the star soul suits (602) to theirs and to the open MaiDian screen.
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
        // The GuiZeLingYu suits likewise.
        if (vMsg.MaiDian == (int)EnumMaiDianSystem.LingYu && vMsg.Data != null)
        {
            GuiZeLingYuData lingYu = GameManager.gameManager.PlayerDataPool.GuiZeLingYuData;
            lingYu.Init(vMsg.Data.ActiveSuit, vMsg.Data.Suits);
            lingYu.SetActiveId();
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateGZLYPanel);
            return;
        }
        // The star soul suits' data (a plain success, which their window does not redraw for) fills
        // the store the window builds its list from.
        if (vMsg.MaiDian == 602 && vMsg.Action == (int)MaiDianSuit_Result.MaiDianSuit_Result_Success && vMsg.Data != null)
        {
            GameManager.gameManager.PlayerDataPool.MaiDianStarSoulPanelData.Init(vMsg.Data.ActiveSuit, vMsg.Data.Suits);
        }
        CEventManager.Instance.FireEvent<GC_MaiDianSuit_Ret>(EEventType.Event_MaiDianStarSoulMessageRet, vMsg);
    }
}
