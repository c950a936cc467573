/*
 * Handles the seven-star activation reply: syncs the returned entry into SevenStarData, then fires
 * refresh events for the button item, the panel, the tab red point and the enter button.
 */
using Shark;
using UnityEngine;
public class GC_ActiveSevenStart_Ask_RetHandler
{
    public static void Execute(object msg)
    {
        Shark.GC_ActiveSevenStart_Ask protoMsg = msg as Shark.GC_ActiveSevenStart_Ask;
        if (protoMsg == null)
            return;
        GameManager.gameManager.SevenStarData.SyncSevenStarDataById(protoMsg.NewLevelUpData);
        // When NewLevelUpData is null, -1 is sent as the item id; SyncSevenStarDataById has
        // already been given that null.
        CEventManager.Instance.FireEvent<int>(EEventType.Event_RefreshSevenStarBtnItem, protoMsg.NewLevelUpData != null ? protoMsg.NewLevelUpData.Id : -1);
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshSevenStarUI);
        CEventManager.Instance.FireEvent(EEventType.Event_SevenStarTabShowRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshSevenStarEnterBtn);   
    }


}
