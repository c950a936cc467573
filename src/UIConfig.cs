/// <summary>
/// UI ids (UIInfo) the welfare, VIP and treasure handlers open and close.
/// </summary>
public static class UIConfig
{
    // The welfare (FuLi) window itself.
    public const int GmPanel = UIInfo.FuLi;
    public const int OppoVerifyPanel = UIInfo.OppoPrivilegeUI;
    public const int OpenVipPanel = UIInfo.VipProbationPanel;
    public const int OpenItemTreasurePanel = UIInfo.TreasureUI;
    public const int OpenRunesTreasury = UIInfo.baoxiangUI;
    public const int ChallengePanel = UIInfo.ActivityQuestionUI;
    public const int VipProgressUpPanel = 2356;
}
