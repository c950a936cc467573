using LitJson;
using System;
using UnityEngine;

/// <summary>
/// Unlocks a saved-set slot and makes it the active set at once.
/// </summary>
public class GC_UnLockFavEquipPos_Ret_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_UnLockFavEquipPos_Ret vMsg = msg as Shark.GC_UnLockFavEquipPos_Ret;
        if (vMsg == null)
            return;
        GameManager.gameManager.PlayerDataPool.SuitEquipData.AddCollectionSuitEquipData((int)vMsg.Index, vMsg.IsActive);
        // Must follow the add so CurrentFavIndex points at an existing set.
        GameManager.gameManager.PlayerDataPool.SuitEquipData.CurrentFavIndex = (int)vMsg.Index;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQuickChangeEquip);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQuickChangeFavEquip);
    }
}
