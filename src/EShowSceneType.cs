/// <summary>
/// Numbers four scene types from ExpCopeScene_WuFeng at 0 to ExpCopeScene_PeaceMiTelvarel at 3.
/// </summary>
public enum EShowSceneType
{
    ExpCopeScene_WuFeng = 0,
    ExpCopeScene_QiXing,
    ExpCopeScene_ZhuXian,
    ExpCopeScene_PeaceMiTelvarel,
}
