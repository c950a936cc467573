/*
 * Dispatches a TeZhi operation reply by Type. Wearing and removing update the equipped TeZhi in
 * XingHunData and refresh the bag and component views. Strengthening stores the new strength data
 * and fires a level-up event with it. Both red-point checks fire for every reply, including types
 * that match no branch.
 */
using LitJson;
using System;
using UnityEngine;

public class GC_TeZhiOpt_Ret_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_TeZhiOpt_Ret vMsg = msg as Shark.GC_TeZhiOpt_Ret;
        if (vMsg == null)
            return;
        if (vMsg.Type == (int)CC2GSOptXingHunDataType.CC2GSOptXingHunDataType_UpTeZhi)//穿戴特质
        {
            // Wearing passes true together with the RemoveTeZhiItem the reply names.
            GameManager.gameManager.PlayerDataPool.XingHunData.UpateTeZhiEquip(vMsg.TeZhiItem, true, vMsg.RemoveTeZhiItem);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeZhiBag);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeZhiComponent);
        }
        else if (vMsg.Type == (int)CC2GSOptXingHunDataType.CC2GSOptXingHunDataType_DownTeZhi)//卸下特质
        {
            // Removing passes false and null for the replaced item.
            GameManager.gameManager.PlayerDataPool.XingHunData.UpateTeZhiEquip(vMsg.TeZhiItem, false, null);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeZhiBag);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeZhiComponent);
        }
        else if (vMsg.Type == (int)CC2GSOptXingHunDataType.CC2GSOptXingHunDataType_LevelUpTeZhi)//强化特质
        {
            // The bag is not refreshed here; only the component view and the level-up listeners
            // get the strengthen data.
            GameManager.gameManager.PlayerDataPool.XingHunData.UpdateTeZhiStrengthData(vMsg.StrengthenData);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeZhiComponent);
            CEventManager.Instance.FireEvent<Shark.SMDTeZhiStrengthenData>(EEventType.Event_OnTeZhiLevelUp, vMsg.StrengthenData);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CheckTeZhiRedPoint);//检测特质红点
        CEventManager.Instance.FireEvent(EEventType.Event_CheckTeZhiBagRedPoint);//检测特质红点
    }
}
