/// <summary>
/// Money types; only Zuanshi, with value 0, is defined.
/// </summary>
public enum eMoneyType
{
    MoneyType_Zuanshi = 0,
}
