/// <summary>
/// Tab_CommonItemParamTypeList ids of shop and dress item views.
/// </summary>
public static class ItemShowTypeList
{
    public const int StarLondShopItem = 19001;
    public const int DressItemIcon = 19002;
}
