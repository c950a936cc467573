/// <summary>
/// Defines one value, FindExpBall, explicitly set to zero.
/// </summary>
public enum EFunctionClose
{
    FindExpBall = 0,
}
