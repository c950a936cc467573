/// <summary>
/// Screens named by UINameConst. Each value is the screen's Tab_UIInfo Id: the UIInfo number of the same name where there is one, otherwise a number past all others that needs its own Tab_UIInfo row.
/// </summary>
public enum UINameConst
{
    CommonItemTips = 470,
    DestinyNatalChart = 2312,
    DestinyNatalChartComUeTip = 2313,
    UIActive = 2314,
    UIBattlePass = 2315,
    UIRacingPoint = 2316,
    UIRacingTask = 634,
    UIRacingTaskList = 2318,
    UIRoleMountUpgrade = 2319,
    UIRoleStarPanel = 2320,
    UIRoleStarUpItem = 2321,
    diamondShopUI = 2322,
    jieyuanSuitUI = 414,
    jilingAllAttrTip = 618,
    jilingAttr = 621,
}
