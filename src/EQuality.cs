/// <summary>
/// Numbers four qualities: Blue 0, Purple 1, Yellow 2, Red 3.
/// </summary>
public enum EQuality
{
    Blue = 0,
    Purple,
    Yellow,
    Red,
}
