using Shark;

/// <summary>
/// The auction's search result (CG_SearchAuctionItem_Ask): the listed items and the page, for the
/// auction's buy list.
/// </summary>
public class GC_SearchAuctionItem_RetHandler
{
    public static void Execute(object msg)
    {
        GC_SearchAuctionItem_Ret vMsg = msg as GC_SearchAuctionItem_Ret;
        if (vMsg == null)
            return;

        GameManager.gameManager.AuctionManager.OnGetSearchItems(vMsg.AuctionList, vMsg.CurrentPage, vMsg.TotalPage);
    }
}
