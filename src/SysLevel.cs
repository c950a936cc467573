/// <summary>
/// Ladder levels of the ZhongShenDian.
/// </summary>
public enum SysLevel
{
    SysLevel_Max = 100,
}
