namespace Shark
{
    /// <summary>
    /// PlayerData.ShopRefreshType: -1 (its reset value) when the open shop has no refresh.
    /// </summary>
    public enum ShopRefreshType
    {
        ShopRefreshType_NotRefresh = -1,
    }
}
