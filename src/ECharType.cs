/// <summary>
/// Defines one value, ECT_Boss, explicitly set to zero.
/// </summary>
public enum ECharType
{
    ECT_Boss = 0,
}
