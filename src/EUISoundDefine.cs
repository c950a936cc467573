/// <summary>
/// EUISoundDefine: numbers the code passes where a plain int is expected.
/// </summary>
public static class EUISoundDefine
{
    public const int ButtonClick = 0;
    public const int ButtonClose = 1;
    public const int ButtonClick_Exchange = 2;
}
