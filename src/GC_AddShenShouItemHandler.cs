/*
 * Adds newly received ShenShou items to the player's data and refreshes the item list and red
 * points. It then shows a pickup tip and a chat system line, each with count 1, for every item.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;
public class GC_AddShenShouItemHandler
{
    public static void Execute(object msg)
    {
        GC_AddShenShouItem protoMsg = msg as GC_AddShenShouItem;
        if (protoMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.ShenShouData.AddShenShouItem(protoMsg.List);
        CEventManager.Instance.FireEvent(EEventType.Event_AddorDeleteShenShouItem);
        GameManager.gameManager.UpAndRedPointManager.CheckShenShou();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenShouRedPoint);
        // One tip and one chat line per entry, so an empty list shows nothing and repeated ids
        // show repeatedly.
        for (int i = 0; i < protoMsg.List.Count; i++)
        {
            int id = protoMsg.List[i].Id;
            MessageTipManager.ShowItemTips(id, 1);
            GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.GetSoulEquip, id, 1);
        }
        
    }


}
