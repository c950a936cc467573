/*
 * Saves the new level of one ShenZhuang component, then refreshes the strengthen info and reruns
 * the full red-point check.
 */
using LitJson;
using UnityEngine;

public class GC_ShenZhuangLevelUp_Ret_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_ShenZhuangLevelUp_Ret vMsg = msg as Shark.GC_ShenZhuangLevelUp_Ret;
        if (vMsg == null)
            return;
        GameManager.gameManager.PlayerDataPool.ShenZhuangData.AddLevelData(vMsg.Component, vMsg.Level);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenZhuangStrengthenInfo);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
