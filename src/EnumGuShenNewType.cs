/// <summary>
/// Defines one type, EGSNT_RESOLVE, explicitly set to zero.
/// </summary>
public enum EnumGuShenNewType
{
    EGSNT_RESOLVE = 0,
}
