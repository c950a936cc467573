/// <summary>
/// Defines one link type, PLAYERINFO, explicitly set to zero.
/// </summary>
public enum EPartInfoLinkType
{
    PLAYERINFO = 0,
}
