/// <summary>
/// Tab_CommonItemParamTypeList id of the all-attribute add view (back side).
/// </summary>
public static class ItemShowTypeDef
{
    public const int ITEM_SHOWTYPE_ALLATTRADD_BACK = 17004;
}
