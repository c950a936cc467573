/// <summary>
/// The mission lists of the mission panel: main story, other missions, daily and group (team)
/// round missions.
/// </summary>
public enum MissionType
{
    Main = 0,
    Other = 1,
    Daily = 2,
    Group = 3,
}
