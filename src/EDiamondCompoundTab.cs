/// <summary>
/// Defines one tab, GuShenInlay, explicitly set to zero.
/// </summary>
public enum EDiamondCompoundTab
{
    GuShenInlay = 0,
}
