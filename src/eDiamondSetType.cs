/// <summary>
/// Diamond set types; only Suit, with value 0, is defined.
/// </summary>
public enum eDiamondSetType
{
    Suit = 0,
}
