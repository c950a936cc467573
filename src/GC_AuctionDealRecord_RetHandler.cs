using Shark;

/// <summary>
/// The auction's deal records: the record window shows them.
/// </summary>
public class GC_AuctionDealRecord_RetHandler
{
    public static void Execute(object msg)
    {
        GC_AuctionDealRecord_Ret vMsg = msg as GC_AuctionDealRecord_Ret;
        if (vMsg == null)
            return;

        GameManager.gameManager.AuctionManager.OnGetDeadRecord(vMsg.DealRecord);
    }
}
