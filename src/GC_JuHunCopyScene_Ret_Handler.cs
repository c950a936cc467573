/*
 * Opens a JuHun copy scene window from RetType: 3 opens the tower window and refreshes the tower
 * count when WuhunCheck exists, 1 opens the DS window, and other values do nothing.
 */
using UnityEngine;
using Shark;
using Games.LogicObj;


public class GC_JuHunCopyScene_Ret_Handler
{
	public static void Execute(object msg)
    {
		GC_JuHunCopyScene_Ret vNetData = msg as GC_JuHunCopyScene_Ret;
		if(vNetData == null)return;
        if (vNetData.RetType == 3)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OpenJuHunCSTowerUI);

            if(GameManager.gameManager.WuhunCheck != null) GameManager.gameManager.WuhunCheck.UpdateTowerNum();
        }
        else if (vNetData.RetType == 1)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OpenJuHunCSDSUI);
        }

    }
}
