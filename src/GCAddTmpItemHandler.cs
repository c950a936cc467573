using Shark;
using Games.Item;

/// <summary>
/// Items the server puts into the temporary bag (when the bag is full), soonest to expire first.
/// </summary>
public class GCAddTmpItemHandler
{
    public static void Execute(object msg)
    {
        GC_AddTmpItem vMsg = msg as GC_AddTmpItem;
        if (vMsg == null)
            return;

        CItemContainer tmpBag = GameManager.gameManager.PlayerDataPool.TmpBackPack;
        tmpBag.AddTmpComItem(vMsg.ComTmpBagItemList);
        tmpBag.AddTmpEquipItem(vMsg.EquipTmpBagItemList);
        tmpBag.SortTmpItem();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTmpBagItem);
    }
}
