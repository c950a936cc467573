/// <summary>
/// Defines one value, EMFunOpen_Blessing, explicitly set to zero.
/// </summary>
public enum EMFunctionOpen
{
    EMFunOpen_Blessing = 0,
}
