using Shark;

/// <summary>
/// The recommended price of an item to list at the auction, with its listings: opens the tip that
/// the auction's item click asked for.
/// </summary>
public class GC_GetAuctionItemPrice_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetAuctionItemPrice_Ret vMsg = msg as GC_GetAuctionItemPrice_Ret;
        if (vMsg == null)
            return;

        GameManager.gameManager.AuctionManager.OnGetItemRecommendPrice(vMsg.AuctionList, vMsg.Price);
    }
}
