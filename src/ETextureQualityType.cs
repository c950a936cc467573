/// <summary>
/// Numbers three types: SuperHigh 0, SuperSuperHigh 1, SuperSuperSuperHigh 2.
/// </summary>
public enum ETextureQualityType
{
    SuperHigh = 0,
    SuperSuperHigh,
    SuperSuperSuperHigh,
}
