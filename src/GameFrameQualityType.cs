/// <summary>
/// Holds a single member, WANMEI, valued 0.
/// </summary>
public enum GameFrameQualityType
{
    WANMEI = 0,
}
