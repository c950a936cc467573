/// <summary>
/// Defines one state, JuHun, explicitly set to zero.
/// </summary>
public enum EQHState
{
    JuHun = 0,
}
