/// <summary>
/// EUISoundEffect: numbers the code passes where a plain int is expected.
/// </summary>
public static class EUISoundEffect
{
    public const int NewModelShow = 0;
    public const int BtnClick = 1;
}
