/*
 * Answers a chat link click with the item data the server sent back. The link type picks which tip
 * to show: common equipment, spirit beast equipment, war pet equipment, armor suit or god
 * equipment. In each handled case the built ShowItem is also cached in the chat manager under the
 * message's guid, so later clicks can reuse it. For common equipment, ShowCommonEquipTips uses
 * IsMyEquip to swap in the player's own copy of the item when the guid matches one in the backpack
 * or equip pack. Most tips read their screen position from ChatUrlPosition.
 */
using Games.Item;
using Games.LogicObj;
using Shark;
using System;
class GC_ChatClickUrl_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ChatClickUrl_Ret ret = msg as GC_ChatClickUrl_Ret;
        if (ret == null)
            return;

        // Nothing is shown unless a main player exists.
        Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        if (player == null)
        {
            return;
        }

        // Backpack and team platform links, and any unknown type, are accepted and do nothing.
        switch ((EChatUrlType)ret.Type)
        {
            case EChatUrlType.EItem:
                if (ret.Equip != null)
                {
                    ShowItem item = new ShowItem(ret.Equip);
                    if (UIManager.GetUIByUIInfo(UIInfo.FriendUI) != null && GameManager.gameManager.PlayerDataPool.FriendTip)
                    {
                        ShowCommonEquipTips(item);
                    }
                    else
                    {
                        ShowCommonEquipTips(item);
                    }
                    GameManager.gameManager.ChatManager.AddChatShowEquip(ret.Guid, item);
                }
                break;
            case EChatUrlType.ESHENSHOUITEM:
                // Spirit beast tips need both the item and its spirit beast part, and nothing
                // happens if either is null.
                if (ret.Equip != null && ret.Equip.ShenShouItem != null)
                {
                    //根据聊天记录的换皮实体化装备Tips数据
                    ShowItem item = new ShowItem(ret.Equip);

                    // The tip item and its id are stored in player data before the tips manager is
                    // called, so the tip has its data ready when it opens.
                    GameManager.gameManager.PlayerDataPool.TipShenShouEquipItem = item.ShenShouItem;

                    GameManager.gameManager.PlayerDataPool.m_ShenShouEquipId = item.ShenShouItem.Id;
                    //打开灵兽的装备tips
                    Singleton<TipsManager>.Instance.ShowShenShouEquipTips(GameManager.gameManager.PlayerDataPool.ChatUrlPosition);

                    GameManager.gameManager.ChatManager.AddChatShowEquip(ret.Guid, item);
                }
                break;
            case EChatUrlType.EWARPETE:
                // Same pattern as the spirit beast case: the war pet part is required, and the tip
                // item and table id are stored before the tip is opened.
                if (ret.Equip != null && ret.Equip.WarPetItem != null)
                {
                    //根据聊天记录的换皮实体化装备Tips数据
                    ShowItem item = new ShowItem(ret.Equip);

                    GameManager.gameManager.PlayerDataPool.TipCombatPetEquipItem = item.WarPetEquipItem;

                    GameManager.gameManager.PlayerDataPool.m_WarPetEquipId = item.WarPetEquipItem.TabId;
                    //打开战宠的装备tips
                    Singleton<TipsManager>.Instance.ShowWarPetEquipTips(GameManager.gameManager.PlayerDataPool.ChatUrlPosition);

                    GameManager.gameManager.ChatManager.AddChatShowEquip(ret.Guid, item);
                }
                break;
            case EChatUrlType.ESUIT:
                // Same pattern again for armor suits: the suit part is required, and it is stored
                // with its table id before the tip opens.
                if (ret.Equip != null && ret.Equip.ZhanJiaItem != null)
                {
                    //根据聊天记录的换皮或者强化实体化装备Tips数据
                    ShowItem item = new ShowItem(ret.Equip);

                    GameManager.gameManager.PlayerDataPool.TipZhanJiaEquipItem = item.ZhanJiaItem;

                    GameManager.gameManager.PlayerDataPool.m_ZhanJiaEquipId = item.ZhanJiaItem.TabId;

                    //打开战甲的装备tips
                    Singleton<TipsManager>.Instance.ShowZhanJiaEquipTips(GameManager.gameManager.PlayerDataPool.ChatUrlPosition);

                    GameManager.gameManager.ChatManager.AddChatShowEquip(ret.Guid, item);
                }
                break;
            // Unlike the other cases, the item is cached in the chat manager before its tip is
            // shown, and the tip is given the item's equipment directly.
            case EChatUrlType.EGodEquip:
                if(ret.Equip != null)
                {
                    ShowItem item = new ShowItem(ret.Equip);
                    GameManager.gameManager.ChatManager.AddChatShowEquip(ret.Guid, item);
                    Games.Item.CItem loadData = new Games.Item.CItem();
                    loadData.ItemId = item.Id;
                    loadData.ItemGuid = -1;
                    if (loadData != null)
                    {
                        Singleton<TipsManager>.Instance.ShowCommonEquipTips(GameManager.gameManager.PlayerDataPool.ChatUrlPosition, true, item.Equip, false, null);
                    }
                }
                break;
            case EChatUrlType.EBACKPACK:
                break;
            case EChatUrlType.ETEAMPLATFORM:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 通用的装备Tips
    /// </summary>
    /// <param name="mShowItem"></param>
    private static void ShowCommonEquipTips(ShowItem mShowItem)
    {
        // IsOtherTips starts as true and is cleared only when the guid matches one of the player's
        // own items. In that case the local item and the current tattoo level replace the server
        // copy. That flag then picks between the other-player tip, which gets the whole ShowItem,
        // and the own-item tip, which gets only the equipment.
        if (mShowItem == null || mShowItem.Equip == null) return;
        CItem loadData = null;
        GameManager.gameManager.OtherPlayerData.IsOtherTips = true;
        if(IsMyEquip(mShowItem.Equip.ItemGuid, out loadData))
        {
            GameManager.gameManager.OtherPlayerData.IsOtherTips = false;
            if (loadData != null)
            {
                mShowItem.Equip = loadData;
                mShowItem.TattooLevel = GameManager.gameManager.PlayerDataPool.InlayData.GetTattooLevel();
            }
        }
        if (GameManager.gameManager.OtherPlayerData.IsOtherTips)
        {
            Singleton<TipsManager>.Instance.ShowCommonEquipTips(GameManager.gameManager.PlayerDataPool.ChatUrlPosition, true, null, false, false, null, true, mShowItem);
        }
        else
        {
            Singleton<TipsManager>.Instance.ShowCommonEquipTips(GameManager.gameManager.PlayerDataPool.ChatUrlPosition, true, mShowItem.Equip);
        }
    }

    /// <summary>
    /// 通过Guid判断装备是否是自己的 如果是 用本地Item
    /// </summary>
    /// <param name="lGuid"></param>
    /// <param name="vItem"></param>
    /// <returns></returns>
    private static bool IsMyEquip(long lGuid, out CItem vItem)
    {
        // Searches the backpack first and then the equip pack, returning the first item whose guid
        // matches. For example, if guid 42 appears in both lists, the backpack copy is returned.
        // If there is no match, the method returns false with a null item.
        vItem = null;
        //先检查背包是否有
        System.Collections.Generic.List<CItem> lBagItems = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        //再检查战甲栏
        System.Collections.Generic.List<CItem> lZhanJaItems = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
        //检查包裹
        for(int i = 0; i < lBagItems.Count; i++)
        {
            if(lBagItems[i].ItemGuid == lGuid)
            {
                vItem = lBagItems[i];
                return true;
            }
        }

        for(int i = 0; i < lZhanJaItems.Count; i++)
        {
            if(lZhanJaItems[i].ItemGuid == lGuid)
            {
                vItem = lZhanJaItems[i];
                return true;
            }
        }
        return false;
    }
}
