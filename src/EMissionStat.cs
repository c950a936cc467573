public enum EMissionStat
{
    EMS_COMPLETE = 0,
}
