public enum EMissionGroupIndex
{
    MissionGroup_RuneFirst = 0,
}
