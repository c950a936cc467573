/*
 * Handles the MingGe open reply: Type 2 shows a tip and returns, and any other type refreshes the
 * MingGe info with false and fires the job-5 and all-red-point checks.
 */
using UnityEngine;
using Games.LogicObj;
using Shark;



public class GC_OpenMingGe_RetHandler
{
    public static void Execute(object msg)
    {

        GC_OpenMingGe_Ret vNetData = msg as GC_OpenMingGe_Ret;
        if (vNetData == null) return;
		if (vNetData.Type == 2) {
			MessageTipManager.ShowTips (GlobalMsgIDDefine.TXTID_SQZZ);
			return;
		}
        CEventManager.Instance.FireEvent(EEventType.Event_UndateMingGeInfo,false);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob5RedPoint);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);


    }
}
