/// <summary>
/// Defines one value, Count, explicitly set to zero.
/// </summary>
public enum EWorldBossRecBossCount
{
    Count = 0,
}
