/*
 * Puts a HunJiang into a battle slot: the slot at Index gets the new Id, and when ChangeIndex is
 * present a second slot is updated with ChangeId. It then fires the battle info and tab red-point
 * events.
 */
using LitJson;
using System;
using UnityEngine;

public class GC_HunJiangShangZhen_Ret_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_HunJiangShangZhen_Ret vMsg = msg as Shark.GC_HunJiangShangZhen_Ret;
        if (vMsg == null)
            return;
        bool isInsert = false;
        Shark.SMDHunJiangShangZhenUnit sUnit = GameManager.gameManager.PlayerDataPool.StarSoulData.GetShangZhenUnit(vMsg.Index);
        if (sUnit != null)
        {
            // isInsert is true only when the slot exists and was empty (id 0 or less) before this
            // reply; replacing an occupant does not count.
            isInsert = sUnit.HunJiangId <= 0;
            sUnit.HunJiangId = vMsg.Id;
        }
        if (vMsg.ChangeIndexSpecified == true)
        {
            GameManager.gameManager.PlayerDataPool.StarSoulData.AddShangZhenUnitData(vMsg.ChangeIndex, vMsg.ChangeId);
        }
        CEventManager.Instance.FireEvent<int, int>(EEventType.Event_UpdateHunJiangBattleInfo, vMsg.Index, vMsg.Id);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulTabRedPoint);
        // The SuiCong check runs only for a newly filled slot; a missing slot leaves isInsert
        // false.
        if (isInsert == true)
        {
            GameManager.gameManager.UpAndRedPointManager.CheckSuiCong();
        }
    }
}
