/*
 * Adds or refreshes one entry, keyed by Id, in the player's TelvarelXiXianGouData list from a
 * server message, then fires the events that show the matching button and play its animation.
 * Execute casts the message and returns quietly if it is of any other type.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.LogicObj;
using Shark;



public class GC_AddTelvarelXiXianGou_Handler
{
    public static void Execute(object msg)
    {
        GC_AddTelvarelXiXianGou vNetData = msg as GC_AddTelvarelXiXianGou;
        if (vNetData == null) return;

        List<SMDTelvarelXiXianGouUnit> list = GameManager.gameManager.PlayerDataPool.TelvarelXiXianGouData;
        SMDTelvarelXiXianGouUnit dataUnit = null;
        // This is a linear search by Id, and only the first match is updated, so this handler
        // never adds a second entry for an Id that is already present.
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Id == vNetData.Id)
            {
                dataUnit = list[i];
                break;
            }
        }
        if (dataUnit != null)
        {
            dataUnit.DelTime = vNetData.DelTime;
            dataUnit.Type = vNetData.Type;
        }
        else
        {
            dataUnit = new SMDTelvarelXiXianGouUnit();
            dataUnit.Id = vNetData.Id;
            dataUnit.DelTime = vNetData.DelTime;
            dataUnit.Type = vNetData.Type;
            GameManager.gameManager.PlayerDataPool.TelvarelXiXianGouData.Add(dataUnit);
        }

        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowTelvarelXiXianGouButton, true);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_TelvarelXiXianGouAnimator, true);
    }

}
