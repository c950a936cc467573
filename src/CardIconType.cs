/// <summary>
/// CardIconType: numbers the code passes where a plain int is expected.
/// </summary>
public static class CardIconType
{
    public const int CT_Normal = 0;
}
