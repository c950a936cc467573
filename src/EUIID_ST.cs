public enum EUIID_ST
{
    UI_Auction_JYPWD = 3086,
    UI_Auction_BUY = 123,
}
