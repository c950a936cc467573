/// <summary>
/// Defines one response type, EGResponeType_Immediate, explicitly set to zero.
/// </summary>
public enum EGResponeType
{
    EGResponeType_Immediate = 0,
}
