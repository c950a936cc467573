/// <summary>
/// Numbers three levels: Higher 0, Medium 1, Lower 2.
/// </summary>
public enum ETexture
{
    Higher = 0,
    Medium,
    Lower,
}
