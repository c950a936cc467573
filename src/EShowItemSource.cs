public enum EShowItemSource
{
    EShowItemSource_2018_WorldBoss = 0,
}
