/// <summary>
/// Fixes thirteen ids explicitly, mostly 3037 to 3046, while JianBaoGe takes its value from the
/// constant UIInfo.JianBaoGeTip.
/// </summary>
public enum EUIAssetID
{
    ActivityPray = 3037,
    WalletOpt = 3038,
    GemBeamClient = 3039,
    MonthlyCard = 3040,
    WingMain = 3041,
    LGrowPlan = 3042,
    ShenBing = 3043,
    TelvarelPinTeHui = 815,
    ActivityXianShiTeMai = 3044,
    ActivityGanEnHuiKui = 3045,
    JianBaoGe = UIInfo.JianBaoGeTip,
    QiYuanBaoGe = 652,
    XingYuRewardBox = 3046,
}
