/// <summary>
/// Defines one show type, DestinyNeedTips, explicitly set to zero.
/// </summary>
public enum EnumItemShowType
{
    DestinyNeedTips = 0,
}
