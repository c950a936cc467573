/// <summary>
/// Defines one flag, ESOF_FLY, explicitly set to zero.
/// </summary>
public enum ESystemOpenFlag
{
    ESOF_FLY = 0,
}
