/// <summary>
/// UI ids: a window that already has a number (a UIInfo constant or a Tab_UIInfo row) keeps it; the others have numbers no other window uses.
/// </summary>
public enum EUIInfo
{
    ExitUI = 905,
    TipInvite = 166,
    TipPkState = 167,
    ExShopBuyPanel = 3086,
}
