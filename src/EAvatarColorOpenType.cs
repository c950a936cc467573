/// <summary>
/// Numbers seven open types from LevelSuccess at 0 to Default at 6.
/// </summary>
public enum EAvatarColorOpenType
{
    LevelSuccess = 0,
    GoldClass,
    Achievement,
    Level,
    TelvarelJie,
    MissionId,
    Default,
}
