/// <summary>
/// Defines two ids, numbered 0 and 1, starting at FunctionOpen_BeginFuLiDaTing.
/// </summary>
public enum EFunctionOpenId
{
    FunctionOpen_BeginFuLiDaTing = 0,
    FunctionOpen_BeginActivity,
}
