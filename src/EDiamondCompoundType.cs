/// <summary>
/// Numbers three types: CuiLian 0, GongZheng 1, ShouHuangXi 2.
/// </summary>
public enum EDiamondCompoundType
{
    CuiLian = 0,
    GongZheng,
    ShouHuangXi,
}
