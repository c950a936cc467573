/*
 * Hands the whole World Cup data reply to FillWorldCupData, then fires the hot-game refresh after
 * the data is filled in.
 */
using UnityEngine;
using Shark;
using Games.LogicObj;


public class GC_WorldCupData_RetHandler
{
    public static void Execute(object msg)
    {
        GC_WorldCupData_Ret vNetData = msg as GC_WorldCupData_Ret;
        if (vNetData == null) return;

        PlayerData mData = GameManager.gameManager.PlayerDataPool;
        mData.FillWorldCupData(vNetData);

        CEventManager.Instance.FireEvent(EEventType.Event_WorldCupHotGameRefresh);
    }
}
