/// <summary>
/// Mission types (Tab_MissionBase.MissionType).
/// </summary>
public enum MissionCityType
{
    Main = 0,
    Branch = 1,
    NPC = 2,
}
