/// <summary>
/// Defines one state, OpenEgg, explicitly set to zero.
/// </summary>
public enum ESMDState
{
    OpenEgg = 0,
}
