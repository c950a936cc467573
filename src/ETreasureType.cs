/// <summary>
/// Numbers five types from MEDIUM at 0 to ETT_LingBao at 4.
/// </summary>
public enum ETreasureType
{
    MEDIUM = 0,
    HIGH,
    ExtremeIntermediate,
    Extreme,
    ETT_LingBao,
}
