/// <summary>
/// Defines one value, LieWuZhuiSha, explicitly set to zero.
/// </summary>
public enum ECopySceneLimitIDName
{
    LieWuZhuiSha = 0,
}
