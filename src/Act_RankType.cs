namespace Shark
{
    /// <summary>
    /// Offsets of the YunGou tables' ids (ServerConfig.YunGouType, added to the day's id when not
    /// negative): the new YunGou starts at the table's first ids.
    /// </summary>
    public enum Act_RankType
    {
        Act_RankType_YunGou_New = 0,
    }
}
