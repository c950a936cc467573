/*
 * Applies a ShenShou strengthen reply by passing the updated item and DeleteList to
 * StrengthenShenShouItem. It then fires the strengthen event with the item's guid and refreshes
 * red points.
 */
using System;
using Shark;
using UnityEngine;
public class GC_StrengthenShenShouItem_RetHandler
{
    public static void Execute(object msg)
    {
        GC_StrengthenShenShouItem_Ret protoMsg = msg as GC_StrengthenShenShouItem_Ret;
        if (protoMsg == null)
        {
            return;
        }
        
        GameManager.gameManager.PlayerDataPool.ShenShouData.StrengthenShenShouItem(protoMsg.Item, protoMsg.DeleteList);
        CEventManager.Instance.FireEvent(EEventType.Event_StrengthenShenShou, protoMsg.Item.Guid);
        GameManager.gameManager.UpAndRedPointManager.CheckShenShou();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenShouRedPoint);
    }
}
