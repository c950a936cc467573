/*
 * Fires the ZhuanTelvarel cost update event whatever type msg has; the cast result is never read.
 */
using UnityEngine;
using Shark;

public class GC_ZhuanTelvarelCostUpdateHandler
{
	public static void Execute(object msg)
    {
		GC_ZhuanTelvarelCostUpdate vNetData = msg as GC_ZhuanTelvarelCostUpdate;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateZhuanTelvarelCost);
    }
}
