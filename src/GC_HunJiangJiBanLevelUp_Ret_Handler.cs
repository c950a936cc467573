/*
 * Records the new level of one JiBan, keyed by Id, in StarSoulData. It then refreshes the tab red
 * point and fires the StarSoul info and yoke info events, both carrying that same Id.
 */
using LitJson;
using UnityEngine;

public class GC_HunJiangJiBanLevelUp_Ret_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_HunJiangJiBanLevelUp_Ret vMsg = msg as Shark.GC_HunJiangJiBanLevelUp_Ret;
        if (vMsg == null)
            return;
        GameManager.gameManager.PlayerDataPool.StarSoulData.AddYokeData((int)vMsg.Id, (int)vMsg.Level);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulTabRedPoint);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateStarSoulInfo, (int)vMsg.Id);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateHunJiangYokeInfo, (int)vMsg.Id);
    }
}
