/// <summary>
/// Defines one value, SwitchItem, explicitly set to zero.
/// </summary>
public enum EStoreMallCommon
{
    SwitchItem = 0,
}
