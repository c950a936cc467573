/// <summary>
/// Defines one type, EPwdType_ForResolve, explicitly set to zero.
/// </summary>
public enum EPwdType
{
    EPwdType_ForResolve = 0,
}
