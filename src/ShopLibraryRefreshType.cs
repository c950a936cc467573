/// <summary>
/// How a shop library's buy counts refresh.
/// </summary>
public enum ShopLibraryRefreshType
{
    SLRT_NoRefresh = 0,
    SLRT_DayRefresh = 1,
    SLRT_WeekRefresh = 2,
    SLRT_MonthRefresh = 3,
    SLRT_NoRefreshSingle = 4,
    SLRT_MaxValue = 5,
}
