/// <summary>
/// CommonItemType enum holding only Square_Big, whose value is zero.
/// </summary>
public enum CommonItemType
{
    Square_Big = 0,
}
