/*
 * Replaces the World Cup shop data and item use list in the player data pool with those from the
 * reply, then fires the shop refresh after both lists are set.
 */
using UnityEngine;
using Games.LogicObj;
using Shark;

public class GC_WorldCupShopData_RetHandler
{
    public static void Execute(object msg)
    {
        GC_WorldCupShopData_Ret vNetData = msg as GC_WorldCupShopData_Ret;
        if (vNetData == null) return;

        GameManager.gameManager.PlayerDataPool.WorldCupShopData = vNetData.WorldCupShopData;
        GameManager.gameManager.PlayerDataPool.WorldCupItemUseList = vNetData.WorldCupItemUseList;
        CEventManager.Instance.FireEvent(EEventType.Event_WorldCupShopRefresh);
    }
}
