using Shark;

/// <summary>
/// The server's answer to an item use (CG_USE_ITEM): with result 0 the used count leaves the bag
/// item of that guid (the whole item when it reaches its stack).
/// </summary>
public class GC_USE_ITEM_RETHandler
{
    public static void Execute(object msg)
    {
        GC_USE_ITEM_RET vMsg = msg as GC_USE_ITEM_RET;
        if (vMsg == null)
            return;
        if (vMsg.Resoult != 0)
            return;

        GameManager.gameManager.PlayerDataPool.BackPack.DeleteItem(vMsg.ItemGuid, vMsg.ItemNum);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateAutoEquipUIAfterDeletItem, false);
    }
}
