/// <summary>
/// Mission types (Tab_MissionBase.MissionType) that the mission list's 支线 page lists as accepted:
/// its own missions, of the type it offers to accept (type 1, MissionLogic_Other.GetUnAcceptMissionDict),
/// and NPC missions (their commissions).
/// </summary>
public enum MissionCityType
{
    Main = 1,
    NPC = 2,
}
