public enum EMoneyType
{
    LingGong = 0,
    LingYu,
    BMoney,
    Drag,
    Gold,
    Silver,
    MoneyType_DaiJinQuan,
}
