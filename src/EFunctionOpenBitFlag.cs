/// <summary>
/// Defines two flags, numbered 0 and 1, starting at eFunctionOpenBitFlag_ShenQiRenZhu.
/// </summary>
public enum EFunctionOpenBitFlag
{
    eFunctionOpenBitFlag_ShenQiRenZhu = 0,
    eFunctionOpenBitFlag_Shenwang,
}
