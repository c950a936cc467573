using Shark;

/// <summary>
/// The result of an auction buy: the auction list is searched again when the code asks it.
/// </summary>
public class GC_AfterBuyHandler
{
    public static void Execute(object msg)
    {
        GC_AfterBuy vMsg = msg as GC_AfterBuy;
        if (vMsg == null)
            return;

        GameManager.gameManager.AuctionManager.OnAfterBuy(vMsg.Result);
    }
}
