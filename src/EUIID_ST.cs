/// <summary>
/// Defines two ids with fixed values: UI_Auction_JYPWD 3084, UI_Auction_BUY 123.
/// </summary>
public enum EUIID_ST
{
    UI_Auction_JYPWD = 3084,
    UI_Auction_BUY = 123,
}
