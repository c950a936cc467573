/// <summary>
/// Defines one entry, SZDecompose, explicitly set to zero.
/// </summary>
public enum EnumItemShowTypeList
{
    SZDecompose = 0,
}
