/*
 * Syncs a seven-star level-up result into SevenStarData and fires refresh events. Compared with
 * the activation reply, it refreshes the panel before the button item and skips the enter-button
 * refresh.
 */
using Shark;
using UnityEngine;
public class GC_SevenStartLevelUP_RetHandler
{
    public static void Execute(object msg)
    {
        Shark.GC_SevenStartLevelUP protoMsg = msg as Shark.GC_SevenStartLevelUP;
        if (protoMsg == null)
            return;
        GameManager.gameManager.SevenStarData.SyncSevenStarLvUpDataById(protoMsg.LevelUpData);
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshSevenStarUI);
        // When LevelUpData is null, -1 is sent as the item id.
        CEventManager.Instance.FireEvent<int>(EEventType.Event_RefreshSevenStarBtnItem, protoMsg.LevelUpData != null ? protoMsg.LevelUpData.Id : -1);
        CEventManager.Instance.FireEvent(EEventType.Event_SevenStarTabShowRedPoint);    
    }


}
