/// <summary>
/// Why a soul-power entry shows a red point, if at all.
/// </summary>
public enum SoulPowerRedPointType
{
    Normal = 0,
    Lock = 1,
    UnLock = 2,
    LevelUp = 3,
    JieUp = 4,
    All = 5,
}
