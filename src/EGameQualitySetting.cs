/// <summary>
/// Numbers five settings: Low 0, VeryHigh 1, High 2, Medium 3, Custom 4.
/// </summary>
public enum EGameQualitySetting
{
    Low = 0,
    VeryHigh,
    High,
    Medium,
    Custom,
}
