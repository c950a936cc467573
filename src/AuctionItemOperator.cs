using Shark;

/// <summary>
/// The auction screens' shared operations: the guid and item id of a listing (whichever of its
/// common, equipment, BenYuan, JieYuan or old-god diamond parts it carries), the names shown for
/// the quality, tier and star filters, the item kind a subcategory searches, and listing, relisting,
/// withdrawing and buying through AuctionManager.
/// </summary>
public static class AuctionItemOperator
{
    public static long GetGuid(SMDAuctionItem item)
    {
        if (item == null)
        {
            return -1;
        }
        if (item.ComItem != null)
        {
            return item.ComItem.ItemGuid;
        }
        if (item.EquipItem != null)
        {
            return item.EquipItem.ItemGuid;
        }
        if (item.BenYuanItem != null)
        {
            return item.BenYuanItem.Guid;
        }
        if (item.JieYuanItem != null)
        {
            return item.JieYuanItem.Guid;
        }
        if (item.OldGodDiamond != null)
        {
            return item.OldGodDiamond.Guid;
        }
        return -1;
    }

    public static int GetItemId(SMDAuctionItem item)
    {
        if (item == null)
        {
            return -1;
        }
        if (item.ComItem != null)
        {
            return item.ComItem.ItemId;
        }
        if (item.EquipItem != null)
        {
            return item.EquipItem.ItemId;
        }
        if (item.BenYuanItem != null)
        {
            return item.BenYuanItem.Id;
        }
        if (item.JieYuanItem != null)
        {
            return item.JieYuanItem.Id;
        }
        if (item.OldGodDiamond != null)
        {
            return item.OldGodDiamond.Id;
        }
        return -1;
    }

    /// <summary>
    /// The subcategory's id divided by 100 is its class: 13 is BenYuan, 16 the common items, the
    /// others equipment (see NewSecondTypeItem).
    /// </summary>
    public static EAuctionItemType GetSearchAuctionItemType(int nAuctionTypeId)
    {
        switch (nAuctionTypeId / 100)
        {
            case 13:
                return EAuctionItemType.BenYuan;
            case 16:
                return EAuctionItemType.Common;
            default:
                return EAuctionItemType.Normal;
        }
    }

    public static string SetQualityName(int nQuality)
    {
        return Utils.GetQualityName(nQuality);
    }

    public static string SetJieLvlName(int nJieLvl)
    {
        return Utils.GetStepName(nJieLvl);
    }

    public static string SetStarCountName(int nStarCount)
    {
        return nStarCount + "星";
    }

    public static void StallOn(long lItemGuid, int nCount, int nPrice, string password)
    {
        GameManager.gameManager.AuctionManager.StallOn(lItemGuid, nCount, nPrice, password);
    }

    public static void ReStallOn(long lItemGuid, int nItemId, int nPrice, string password)
    {
        GameManager.gameManager.AuctionManager.ReSatllOn(lItemGuid, nItemId, nPrice, password);
    }

    public static void StallOff(long lItemGuid)
    {
        GameManager.gameManager.AuctionManager.StallOff(lItemGuid);
    }

    public static void BuyItem(long lItemGuid, int nCount, string password = "")
    {
        GameManager.gameManager.AuctionManager.BuyItem(lItemGuid, nCount, password);
    }
}
