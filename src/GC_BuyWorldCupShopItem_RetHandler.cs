/*
 * Passes a World Cup shop purchase reply to listeners as the item-buy-success event with the item
 * id and count; no local data changes.
 */
using UnityEngine;
using Games.LogicObj;
using Shark;

public class GC_BuyWorldCupShopItem_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BuyWorldCupShopItem_Ret vNetData = msg as GC_BuyWorldCupShopItem_Ret;
        if (vNetData == null) return;

        CEventManager.Instance.FireEvent(EEventType.Event_WorldCupItemBuySuccess, vNetData.Id, vNetData.Count);

    }
}
