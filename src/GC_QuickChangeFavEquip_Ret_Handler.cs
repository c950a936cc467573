using LitJson;
using System;
using UnityEngine;

/// <summary>
/// Switches the active saved equipment set to the index sent by the server.
/// </summary>
public class GC_QuickChangeFavEquip_Ret_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_QuickChangeFavEquip_Ret vMsg = msg as Shark.GC_QuickChangeFavEquip_Ret;
        if (vMsg == null)
            return;
        GameManager.gameManager.PlayerDataPool.SuitEquipData.CurrentFavIndex = (int)vMsg.Index;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQuickChangeEquip);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQuickChangeFavEquip);
    }
}
