public enum EUIID_ST
{
    UI_Auction_JYPWD = 0,
    UI_Auction_BUY,
}
