/// <summary>
/// Defines two entries: ESEL_Click_Sound_Id 0 and ESEL_Switch_Last_Panel 1.
/// </summary>
public enum ESoundEffectList
{
    ESEL_Click_Sound_Id = 0,
    ESEL_Switch_Last_Panel,
}
