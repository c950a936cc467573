/// <summary>
/// Tab_CommonItemParamTypeList ids of the shop item views.
/// </summary>
public enum ItemShowTypeOnList
{
    ShopPrefDetail = 5101,
    ShopDisplay = 5102,
    ShopPrefDetailDiamond = 5103,
    ShopDisplayDiamond = 5104,
}
