/// <summary>
/// UI ids: a name that UIInfo also has keeps UIInfo's number; the others count up from 10000.
/// </summary>
public enum EUIInfo
{
    ExitUI = 905,
    TipInvite = 166,
    TipPkState = 167,
    ExShopBuyPanel = 10000,
}
