/// <summary>
/// Four BlackCardOperation values numbered 0 to 3, starting with ValidPhoneNumber.
/// </summary>
public enum BlackCardOperation
{
    ValidPhoneNumber = 0,
    GetLoginRewards,
    GetLoginVipRwards,
    GetTotalRewards,
}
