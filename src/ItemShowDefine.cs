/// <summary>
/// Tab_CommonItemParamTypeList id of the first recharge reward view.
/// </summary>
public enum ItemShowDefine
{
    FIRST_RECHARGE_DISPLAY = 2202,
}
