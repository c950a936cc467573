/// <summary>
/// Levels that open special features.
/// </summary>
public enum SpecialGameNeedLevelDefine
{
    GAME_LOCATION_LEVEL = 30,
}
