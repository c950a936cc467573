/*
 * On a recharge gift reply, fires the first-recharge refresh and the two recharge red-point events
 * in that order; the message fields are not read.
 */
using UnityEngine;
using Games.LogicObj;
using Shark;



public class GC_RechargeGift_RetHandler
{
	public static void Execute(object msg)
    {
		GC_RechargeGift_Ret vNetData = msg as GC_RechargeGift_Ret;
		if(vNetData == null) return;

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateFirstRecharge);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowRechargeRedPoint);
    }
}
