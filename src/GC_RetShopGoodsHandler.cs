using Shark;

/// <summary>
/// A shop's goods and refresh state, for the open points shop.
/// </summary>
public class GC_RetShopGoodsHandler
{
    public static void Execute(object msg)
    {
        GC_RetShopGoods vMsg = msg as GC_RetShopGoods;
        if (vMsg == null)
            return;

        CEventManager.Instance.FireEvent<GC_RetShopGoods>(EEventType.Event_UpdateCardShopRefreshInfo, vMsg);
    }
}
