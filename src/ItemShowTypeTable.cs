/// <summary>
/// Tab_CommonItemParamTypeList id of the HuanTelvarel level item view.
/// </summary>
public enum ItemShowTypeTable
{
    HuanTelvarelLevel = 15102,
}
