/// <summary>
/// Defines one tip, SelectResult, explicitly set to zero.
/// </summary>
public enum EResultTip
{
    SelectResult = 0,
}
