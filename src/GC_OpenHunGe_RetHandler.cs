/*
 * Handles the HunGe open reply. Type 2 shows only a tip, which differs for players below level
 * 460, and returns before any refresh. Any other type refreshes the HunGe info, copies the
 * experience into the player's attributes when it is sent, and fires the red-point checks.
 */
using UnityEngine;
using Games.LogicObj;
using Shark;



public class GC_OpenHunGe_RetHandler
{
    public static void Execute(object msg)
    {

        GC_OpenHunGe_Ret vNetData = msg as GC_OpenHunGe_Ret;
        if (vNetData == null) return;
		if (vNetData.Type == 2) {
			if(GameManager.gameManager.PlayerDataPool.AttrData.Level < 460)
            {
				MessageTipManager.ShowTips(GlobalMsgIDDefine.SYSTEM_470);
			}else{
				MessageTipManager.ShowTips (GlobalMsgIDDefine.TXTID_SQZZ);
			}
            return;
		}

        CEventManager.Instance.FireEvent(EEventType.Event_UndateHunGeInfo,false);
		if (vNetData.nExpSpecified) {
            // Experience is written before the events fire so they read the new CurExp together
            // with MaxExp.
            GameManager.gameManager.PlayerDataPool.AttrData.CurExp = vNetData.nExp;
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyExp, GameManager.gameManager.PlayerDataPool.AttrData.CurExp , GameManager.gameManager.PlayerDataPool.AttrData.MaxExp);
			CEventManager.Instance.FireEvent (EEventType.Event_UpdateExpLabel);
		}

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob4RedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
