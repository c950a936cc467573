/*
 * Handles the TelvarelXiXianGou purchase reply by removing the entry with that Id from the
 * player's list and, when Result is 0, firing the buy-OK event with the Id.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.LogicObj;
using Shark;



public class GC_BuyTelvarelXiXianGou_RetHandler
{
	public static void Execute(object msg)
    {
		GC_BuyTelvarelXiXianGou_Ret vNetData = msg as GC_BuyTelvarelXiXianGou_Ret;
        if (vNetData == null) return;

        List<SMDTelvarelXiXianGouUnit> list = GameManager.gameManager.PlayerDataPool.TelvarelXiXianGouData;
        // The entry is dropped whatever Result says, so a nonzero Result also removes it locally;
        // only the first matching entry goes.
        for (int i = 0; i < list.Count; i++)
        {
            if(list[i].Id == vNetData.Id)
            {
                list.RemoveAt(i);
                break;
            }
        }
        if (vNetData.Result == 0)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_TelvarelXiXianGouBuyOK, vNetData.Id);
        }

    }
}
