/// <summary>
/// Numbers three reward types: TYPE_SIGN 0, TYPE_VIP 1, TYPE_LAUNCH 2.
/// </summary>
public enum EOppoRewardType
{
    TYPE_SIGN = 0,
    TYPE_VIP,
    TYPE_LAUNCH,
}
