using ObteLix.GameManager;
using Shark;

using UnityEngine;

public class GCPaymentVerifyRetHandler
{
    public static void Execute(object msg)
    {
        GC_PaymentVerify_Ret data = msg as GC_PaymentVerify_Ret;
        if (data == null)
            return;

        // The SDK keeps the payment until the server has verified it, paid or not.
        BillingManager.Instance.RemovePaymentRecord(data.Result, data.ProductId, data.OrderId);
        if (data.Result != 0)
            MessageTipManager.ShowTips(711003);
    }
}
