/// <summary>
/// Tab_CommonItemParamTypeList ids of the common, shop and dress item views.
/// </summary>
public static class ItemShowTypeList
{
    public const int ITEM_BIT_COMMON = 1001;
    public const int StarLondShopItem = 19001;
    public const int DressItemIcon = 19002;
}
