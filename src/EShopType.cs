/// <summary>
/// Numbers four shops: DiamondShop 0, StrMatialShop 1, LimitBuyShop 2, VipShop 3.
/// </summary>
public enum EShopType
{
    DiamondShop = 0,
    StrMatialShop,
    LimitBuyShop,
    VipShop,
}
