/// <summary>
/// Defines one height, BG, explicitly set to zero.
/// </summary>
public enum EffectHeight
{
    BG = 0,
}
