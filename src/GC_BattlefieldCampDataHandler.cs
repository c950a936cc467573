/*
 * Syncs the player's camp and the camp data into the battlefield data. If a go-to-camp request is
 * pending and the base panel is closed, the panel is opened. Otherwise listeners are told that new
 * camp data arrived.
 */
using Shark;
using UnityEngine;

public class GC_BattlefieldCampDataHandler
{
    public static void Execute(object msg)
    {
        GC_BattlefieldCampData data = msg as GC_BattlefieldCampData;
        if (data == null)
            return;

        GameManager.gameManager.PlayerDataPool.CSQingXuanData.SyncQingXuanCamp(data.BattleCamp);

        GameManager.gameManager.PlayerDataPool.CSQingXuanData.SyncQingXuanCamp(data.BattlefieldCampData);

        // DoGoCamp is cleared only after the panel is actually shown. If the panel was already
        // open, the flag stays set and the refresh event fires instead.
        if (GameManager.gameManager.PlayerDataPool.CSQingXuanData.DoGoCamp && UIManager.GetUIByUIInfo(UIInfo.CSQingXuanBasePanel) == null)
        {
            UIManager.ShowUI(UIInfo.CSQingXuanBasePanel);
            GameManager.gameManager.PlayerDataPool.CSQingXuanData.DoGoCamp = false;
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_GC_BattlefieldCampData);
        }
        
    }
}
