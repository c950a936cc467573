using Shark;

/// <summary>
/// The role's items as the server holds them: the bag, the worn equipment, the temporary bag, the
/// warehouse and the saved equipment sets. Each container is filled afresh.
/// </summary>
public class GCItemListHandler
{
    public static void Execute(object msg)
    {
        GC_ItemList vMsg = msg as GC_ItemList;
        if (vMsg == null)
            return;

        PlayerData pData = GameManager.gameManager.PlayerDataPool;
        pData.BackPack.ClearItem();
        pData.BackPack.AddItem(vMsg.m_lstComItemInBag);
        pData.BackPack.AddItem(vMsg.m_lstEquipItemInBag);

        pData.EquipPack.ClearItem();
        pData.EquipPack.AddItem(vMsg.m_lstEquipItemEquiped);

        pData.TmpBackPack.ClearItem();
        pData.TmpBackPack.AddTmpComItem(vMsg.m_lstComItemInTmpBag);
        pData.TmpBackPack.AddTmpEquipItem(vMsg.m_lstEquipItemInTmpBag);
        pData.TmpBackPack.SortTmpItem();

        pData.WarehouseData.InitWarehouseList(vMsg.m_lstWarehouseComItem, vMsg.m_lstWarehouseEquip);

        for (int i = 0; i < vMsg.m_lstEquipItemFaved.Count; i++)
        {
            pData.SuitEquipData.AddCollectionSuitEquipData(vMsg.m_lstEquipItemFaved[i]);
        }
        for (int i = 0; i < vMsg.m_lstEquipItemWithIndex.Count; i++)
        {
            pData.SuitEquipData.AddEquipSuitEquipData(vMsg.m_lstEquipItemWithIndex[i]);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTmpBagItem);
        if (Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            Singleton<ObjManager>.Instance.MainPlayer.OnItemChange();
        }
    }
}
