/// <summary>
/// Defines one value, EqipFitting, explicitly set to zero.
/// </summary>
public enum EBottomMenuFuncID
{
    EqipFitting = 0,
}
