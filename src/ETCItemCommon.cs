/// <summary>
/// ETCItemCommon: numbers the code passes where a plain EItemShowType is expected.
/// </summary>
public static class ETCItemCommon
{
    public const Shark.EItemShowType CPLUS_ITEM_COMMON_TYPE_EQUIP = (Shark.EItemShowType)0;
    public const Shark.EItemShowType CPLUS_ITEM_COMMON_TYPE_USED = (Shark.EItemShowType)1;
}
