/// <summary>
/// Defines one copy type, NormalActivity, explicitly set to zero.
/// </summary>
public enum EScenceCopyType
{
    NormalActivity = 0,
}
