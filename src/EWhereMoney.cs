/// <summary>
/// EWhereMoney: numbers the code passes where a plain int is expected.
/// </summary>
public static class EWhereMoney
{
    public const int GoldBind = 0;
}
