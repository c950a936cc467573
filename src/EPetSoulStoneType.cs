/// <summary>
/// Defines one stone type, PST_COMMON, explicitly set to zero.
/// </summary>
public enum EPetSoulStoneType
{
    PST_COMMON = 0,
}
