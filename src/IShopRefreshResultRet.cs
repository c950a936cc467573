namespace Shark
{
    /// <summary>
    /// The server's answer to a shop refresh, as ShopChengPanel.ShowRefreshResult reads the same
    /// numbers: 0 refreshed, 1 refreshed too often, 2 not enough money, 3 no goods after refresh,
    /// 4 no refreshes left.
    /// </summary>
    public enum IShopRefreshResultRet
    {
        IShopRefreshResultRet_Success = 0,
        IShopRefreshResultRet_HasRefresh = 1,
        IShopRefreshResultRet_MoneyError = 2,
        IShopRefreshResultRet_ShopIDError = 3,
        IShopRefreshResultRet_ShopTYPEError = 4,
    }
}
