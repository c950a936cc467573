/*
 * Removes the listed ShenShou items from the player's data and fires the add-or-delete event.
 * Unlike the add handler, it does not recheck red points.
 */
using Shark;
using UnityEngine;
public class GC_DeleteShenShouItemHandler
{
    public static void Execute(object msg)
    {
        GC_DeleteShenShouItem retMsg = msg as GC_DeleteShenShouItem;
        if (retMsg == null)
        {
            return;
        }
        
        GameManager.gameManager.PlayerDataPool.ShenShouData.DeleteShenShouItem(retMsg.ItemList);
        CEventManager.Instance.FireEvent(EEventType.Event_AddorDeleteShenShouItem);
        
    }
}
