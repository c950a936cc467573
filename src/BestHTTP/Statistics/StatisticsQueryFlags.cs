/*
 * Bit flags that select which statistics to query.
 */
using System;

namespace BestHTTP.Statistics
{
    [Flags]
    public enum StatisticsQueryFlags : byte
    {
        Connections = 0x01,
        Cache = 0x02,
        Cookies = 0x04,

        /// <summary>
        /// 0xFF sets every bit of the byte, including the unused ones, so All &amp; Cookies is
        /// nonzero.
        /// </summary>
        All = 0xFF
    }
}
