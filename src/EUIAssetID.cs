public enum EUIAssetID
{
    ActivityPray = 0,
    WalletOpt,
    GemBeamClient,
    MonthlyCard,
    WingMain,
    LGrowPlan,
    ShenBing,
    TelvarelPinTeHui,
    ActivityXianShiTeMai,
    ActivityGanEnHuiKui,
    JianBaoGe,
    QiYuanBaoGe,
    XingYuRewardBox,
}
