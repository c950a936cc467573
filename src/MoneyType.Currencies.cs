/// <summary>
/// Currencies by the number shop rows and cost columns use. The numbers are not in the source;
/// they follow the order money, yuanbao, bind money, bind yuanbao, stamina, then the others, and
/// must match the tables' money type column.
/// </summary>
public static class MoneyType
{
    public const int MoneyType_NULL = -1;
    public const int Money = 0;
    public const int YuanBao = 1;
    public const int BindMoney = 2;
    public const int BindYuanBao = 3;
    public const int Stamina = 4;
    public const int Coin = 5;
    public const int Silver = 6;
    public const int CardJFJBScore = 7;
    public const int EMT_JEWEL = 8;
    public const int QiLingXiuWei = 9;
}
