using Shark;
using Games.Item;

/// <summary>
/// The server's answer to wearing a bag equipment (CG_EQUIP_ITEM): with result 0 it leaves the bag
/// for the worn equipment, and the piece it replaced (UnEquipGuid above 0) goes back to the bag.
/// </summary>
public class GC_EQUIP_ITEM_RETHandler
{
    public static void Execute(object msg)
    {
        GC_EQUIP_ITEM_RET vMsg = msg as GC_EQUIP_ITEM_RET;
        if (vMsg == null)
            return;
        if ((OperateResult)vMsg.OptResult != OperateResult.OR_Success)
            return;

        PlayerData pdata = GameManager.gameManager.PlayerDataPool;
        CItem equipItem = pdata.BackPack.GetItemByGuid(vMsg.EquipGuid);
        if (equipItem == null)
            return;
        if (vMsg.UnEquipGuid > 0)
        {
            CItem preItem = pdata.EquipPack.DeleteItem(vMsg.UnEquipGuid, 1);
            pdata.BackPack.AddItem(preItem, 1);
        }
        pdata.BackPack.DeleteItem(equipItem.ItemGuid, 1);
        pdata.EquipPack.AddItem(equipItem, 1);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateEquipedAndUnEquiped);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateAutoEquipUIAfterDeletItem, false);
    }
}
