/// <summary>
/// Defines one value, DarkFestivalOpenDiamond, explicitly set to zero.
/// </summary>
public enum DotType
{
    DarkFestivalOpenDiamond = 0,
}
