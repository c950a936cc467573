/// <summary>
/// Defines one value, LEVEL_MIDDLE, explicitly set to zero.
/// </summary>
public enum Dialog_Level
{
    LEVEL_MIDDLE = 0,
}
