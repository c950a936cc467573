using Games.Item;
using Shark;

namespace Games.LogicObj
{
    /// <summary>
    /// The main player's bag actions: the full-bag check, selling, splitting, wearing and taking off.
    /// </summary>
    public partial class Obj_MainPlayer
    {
        /// <summary>
        /// True when the bag has fewer than nNeedSlots free slots (at least one when nNeedSlots is
        /// -1 or 0). With bShowTip the "bag not enough" tip is shown when it is full.
        /// </summary>
        public bool BackPackIsFull(int nNeedSlots = -1, bool bShowTip = true)
        {
            CItemContainer backPack = GameManager.gameManager.PlayerDataPool.BackPack;
            if (backPack == null)
                return true;
            int need = nNeedSlots > 0 ? nNeedSlots : 1;
            bool full = backPack.GetCanContainerSize() < need;
            if (full && bShowTip)
                MessageTipManager.ShowTips((long)EStringTable.EST_BeibaoNotEnough);
            return full;
        }

        /// <summary>Sells nCount of the bag item to the shop (sell type 0: from the bag).</summary>
        public void SellItem(CItem vItem, int nCount, bool bConfirmed = false)
        {
            if (vItem == null || !vItem.IsValid() || nCount <= 0)
                return;
            CG_ShopSell_Ask msg = new CG_ShopSell_Ask();
            msg.Type = 0;
            msg.ItemGuids.Add(vItem.ItemGuid);
            msg.ItemNums.Add(System.Math.Min(nCount, vItem.ItemCount));
            NetworkSystem.Instance.SendMessage(msg);
        }

        /// <summary>Splits nCount off the stack into a new bag slot.</summary>
        public void SplitItem(CItem vItem, int nCount, bool bConfirmed = false)
        {
            if (vItem == null || !vItem.IsValid() || nCount <= 0 || nCount >= vItem.ItemCount)
                return;
            if (BackPackIsFull(1, true))
                return;
            CG_SplitItem_Ask msg = new CG_SplitItem_Ask();
            msg.ItemGuid = vItem.ItemGuid;
            msg.ItemCount = nCount;
            NetworkSystem.Instance.SendMessage(msg);
        }

        /// <summary>Wears the bag equipment; nSwapGuid names the worn piece it replaces (-1: the server picks).</summary>
        public void EquipItemInBackPack(CItem vItem, long nSwapGuid)
        {
            if (vItem == null || !vItem.IsValid() || !vItem.IsEquipMent())
                return;
            CG_EQUIP_ITEM msg = new CG_EQUIP_ITEM();
            msg.EquipGuid = vItem.ItemGuid;
            if (nSwapGuid > 0)
                msg.GuidSwap = nSwapGuid;
            NetworkSystem.Instance.SendMessage(msg);
        }

        /// <summary>Takes the worn equipment off into the bag.</summary>
        public void UnEquipedEquip(CItem vItem)
        {
            if (vItem == null || !vItem.IsValid())
                return;
            if (BackPackIsFull(1, true))
                return;
            CG_UNEQUIP_ITEM msg = new CG_UNEQUIP_ITEM();
            msg.equipguid = vItem.ItemGuid;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }
}
