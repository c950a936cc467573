/// <summary>
/// Defines one event, Update, explicitly set to zero.
/// </summary>
public enum EnumFuncEvent
{
    Update = 0,
}
