/// <summary>
/// BulkBuyType enum holding only StarGrainShop, whose value is zero.
/// </summary>
public enum BulkBuyType
{
    StarGrainShop = 0,
}
