/// <summary>
/// Defines three values, numbered 0 to 2, starting at Activity_Treasure_Day.
/// </summary>
public enum EActOpenType
{
    Activity_Treasure_Day = 0,
    Act_ExpAddType,
    ActExpAdd2,
}
