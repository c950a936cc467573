/// <summary>
/// Mission data ids (read with GetMissionDataById) that the red point logic names.
/// </summary>
public enum MissionValue
{
    MV_MenPaiJinjieJobLevel = 10400,
}
