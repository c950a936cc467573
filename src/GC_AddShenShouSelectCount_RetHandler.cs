/*
 * Stores the server-confirmed ShenShou select count on the player's data, notifies the
 * select-count view, then rechecks the ShenShou red point and broadcasts it.
 */
using Shark;
using UnityEngine;
public class GC_AddShenShouSelectCount_RetHandler
{
    public static void Execute(object msg)
    {
        GC_AddShenShouSelectCount_Ret protoMsg = msg as GC_AddShenShouSelectCount_Ret;
        if (protoMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.ShenShouData.ShenShouSelectCount = protoMsg.Count;
        CEventManager.Instance.FireEvent(EEventType.Event_AddShenShouSelectCount);
        GameManager.gameManager.UpAndRedPointManager.CheckShenShou();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenShouRedPoint);
    }
}
