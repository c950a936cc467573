/*
 * Updates JuHun counts from the info message, each only if its field is present: FreeCount with
 * the flag true and LeftCount with the flag false. The soul info event always fires; the full
 * red-point check runs only when DaliyRefresh is present.
 */
using LitJson;
using UnityEngine;

public class GC_SendHunJiangJuHunInfo_Handler 
{
    public static void Execute(object msg)
    {
        Shark.GC_SendHunJiangJuHunInfo vMsg = msg as Shark.GC_SendHunJiangJuHunInfo;
        if (vMsg == null)
            return;
        if (vMsg.FreeCountSpecified == true)
        {
            GameManager.gameManager.PlayerDataPool.StarSoulData.AddSoulCount((int)vMsg.FreeCount, true);
        }
        if (vMsg.LeftCountSpecified == true)
        {
            GameManager.gameManager.PlayerDataPool.StarSoulData.AddSoulCount((int)vMsg.LeftCount, false);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateHunJiangSoulInfo);
        if (vMsg.DaliyRefreshSpecified == true)
        {
            GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
        }
    }
}
