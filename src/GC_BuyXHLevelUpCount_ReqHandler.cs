/*
 * Reacts to the buy-count reply without reading its fields: once the cast succeeds, it fires four
 * refresh events for the PeiYang, HuanHua and StarSoul panels and red points.
 */
using LitJson;
using UnityEngine;

public class GC_BuyXHLevelUpCount_ReqHandler
{
    public static void Execute(object msg)
    {
        Shark.GC_BuyXHLevelUpCount_Req vMsg = msg as Shark.GC_BuyXHLevelUpCount_Req;
        if (vMsg == null)
            return;
        CEventManager.Instance.FireEvent(EEventType.Event_CheckPeiYangRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdataStarSoulPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckHuanHuaRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulRedPoint);
    }
}
