/// <summary>
/// Defines one toast type, EApply, explicitly set to zero.
/// </summary>
public enum EGuildToastType
{
    EApply = 0,
}
