/// <summary>Rows of the item-show-type table (Tab_CommonItemParamTypeList) used as defaults.</summary>
public enum DefaultItemShowTypeDefine
{
    DEFAULT_ITEM_SHOW_COMMON = 1,
    DEFAULT_ITEM_SHOW_TIPPKSTATE = 2,
}
