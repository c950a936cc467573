/*
 * Hands a GC_RealPayInvest_Ret to PlayerDataPool.UpdateRealPayInvestData.
 */
using Shark;

/// <summary>
/// The paid investment's state.
/// </summary>
public class GC_RealPayInvest_RetHandler
{
    public static void Execute(object msg)
    {
        GC_RealPayInvest_Ret vMsg = msg as GC_RealPayInvest_Ret;
        // Null, or a message of any other type, is dropped.
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.UpdateRealPayInvestData(vMsg);
    }
}
