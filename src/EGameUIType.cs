/// <summary>
/// Defines one UI type, PlayerInfoSettings, fixed at 3030.
/// </summary>
public enum EGameUIType
{
    PlayerInfoSettings = 3030,
}
