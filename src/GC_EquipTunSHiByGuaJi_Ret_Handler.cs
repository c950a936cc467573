/*
 * Applies the level and experience reported after a GuaJi TunShi to StarSoulData and, when the
 * server asks for it, posts a personal system chat message.
 */
using LitJson;
using UnityEngine;

class GC_EquipTunSHiByGuaJi_Ret_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_EquipTunSHiByGuaJi_Ret vMsg = msg as Shark.GC_EquipTunSHiByGuaJi_Ret;
        if (vMsg == null)
            return;
        StarSoulData starSoulData = GameManager.gameManager.PlayerDataPool.StarSoulData;
        if (starSoulData == null)
        {
            return;
        }
        starSoulData.SetLevelAnExp(vMsg.CurLvl, vMsg.CurExp);

        // bSendMessage counts only when its Specified flag is set, so an absent field acts as
        // false.
        if (vMsg.bSendMessageSpecified == true && vMsg.bSendMessage == true)
        {
            GameManager.gameManager.ChatManager.AddPersonMessage(Shark.ESystemMessageType.ESMT_AutoTunShi, vMsg.EquipCount, vMsg.TunShiExp, vMsg.CurLvl);
        }
    }
}
