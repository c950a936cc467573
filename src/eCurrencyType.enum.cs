/// <summary>
/// Currency types; only StarDust, with value 0, is defined.
/// </summary>
public enum eCurrencyType
{
    StarDust = 0,
}
