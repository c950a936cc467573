/// <summary>
/// Defines two colors: EM_BLUE is 0 and ITEMCOLOR_ORANGE is 1.
/// </summary>
public enum EItemColor
{
    EM_BLUE = 0,
    ITEMCOLOR_ORANGE,
}
