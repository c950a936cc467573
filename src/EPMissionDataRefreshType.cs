/// <summary>
/// Numbers six refresh types from EMDRT_NoRefresh at 0 to EMDRT_Ever at 5.
/// </summary>
public enum EPMissionDataRefreshType
{
    EMDRT_NoRefresh = 0,
    EMDRT_Weeks,
    EMDRT_Days,
    EMDRT_Month,
    EMDRT_UnRefresh,
    EMDRT_Ever,
}
