/*
 * Applies a server reply to the ShenShou data, then fires the level-up event, reruns the ShenShou
 * red-point check and fires the red-point update event, in that order.
 */
using LitJson;
using UnityEngine;

public class GC_ActiveShouHuangXi_RetHandler
{
    public static void Execute(object msg)
    {
        Shark.GC_ActiveShouHuangXi_Ret vMsg = msg as Shark.GC_ActiveShouHuangXi_Ret;
        if (vMsg == null)
            return;
        GameManager.gameManager.PlayerDataPool.ShenShouData.InitShouHuangXiData(vMsg);
        CEventManager.Instance.FireEvent(EEventType.Event_ShouHuangXiLevelUp);
        GameManager.gameManager.UpAndRedPointManager.CheckShenShou();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShouHuangXiRedPoint);
    }
}
