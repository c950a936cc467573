/// <summary>
/// Numbers six refresh types from none at 0 to Activity2 at 5.
/// </summary>
public enum ECPRefreshType
{
    none = 0,
    Daily,
    Week,
    Month,
    Activity,
    Activity2,
}
