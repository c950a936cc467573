/// <summary>
/// Numbers three ids: UIButton2 0, UIButton5 1, UIClose 2.
/// </summary>
public enum EnumSoundIDType
{
    UIButton2 = 0,
    UIButton5,
    UIClose,
}
