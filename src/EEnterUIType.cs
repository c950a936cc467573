/// <summary>
/// Numbers four entry types from EEnterUI_ShenWangLiLian at 0 to EEnterUI_VIP at 3.
/// </summary>
public enum EEnterUIType
{
    EEnterUI_ShenWangLiLian = 0,
    EEnterUI_Fuli,
    EEnterUI_CompreDemand,
    EEnterUI_VIP,
}
