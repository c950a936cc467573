using Shark;

/// <summary>
/// The server's answer to a sale to the shop (CG_ShopSell_Ask). The sold items leave the bag and
/// the money changes through the server's own item and money messages; this passes on whether the
/// sale went through.
/// </summary>
public class GC_ShopSell_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ShopSell_Ret vMsg = msg as GC_ShopSell_Ret;
        if (vMsg == null)
            return;

        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShopSell, vMsg.sucessed);
    }
}
