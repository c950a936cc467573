using Shark;
using Games.Item;

/// <summary>
/// An item leaves the temporary bag (taken into the bag, or expired on the server).
/// </summary>
public class GCDeleteTmpItemHandler
{
    public static void Execute(object msg)
    {
        GC_DeleteTmpItem vMsg = msg as GC_DeleteTmpItem;
        if (vMsg == null)
            return;

        CItemContainer tmpBag = GameManager.gameManager.PlayerDataPool.TmpBackPack;
        tmpBag.DeleteItem(tmpBag.GetItemByGuid(vMsg.ItemGuid));
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTmpBagItem);
    }
}
