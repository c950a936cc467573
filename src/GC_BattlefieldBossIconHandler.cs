/*
 * Shows or hides the go-to-boss button through an event, then stores the same icon state as the
 * Bossing flag.
 */
using Shark;
using UnityEngine;

public class GC_BattlefieldBossIconHandler
{
    public static void Execute(object msg)
    {
        GC_BattlefieldBossIcon data = msg as GC_BattlefieldBossIcon;
        if (data == null)
            return;


        CEventManager.Instance.FireEvent<bool>(EEventType.Event_SetQXGoToBossBtnActive, data.IconState);

        GameManager.gameManager.PlayerDataPool.CSQingXuanData.Bossing = data.IconState;
    }
}
