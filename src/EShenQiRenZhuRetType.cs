/// <summary>
/// Defines one return type, ResultOper, explicitly set to zero.
/// </summary>
public enum EShenQiRenZhuRetType
{
    ResultOper = 0,
}
