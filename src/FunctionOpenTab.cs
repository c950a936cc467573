/// <summary>
/// Function-open tabs; UnitBall is the only one, numbered 0.
/// </summary>
public enum FunctionOpenTab
{
    UnitBall = 0,
}
