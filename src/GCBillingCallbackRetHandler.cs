using ObteLix.GameManager;
using Shark;

using UnityEngine;

public class GCBillingCallbackRetHandler
{
    public static void Execute(object msg)
    {
        GC_BillingCallback_Ret data = msg as GC_BillingCallback_Ret;
        if (data == null)
            return;

        // The server has answered the order, paid or not, so it is no longer pending.
        BillingManager.Instance.OnBillingCallbackRet(data.OrderId);
        // Only a result of 0 is a paid order; the server gives its items itself.
        if (data.Result != 0)
            MessageTipManager.ShowTips(711003);
    }
}
