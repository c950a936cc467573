/// <summary>
/// Function-open flags; only AuctionSell, with value 0, is defined.
/// </summary>
public enum eFunctionOpenFlag
{
    eFunctionOpenFlag_AuctionSell = 0,
}
