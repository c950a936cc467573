namespace Shark
{
    /// <summary>
    /// Ids of rows in Tab_VIPLimit.
    /// </summary>
    public enum VIPLimitType
    {
        KillNumPerDay = 1,
    }
}
