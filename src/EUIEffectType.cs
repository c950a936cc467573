/// <summary>
/// Defines two effect types: ECT_TableItem 0 and ECT_CompoundSuccess 1.
/// </summary>
public enum EUIEffectType
{
    ECT_TableItem = 0,
    ECT_CompoundSuccess,
}
