/*
 * Stores the black-card data from the server reply and raises events by action type. The old
 * VipCard is compared with the new one before overwriting, so the VIP-card update event fires only
 * when a previous record existed and the value changed. Sync also refreshes the activity menu red
 * point, and Purchase raises nothing further. The three reward actions pass Param along, and the
 * total-rewards action chooses free or paid by Param.
 */
using Shark;
using System;

public class GC_BlackCard_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_BlackCard_Ret vMsg = msg as GC_BlackCard_Ret;
        if (vMsg == null)
        {
            return;
        }

        // The comparison must come before the assignment below, because afterwards both sides
        // would always match.
        bool vbCardVip = false;
        if (GameManager.gameManager.PlayerDataPool.BlackCardData != null)
        {
            if (GameManager.gameManager.PlayerDataPool.BlackCardData.VipCard != vMsg.Data.VipCard)
            {
                vbCardVip = true;
            }
        }

        GameManager.gameManager.PlayerDataPool.BlackCardData = vMsg.Data;

        if (vbCardVip)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_BlackCard_VipCardUpdate);
        }

        if (vMsg.Action == (byte)BlackCardOpType.Sync)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_BlackCard_Sync);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenuRedPoint);
        }
        else if (vMsg.Action == (byte)BlackCardOpType.Purchase)
        {
            return;
        }
        else if (vMsg.Action == (byte)BlackCardOpType.GetTaskRewards)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_BlackCard_GetTaskRewards, vMsg.Param);
        }
        else if (vMsg.Action == (byte)BlackCardOpType.GetFreeRewards)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_BlackCard_GetFreeRewards, vMsg.Param);
        }
        else if (vMsg.Action == (byte)BlackCardOpType.GetPaidRewards)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_BlackCard_GetPaidRewards, vMsg.Param);
        }
        else if (vMsg.Action == (byte)BlackCardOpType.GetTotalRewards)
        {
            // Param 0 means the free track; any other value is treated as paid.
            if (vMsg.Param == 0)
                CEventManager.Instance.FireEvent(EEventType.Event_BlackCard_GetTotalFreeRewards);
            else
                CEventManager.Instance.FireEvent(EEventType.Event_BlackCard_GetTotalPaidRewards);
        }
    }
}
