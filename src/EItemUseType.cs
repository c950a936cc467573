/// <summary>
/// Defines two use types: EIUT_MONEY_BIND is 0 and EIUT_MONEY is 1.
/// </summary>
public enum EItemUseType
{
    EIUT_MONEY_BIND = 0,
    EIUT_MONEY,
}
