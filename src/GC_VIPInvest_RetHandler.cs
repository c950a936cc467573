/*
 * Casts the message to the VIP investment reply and stores it in the pool; no event is fired, and
 * other messages are ignored.
 */
using Shark;

/// <summary>
/// The VIP investment's state.
/// </summary>
public class GC_VIPInvest_RetHandler
{
    public static void Execute(object msg)
    {
        GC_VIPInvest_Ret vMsg = msg as GC_VIPInvest_Ret;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.UpdateVIPInvestData(vMsg);
    }
}
