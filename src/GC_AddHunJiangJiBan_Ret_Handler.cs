/*
 * Merges the JiBan entries from a server reply into StarSoulData, then refreshes the StarSoul tab
 * red point. The info events and the SuiCong check run only when the reply holds at least one
 * entry.
 */
using LitJson;
using UnityEngine;

public class GC_AddHunJiangJiBan_Ret_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_AddHunJiangJiBan_Ret vMsg = msg as Shark.GC_AddHunJiangJiBan_Ret;
        if (vMsg == null)
            return;
        GameManager.gameManager.PlayerDataPool.StarSoulData.AddYokeData(vMsg.JiBanList);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulTabRedPoint);
        if (vMsg.JiBanList != null && vMsg.JiBanList.Count > 0)
        {
            // Only the first entry's Id goes to listeners: a reply with ids 5 and 7 fires with 5,
            // then the same event fires again with no argument.
            CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateStarSoulInfo, (int)vMsg.JiBanList[0].Id);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulInfo);
            GameManager.gameManager.UpAndRedPointManager.CheckSuiCong();
        }
    }
}
