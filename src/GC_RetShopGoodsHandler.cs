using Shark;

/// <summary>
/// A shop's goods and refresh state, for the open shop: the goods list for the shop pages
/// (ShopChengPanel, ShopJiFenOnlyPanel), the whole message for the points shop.
/// </summary>
public class GC_RetShopGoodsHandler
{
    public static void Execute(object msg)
    {
        GC_RetShopGoods vMsg = msg as GC_RetShopGoods;
        if (vMsg == null)
            return;

        CEventManager.Instance.FireEvent<System.Collections.Generic.List<ShopGoodsInfo>>(EEventType.Event_ShopCheng, vMsg.GoodsList);
        CEventManager.Instance.FireEvent<GC_RetShopGoods>(EEventType.Event_UpdateCardShopRefreshInfo, vMsg);
    }
}
