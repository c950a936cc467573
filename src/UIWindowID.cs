/// <summary>
/// UI ids (UIInfo) the event queue opens.
/// </summary>
public enum UIWindowID
{
    VipExpirePopup = UIInfo.VIPExpires,
    StarSoulPanelWnd = UIInfo.StarSoulRoot,
    CouncilInfoWnd = UIInfo.ShouHuRenewUI,
    GuildBattlePanel = 100,
    FactionWnd = UIInfo.GuildChooseTabUI,
}
