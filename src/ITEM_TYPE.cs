/// <summary>
/// Item data ids that mission logic checks by name.
/// </summary>
public enum ITEM_TYPE
{
    ITEM_ALMS_GIVING_SMALL = 12201,
    ITEM_ALMS_GIVING_SMALL_OLD = 12200,
}
