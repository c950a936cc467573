/// <summary>
/// Defines one entry, V3_JiLingExploreMapTip, fixed at 622.
/// </summary>
public enum EnumUIDef
{
    V3_JiLingExploreMapTip = 622,
}
