/// <summary>
/// Defines one page type, Jinjie, explicitly set to zero.
/// </summary>
public enum ECultivationPageType
{
    Jinjie = 0,
}
