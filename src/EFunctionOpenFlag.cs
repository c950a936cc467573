/// <summary>
/// Defines one flag, E_FUNCTION_OPLUS_HONORIMPROVE_CHANGEGEM, explicitly set to zero.
/// </summary>
public enum EFunctionOpenFlag
{
    E_FUNCTION_OPLUS_HONORIMPROVE_CHANGEGEM = 0,
}
