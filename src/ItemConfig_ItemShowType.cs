/// <summary>
/// Tab_CommonItemParamTypeList id of the blood culture item view.
/// </summary>
public static class ItemConfig_ItemShowType
{
    public const int BloodCultureItem = 16001;
}
