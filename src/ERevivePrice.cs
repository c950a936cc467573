/// <summary>
/// Defines one value, NiR, explicitly set to zero.
/// </summary>
public enum ERevivePrice
{
    NiR = 0,
}
