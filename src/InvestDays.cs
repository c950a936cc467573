using System;

/// <summary>
/// Day bits of an invest: bit n stands for the n-th day since the invest started (a server time in
/// seconds).
/// </summary>
public static class InvestDays
{
    public static int DayTags(int startTime)
    {
        if (startTime <= 0)
        {
            return 0;
        }
        long now = ServerTimeHelper.CurServerTime / 1000;
        int days = (int)Math.Max(0, (now - startTime) / 86400) + 1;
        days = Math.Min(days, 31);
        return days >= 31 ? int.MaxValue : (1 << days) - 1;
    }
}
