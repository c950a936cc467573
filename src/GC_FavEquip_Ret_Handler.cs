/*
 * Applies a favourite-equip reply by moving an item from the backpack into the currently selected
 * favourite set. On OR_Success the item is simply added. On OR_ItemNotFixed the item replaces the
 * one named by UnEquipGuid, which goes back to the backpack; for an EquipSoul item whose outgoing
 * item sits in the LeftUpRing slot, the new item takes the old item's list position. Other results
 * change nothing. The collect red-point event fires whenever the set container exists.
 */
using LitJson;
using System.Collections.Generic;
using UnityEngine;
using Games.Item;
using Games.LogicObj;

public class GC_FavEquip_Ret_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_FavEquip_Ret vMsg = msg as Shark.GC_FavEquip_Ret;
        if (vMsg == null)
            return;
        Obj_MainPlayer vObj_MainPlayer = ObjManager.Instance.MainPlayer;
        if (vObj_MainPlayer == null)
        {
            return;
        }
        PlayerData pdata = GameManager.gameManager.PlayerDataPool;
        // The item is fetched by guid before the result is checked; both branches below use it, so
        // they require the guid to be present in the backpack.
        Games.Item.CItem equipItem = pdata.BackPack.GetItemByGuid(vMsg.EquipGuid);
        pdata.SetTipItemNoPop(equipItem);
        Shark.OperateResult vType = (Shark.OperateResult)vMsg.OptResult;
        SuitEquipData data = pdata.SuitEquipData;
        // The set that is modified is the one at CurrentFavIndex, which the quick-change and
        // unlock-position handlers set.
        CItemContainer equipHand = data.GetSuitEquipData(data.CurrentFavIndex);
        if (equipHand == null)
            return;
        switch (vType)
        {
            case Shark.OperateResult.OR_Success:
                // Adding to the set before deleting from the backpack moves the item out of the
                // backpack on success.
                equipHand.AddItem(equipItem, 1);
                pdata.BackPack.DeleteItem(equipItem.ItemGuid, 1);
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateCollectionEquip, equipItem.ItemGuid);
                if (GameManager.gameManager.UpAndRedPointManager != null)
                GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
                break;
            case Shark.OperateResult.OR_ItemNotFixed:
                Shark.Tab_EquipAttr equipInfo = Shark.DataInstance<Shark.Tab_EquipAttr>.Instance.GetDataById(equipItem.ItemId);
                // EquipSoul items search for the replaced item's list index so the new one can
                // take that place; other components go through AddItem.
                if (equipInfo != null && equipInfo.Component == (int)CItemContainer.m_EquipSlot.EquipSoul)
                {
                    List<Games.Item.CItem> itemList = equipHand.GetList();
                    Games.Item.CItem itemUn = null;
                    int UnIndex = -1;
                    if (vMsg.UnEquipGuid > 0)
                    {
                        itemUn = equipHand.GetItemByGuid(vMsg.UnEquipGuid);
                    }
                    // The index is searched only when the outgoing item is in the LeftUpRing slot;
                    // otherwise UnIndex stays -1 and AddItem is used.
                    if (itemUn != null && equipHand.GetEquipRingIdx(itemUn) == (int)CItemContainer.m_EquipSlotType.LeftUpRing)
                    {
                        // The match is by reference, so the last matching position in the list
                        // wins.
                        for (int i = 0; i < itemList.Count; ++i)
                        {
                            if (itemList[i] == itemUn)
                            {
                                UnIndex = i;
                            }
                        }
                    }
                    // Example: if the old ring is at index 2, the new item is inserted at 2 and
                    // the old one shifts to 3; deleting the old one below leaves the new item
                    // where the old one was.
                    if (UnIndex < 0)
                    {
                        equipHand.AddItem(equipItem, 1);
                    }
                    else
                    {
                        equipHand.Insert2List(UnIndex, equipItem);
                    }
                }
                else
                {
                    equipHand.AddItem(equipItem, 1);
                }
                pdata.BackPack.DeleteItem(equipItem.ItemGuid, 1);
                // An UnEquipGuid of 0 or less means nothing was replaced. Otherwise the outgoing
                // item is taken out of the set and put back into the backpack.
                if (vMsg.UnEquipGuid > 0)
                {
                    Games.Item.CItem preItem = equipHand.DeleteItem(vMsg.UnEquipGuid, 1);
                    pdata.BackPack.AddItem(preItem, 1);
                }
                // Listeners get both the new and the old guid; the old one may be 0 or less when
                // nothing was swapped.
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateReplaceCollectionEquip, equipItem.ItemGuid, vMsg.UnEquipGuid);
                GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
                break;
            default:
                break;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateCollectRedPoint);
    }
}
