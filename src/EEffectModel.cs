/// <summary>
/// Numbers three levels: Low 0, Middle 1, Hight 2.
/// </summary>
public enum EEffectModel
{
    Low = 0,
    Middle,
    Hight,
}
