/// <summary>
/// Defines one card type, BlackCard, explicitly set to zero.
/// </summary>
public enum EVIPCardType
{
    BlackCard = 0,
}
