namespace Shark
{
    /// <summary>
    /// Purchase-limit refresh of a Tab_RMB row (its RefreshType column), the same numbering as
    /// ShopLibraryRefreshType: 0 no limit, 1 the count resets daily, 2 weekly, 3 monthly, 4 and 5 a
    /// lifetime count that never resets.
    /// </summary>
    public enum eRefreshType
    {
        Refresh_None = 0,
        Refresh_14 = 1,
        Refresh_2 = 2,
        Refresh_Month = 3,
        Refresh_100 = 4,
        Refresh_200 = 5,
    }
}
