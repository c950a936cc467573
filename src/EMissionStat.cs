public enum EMissionStat
{
    // Mission data reads 0 until the server sets it: a new role's online gift is not complete.
    EMS_COMPLETE = 1,
}
