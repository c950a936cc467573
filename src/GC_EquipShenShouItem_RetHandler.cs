/*
 * Applies an equip or unequip reply for a ShenShou item, fires the equip event, then rechecks and
 * broadcasts the ShenShou red point.
 */
using System;
using Shark;
using UnityEngine;
public class GC_EquipShenShouItem_RetHandler
{
    public static void Execute(object msg)
    {
        GC_EquipShenShouItem_Ret protoMsg = msg as GC_EquipShenShouItem_Ret;
        if (protoMsg == null)
        {
            return;
        }
        // The type is read before the change is applied, so listeners get the GetComponentByGuid
        // result from before the equip or unequip.
        int type = GameManager.gameManager.PlayerDataPool.ShenShouData.GetComponentByGuid(protoMsg.Guid);
        // Unequip happens only when the optional flag is both present and true; an absent flag
        // means equip. The same test is repeated for the event argument.
        if(protoMsg.IsUnEquipSpecified&&protoMsg.IsUnEquip)
        {
            GameManager.gameManager.PlayerDataPool.ShenShouData.UnEquipShenShouItem(protoMsg.Guid,protoMsg.Id);
        }
        else
        {
            GameManager.gameManager.PlayerDataPool.ShenShouData.EquipShenShouItem(protoMsg.Guid, protoMsg.Id);
        }
        CEventManager.Instance.FireEvent<long,bool,int>(EEventType.Event_EquipShenShouItem, protoMsg.Guid, protoMsg.IsUnEquipSpecified && protoMsg.IsUnEquip, type);
        GameManager.gameManager.UpAndRedPointManager.CheckShenShou();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenShouRedPoint);
    }
}
