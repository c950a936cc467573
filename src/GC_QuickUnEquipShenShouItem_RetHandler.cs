/*
 * Applies a quick-unequip reply for one ShenShou id to the player's data, fires the quick-unequip
 * event, then rechecks the ShenShou red point and broadcasts it.
 */
using Shark;
using UnityEngine;
public class GC_QuickUnEquipShenShouItem_RetHandler
{
    public static void Execute(object msg)
    {
        GC_QuickUnEquipShenShouItem_Ret protoMsg = msg as GC_QuickUnEquipShenShouItem_Ret;
        if (protoMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.ShenShouData.QuickUnEquipShenShouItem(protoMsg.Id);
        CEventManager.Instance.FireEvent(EEventType.Event_QuickUnEquipShenShou);
        GameManager.gameManager.UpAndRedPointManager.CheckShenShou();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenShouRedPoint);
    }
}
