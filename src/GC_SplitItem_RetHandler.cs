using Shark;

/// <summary>
/// The server's answer to a split (CG_SplitItem_Ask): the original stack keeps the count named and
/// the split-off part comes into the bag as a new item.
/// </summary>
public class GC_SplitItem_RetHandler
{
    public static void Execute(object msg)
    {
        GC_SplitItem_Ret vMsg = msg as GC_SplitItem_Ret;
        if (vMsg == null)
            return;

        Games.Item.CItemContainer backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        Games.Item.CItem origin = backPack.GetItemByGuid(vMsg.OriginItemGuid);
        if (origin != null)
        {
            origin.ItemCount = vMsg.OriginItemCount;
        }
        if (vMsg.NewItem != null)
        {
            backPack.AddItem(vMsg.NewItem);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_SplitItem);
    }
}
