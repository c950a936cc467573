using Shark;

/// <summary>
/// The server's answer to a shop buy: the open shop shows it (success, result code, goods id,
/// the goods' count left).
/// </summary>
public class GC_ShopBuy_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ShopBuy_Ret vMsg = msg as GC_ShopBuy_Ret;
        if (vMsg == null)
            return;

        CEventManager.Instance.FireEvent<bool, int, int, int>(EEventType.Event_ShopBuy, vMsg.Succ, vMsg.shopBuyResult, vMsg.shopItemid, vMsg.shopItemLimitNum);
        // The guardian window (379) redraws its buy states after its own buy.
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShouHuChangePanleInit, vMsg.Succ);
    }
}
