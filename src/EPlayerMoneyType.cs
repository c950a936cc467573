/// <summary>
/// Defines one money type, EPVT_BindYuanBao, explicitly set to zero.
/// </summary>
public enum EPlayerMoneyType
{
    EPVT_BindYuanBao = 0,
}
