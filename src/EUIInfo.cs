public enum EUIInfo
{
    ExitUI = 0,
    TipInvite,
    TipPkState,
    ExShopBuyPanel,
}
