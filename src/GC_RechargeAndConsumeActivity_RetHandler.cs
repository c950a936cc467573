/*
 * Handles the recharge-and-consume activity reply. Type 0 refreshes its panel and fires the XianYu
 * and all-red-point checks; every other Type, negative ones included, only shows a tip, so the
 * panel is not refreshed then.
 */
using System.Runtime.CompilerServices;
using Shark;
using UnityEngine.UI;

public class GC_RechargeAndConsumeActivity_RetHandler
{
    public static void Execute(object msg)
    {
        GC_RechargeAndConsumeActivity_Ret vNetData = msg as GC_RechargeAndConsumeActivity_Ret;
        if (vNetData == null) return;

        switch (vNetData.Type)
        {
            case 0:
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateRechargeAndConsumePanel);
                CEventManager.Instance.FireEvent(EEventType.Event_XianYuRedPoint);
                CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
                break;
            default:
                MessageTipManager.ShowTips(GlobalMsgIDDefine.SYSTEM_QQLW);
                break;
        }

    }
}
