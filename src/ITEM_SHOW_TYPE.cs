/// <summary>
/// ITEM_SHOW_TYPE: numbers the code passes where a plain EItemShowType is expected.
/// </summary>
public static class ITEM_SHOW_TYPE
{
    public const Shark.EItemShowType SHOW_TYPE_WARPET = (Shark.EItemShowType)0;
}
