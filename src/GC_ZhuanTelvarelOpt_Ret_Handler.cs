/*
 * Handles two ZhuanTelvarel reply types. An upgrade stores the single returned unit and fires an
 * item update with it. A reset clears the whole list, fires the reset event, shows a tip and turns
 * off the XingHunTelvarelYan auto-combat option if it was on. The red-point check fires for every
 * reply.
 */
using LitJson;
using System;
using UnityEngine;

/// <summary>
/// Handles ZhuanTelvarel upgrade or full reset replies.
/// </summary>
public class GC_ZhuanTelvarelOpt_Ret_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_ZhuanTelvarelOpt_Ret vMsg = msg as Shark.GC_ZhuanTelvarelOpt_Ret;
        if (vMsg == null)
            return;
        if (vMsg.Type == (int)CC2GSOptXingHunDataType.CC2GSOptXingHunDataType_UpZhuanTelvarel)
        {
            GameManager.gameManager.PlayerDataPool.XingHunData.UpdateZhuanTelvarelUnit(vMsg.ZhuanTelvarelUnit);
            CEventManager.Instance.FireEvent<Shark.SMDZhuanTelvarelUnitData>(EEventType.Event_UpdateZhuanTelvarelItem, vMsg.ZhuanTelvarelUnit);
        }
        else if (vMsg.Type == (int)CC2GSOptXingHunDataType.CC2GSOptXingHunDataType_Reset)
        {
            // The list is cleared in one step, so listeners of the reset event see an empty list.
            GameManager.gameManager.PlayerDataPool.XingHunData.ZhuanTelvarelList.Clear();
            CEventManager.Instance.FireEvent(EEventType.Event_ResetZhuanTelvarelList);
            MessageTipManager.ShowTips(1662498);
            // The ST_XingHunTelvarelYan bit is read from the saved preference flags; the setting
            // is written only when the bit is set, so an option that is already off is left alone.
            int preFalg = PlayerPreferenceData.AutoCombatSkillUseDrug;
            if (BitOperator.GetBitFlag(preFalg, (int)PlayerPreferenceData.EAutoCombatType.ST_XingHunTelvarelYan))
            {
                GameManager.gameManager.GameSettingManager.SetAutoCombatSet((int)PlayerPreferenceData.EAutoCombatType.ST_XingHunTelvarelYan, false);
            }
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CheckZhuanTelvarelRedPoint);//检测转晶红点
    }
}
