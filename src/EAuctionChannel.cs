/// <summary>
/// Defines one channel, EAC_All, explicitly set to zero.
/// </summary>
public enum EAuctionChannel
{
    EAC_All = 0,
}
