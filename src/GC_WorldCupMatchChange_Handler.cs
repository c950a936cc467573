/*
 * On a World Cup match change, sets the hot-game red point flag and fires the activity menu
 * red-point event for HotGame with true.
 */
using UnityEngine;
using Games.LogicObj;
using Shark;

public class GC_WorldCupMatchChange_Handler
{
    public static void Execute(object msg)
    {
        GC_WorldCupMatchChange vNetData = msg as GC_WorldCupMatchChange;
        if (vNetData == null) return;

        GameManager.gameManager.PlayerDataPool.WorldCupHotGameRedPoint = true;
        CEventManager.Instance.FireEvent(EEventType.Event_CloseActivityMenuRedPoint, ActivityMenuId.HotGame, true);
    }
}
