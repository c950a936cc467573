/*
 * Stores the battlefield gather counts and submit type, refreshes the camp panel, and then updates
 * the main player's gather state. Messages without battlefield data are ignored.
 */
using Shark;
using UnityEngine;

public class GC_SyncBattlefieldCollectHandler
{
    public static void Execute(object msg)
    {
        GC_SyncBattlefieldCollect data = msg as GC_SyncBattlefieldCollect;
        if (data == null || data.BattlefieldData == null)
            return;

        GameManager.gameManager.PlayerDataPool.CSQingXuanData.SyncQingXuanCollectData(data.BattlefieldData.CollectNum, data.BattlefieldData.SeniorCollectNum, data.BattlefieldData.SubmitType);

        CEventManager.Instance.FireEvent(EEventType.Event_QXuanUpdateZhenYingPanel);

        Singleton<ObjManager>.Instance.MainPlayer.UpdateQXCollectState();
    }
}
