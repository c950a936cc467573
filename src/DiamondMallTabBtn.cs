/// <summary>
/// Defines one value, YUE_QIAN, explicitly set to zero.
/// </summary>
public enum DiamondMallTabBtn
{
    YUE_QIAN = 0,
}
