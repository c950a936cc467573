/*
 * Reacts to a daily recharge award reply by firing only the daily recharge refresh event; the
 * message fields are not read.
 */
using UnityEngine;
using Games.LogicObj;
using Shark;

//每日充值
public class GC_DailyRechargeAward_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DailyRechargeAward_Ret vNetData = msg as GC_DailyRechargeAward_Ret;
        if (vNetData == null) return;

        CEventManager.Instance.FireEvent(EEventType.Event_RefreshDailyRecharge);
    }
}
