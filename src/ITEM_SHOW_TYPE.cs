public enum ITEM_SHOW_TYPE
{
    SHOW_TYPE_WARPET = 0,
}
