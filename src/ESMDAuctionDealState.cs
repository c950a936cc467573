/// <summary>
/// Numbers three states: Sale 0, OverTimeOk 1, Buy 2.
/// </summary>
public enum ESMDAuctionDealState
{
    Sale = 0,
    OverTimeOk,
    Buy,
}
