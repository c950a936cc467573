/// <summary>
/// Screens named by UIViewID (menu entries). Each value is the screen's Tab_UIInfo Id: the UIInfo number of the same name where there is one, otherwise a number past all others that needs its own Tab_UIInfo row.
/// </summary>
public enum UIViewID
{
    UID_Zhaocaimao = 2333,
    UIVID_ActivityMain = 2334,
    UIVID_ArenaMain = UIInfo.OfflineCompetitionMainUI,
    UIVID_BossUpgradeMain = 2336,
    UIVID_ChatPanel = 2337,
    UIVID_DailyActivity = 2338,
    UIVID_DailyMission = 2339,
    UIVID_ExchangeCenter = 2340,
    UIVID_FunctionOpen = 2341,
    UIVID_KFPvPMain = 2342,
    UIVID_MainMenu = 2343,
    UIVID_PrayBoss = 2344,
    UIVID_TuiJianGetReward = 2345,
    UIVID_TuiJianMain = 2346,
    UI_XianYuDaChiBoss = 2347,
}
