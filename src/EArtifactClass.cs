/// <summary>
/// Numbers four classes from TaoYuan at 0 to ShenQi at 3.
/// </summary>
public enum EArtifactClass
{
    TaoYuan = 0,
    HuoBanShenBin,
    JueXingShenBin,
    ShenQi,
}
