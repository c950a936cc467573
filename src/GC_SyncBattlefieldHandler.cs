/*
 * Syncs the battlefield data list. If a join request is pending and the synced camp is not -1, it
 * shows a join tip naming the camp, clears the pending flag and fires the join-success event. The
 * sync event fires in every case.
 */
using Shark;
using UnityEngine;
public class GC_SyncBattlefieldHandler
{
    public static void Execute(object msg)
    {
        GC_SyncBattlefield data = msg as GC_SyncBattlefield;
        if (data == null)
            return;

        GameManager.gameManager.PlayerDataPool.CSQingXuanData.SyncQingXuanDataList(data);

        // The condition reads the camp from battlefield data after the sync, so it uses the value
        // this message just delivered.
        if (GameManager.gameManager.PlayerDataPool.CSQingXuanData.DoJoinCamp && GameManager.gameManager.PlayerDataPool.CSQingXuanData.BattleCamp != -1)
        {
            // The camp's name string id is 1170071 plus the camp minus one. For example, camp 1
            // gives 1170071 and camp 2 gives 1170072.
            string Campare = StrDictionary.GetClientDictionaryString(1170071 + data.BattleCamp - 1);
            MessageTipManager.ShowTips(1170050, Campare);
            GameManager.gameManager.PlayerDataPool.CSQingXuanData.DoJoinCamp = false;

            //处理加入伤魂虚天秘境之后的逻辑
            CEventManager.Instance.FireEvent(EEventType.Event_QXuanJoinSuccess);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_GC_SyncBattlefield);
    }
}
