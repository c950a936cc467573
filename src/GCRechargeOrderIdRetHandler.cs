using ObteLix.GameManager;
using Shark;

using UnityEngine;

public class GCRechargeOrderIdRetHandler
{
    public static void Execute(object msg)
    {
        GC_RechargeOrderId_Ret data = msg as GC_RechargeOrderId_Ret;
        if (data == null)
            return;

        // The order id the SDK asked for goes back to it.
        BillingManager.Instance.SetOrderId(data.OrderId);
    }
}
