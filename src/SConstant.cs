/// <summary>
/// Ids of rows in Tab_CommonItemParamTypeList.
/// </summary>
public static class SConstant
{
    public const int GrowGift_IfItemShow = 1;
}
