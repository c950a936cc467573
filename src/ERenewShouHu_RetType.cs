/// <summary>
/// Numbers four results: Succeed 0, Money 1, Money_Bind 2, Fail 3.
/// </summary>
public enum ERenewShouHu_RetType
{
    Succeed = 0,
    Money,
    Money_Bind,
    Fail,
}
