/*
 * Forwards the whole compound reply to listeners of the ShenZhuang compound event and stores
 * nothing itself.
 */
using LitJson;
using UnityEngine;

public class GC_ShenZhuangCompound_Ret_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_ShenZhuangCompound_Ret vMsg = msg as Shark.GC_ShenZhuangCompound_Ret;
        if (vMsg == null)
            return;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenZhuangCompound, vMsg);
    }
}
