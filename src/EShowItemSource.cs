/// <summary>
/// EShowItemSource: numbers the code passes where a plain EItemShowType is expected.
/// </summary>
public static class EShowItemSource
{
    public const Shark.EItemShowType EShowItemSource_2018_WorldBoss = (Shark.EItemShowType)0;
}
