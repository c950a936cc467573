/// <summary>
/// Defines one id, ChickenLittle, explicitly set to zero.
/// </summary>
public enum ENumSceneCopyId
{
    ChickenLittle = 0,
}
