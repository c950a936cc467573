/*
 * Casts to GC_OpenTianXingBaoGe_Ret and passes its Record to the TianXingBaoGe record update
 * event; nothing is stored.
 */
using UnityEngine;
using Games.LogicObj;
using Shark;



public class GC_TianXingBaoGe_RetHandler
{
	public static void Execute(object msg)
    {
		GC_OpenTianXingBaoGe_Ret vNetData = msg as GC_OpenTianXingBaoGe_Ret;
		if(vNetData == null) return;

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTianXingBaoGeRecord, vNetData.Record);
    }
}
