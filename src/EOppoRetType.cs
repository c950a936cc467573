/// <summary>
/// Defines one return type, RET_IDEL, explicitly set to zero.
/// </summary>
public enum EOppoRetType
{
    RET_IDEL = 0,
}
