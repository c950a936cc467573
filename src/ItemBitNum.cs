/// <summary>
/// Tab_CommonItemParamTypeList id of the item view that shows only the name.
/// </summary>
public static class ItemBitNum
{
    public const int ITEM_NAME_BIT = 1003;
}
