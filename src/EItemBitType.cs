/// <summary>
/// Defines one bit type, TreasurePanel, explicitly set to zero.
/// </summary>
public enum EItemBitType
{
    TreasurePanel = 0,
}
