/// <summary>
/// Defines one state, Max, explicitly set to zero.
/// </summary>
public enum EnumTemperChangeState
{
    Max = 0,
}
