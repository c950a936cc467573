/// <summary>
/// Mission types (Tab_MissionBase.MissionType): 0 main, 1 branch, as MissionShortCutItem.GetNameColor
/// colours them (主线, 支线, ...).
/// </summary>
public enum EMission_Type
{
    EMISSION_TYPE_MAIN = 0,
    EMISSION_TYPE_BRANCH,
    EMISSION_TYPE_FACTION,
    EMISSION_TYPE_LIFE,
    EMISSION_TYPE_VIP,
    EMT_MainMission = EMISSION_TYPE_MAIN,
}
