/// <summary>
/// UI ids (UIInfo) of the JiLing fate, purchase-and-restitution and opening-activity windows.
/// </summary>
public static class UIID
{
    public const int Activity_KaiFuActivityTip = UIInfo.OpenKaiFuActivityTip;
    public const int PURCHASE_AND_RESTITUT = UIInfo.PurchaseAndRestitutUI;
    public const int RECHARGE_REQUESTTIP = UIInfo.TipRecharge;
    public const int UI_JILINGTIANMINGVIEW = UIInfo.JLTianMingPanel;
    public const int UI_JILINGTIANMINGBAG = 2357;
}
