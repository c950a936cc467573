using Shark;

/// <summary>
/// Takes the count the server names off the bag item with that guid (the whole item when the
/// count reaches its stack).
/// </summary>
public class GCDeletItemHandler
{
    public static void Execute(object msg)
    {
        GC_Delet_ITEM vMsg = msg as GC_Delet_ITEM;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.BackPack.DeleteItem(vMsg.m_nItemGuid, vMsg.m_nItemCount);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateAutoEquipUIAfterDeletItem, false);
        if (Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            Singleton<ObjManager>.Instance.MainPlayer.OnItemChange();
        }
    }
}
