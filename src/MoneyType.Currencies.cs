/// <summary>
/// Currencies by the number shop rows and cost columns use: the same numbers as Shark.MONEYTYPE, which the money
/// store (GetMoneyByType) and the shop's server goods (ShopGoodsInfo.MoneyType) use; ShopChengPanel's balance switch
/// gives money 0, yuanbao 1, bind money 2, stamina 4, bind yuanbao 21. Jewel and QiLing cultivation take the JieYuan
/// point and the WuHun point, the nearest currencies the store holds.
/// </summary>
public static class MoneyType
{
    public const int MoneyType_NULL = -1;
    public const int Money = (int)Shark.MONEYTYPE.MONEY;
    public const int YuanBao = (int)Shark.MONEYTYPE.YUANBAO;
    public const int BindMoney = (int)Shark.MONEYTYPE.MONEYTYPE_BINDMONEY;
    public const int BindYuanBao = (int)Shark.MONEYTYPE.BINDYUANBAO;
    public const int Stamina = (int)Shark.MONEYTYPE.VITALITY;
    public const int Coin = (int)Shark.MONEYTYPE.COIN;
    public const int Silver = (int)Shark.MONEYTYPE.SILVER;
    public const int CardJFJBScore = (int)Shark.MONEYTYPE.MONEYTYPE_CARDSCORE;
    public const int EMT_JEWEL = (int)Shark.MONEYTYPE.JIEYUAN_POINT;
    public const int QiLingXiuWei = (int)Shark.MONEYTYPE.WUHUN_NEW_POINT;
}
