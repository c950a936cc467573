/// <summary>
/// Defines two values, numbered 0 and 1, starting at EBFO_ChongZhi_QiyongHaomaLi.
/// </summary>
public enum EBitFuncOpen
{
    EBFO_ChongZhi_QiyongHaomaLi = 0,
    EBFO_ChongZhi_ZhenChongTouZi,
}
