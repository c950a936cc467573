using Shark;
using Games.Item;

/// <summary>
/// Items the server puts into the bag: each is added (or refreshed in place when its guid is
/// already there) and announced to the views that follow new items.
/// </summary>
public class GCAddItemHandler
{
    public static void Execute(object msg)
    {
        GC_Add_ITEM vMsg = msg as GC_Add_ITEM;
        if (vMsg == null)
            return;

        CItemContainer backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        for (int i = 0; i < vMsg.m_lstComItem.Count; i++)
        {
            int orginCount;
            CItem item = backPack.AddItem(vMsg.m_lstComItem[i], out orginCount);
            CEventManager.Instance.FireEvent<CItem>(EEventType.Event_AddItem, item);
        }
        for (int i = 0; i < vMsg.m_lstEquip.Count; i++)
        {
            backPack.AddItem(vMsg.m_lstEquip[i]);
            CEventManager.Instance.FireEvent<CItem>(EEventType.Event_AddItem, backPack.GetItemByGuid(vMsg.m_lstEquip[i].ItemGuid));
        }
        if (Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            Singleton<ObjManager>.Instance.MainPlayer.OnItemChange();
        }
    }
}
