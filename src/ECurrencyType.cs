/// <summary>
/// Defines two values: TancZiYuan is 0 and EMt_BindDiamond is 1.
/// </summary>
public enum ECurrencyType
{
    TancZiYuan = 0,
    EMt_BindDiamond,
}
