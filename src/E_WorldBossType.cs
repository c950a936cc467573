/// <summary>
/// Defines one boss type, Event, explicitly set to zero.
/// </summary>
public enum E_WorldBossType
{
    Event = 0,
}
