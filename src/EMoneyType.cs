/// <summary>
/// EMoneyType: numbers the code passes where a plain int is expected.
/// </summary>
public static class EMoneyType
{
    public const int LingGong = 0;
    public const int LingYu = 1;
    public const int BMoney = 2;
    public const int Drag = 3;
    public const int Gold = 4;
    public const int Silver = 5;
    public const int MoneyType_DaiJinQuan = 6;
}
