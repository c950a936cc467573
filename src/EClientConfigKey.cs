/// <summary>
/// Defines one key, EWorldBossFirstKillOpenDay, explicitly set to zero.
/// </summary>
public enum EClientConfigKey
{
    EWorldBossFirstKillOpenDay = 0,
}
