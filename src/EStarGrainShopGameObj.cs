/// <summary>
/// Numbers three objects: ShopGrid 0, ShopScrollView 1, ShopItem 2.
/// </summary>
public enum EStarGrainShopGameObj
{
    ShopGrid = 0,
    ShopScrollView,
    ShopItem,
}
