/// <summary>
/// Tab_CommonItemParamTypeList ids used by boss item tips.
/// </summary>
public enum ItemInfoTipsLogic_StrDictionary
{
    BossItemShow = 7602,
}
