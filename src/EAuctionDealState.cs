/// <summary>
/// Defines one state, InProcess, explicitly set to zero.
/// </summary>
public enum EAuctionDealState
{
    InProcess = 0,
}
