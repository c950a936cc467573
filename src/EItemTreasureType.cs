/// <summary>
/// Numbers three types, Multiple 0, Single 1, None 2, so the default value is Multiple.
/// </summary>
public enum EItemTreasureType
{
    Multiple = 0,
    Single,
    None,
}
