/*
 * Keeps a clock estimated from server time and offers helpers for reading, formatting and
 * comparing times. UpdateTime records a local base and a server base from a ping/pong pair, adding
 * half the round trip, smoothed over samples. CurServerTime then advances the server base by the
 * local milliseconds elapsed, and GetCurDateTime turns that value into a cached DateTime that the
 * day, hour and schedule checks read. The schedule methods pack the current date and time into
 * integers such as HHMM and compare them with configured values selected by ETimeType. Some
 * helpers use the device clock or Unity's Time instead.
 */
using System;
using System.Text;
using UnityEngine;


public class ServerTimeHelper
{
    /// <summary>
    /// 缓存的当前服务器时间
    /// </summary>
    static long cacheCurServerTime = 0;

    /// <summary>
    /// 计算一次请求服务器的时间
    /// </summary>
    private static int m_Latency = 0;

    /// <summary>
    /// 上一次缓存的服务器时间
    /// </summary>
    private static long m_ServerBaseTime = 0;
    /// <summary>
    /// 客户端的基础时间
    /// </summary>
    private static long m_LocalBaseTime = 0;
    /// <summary>
    /// 当前的时间
    /// </summary>
    public static long CurServerTime
    {
        // Milliseconds on the DateTime tick scale: the local time elapsed since the last
        // UpdateTime added to the server base. Before any UpdateTime both bases are 0, so this
        // equals the local clock.
        get { return CurLocalTime - m_LocalBaseTime + m_ServerBaseTime; }
    }

    public static long CurLocalTime
    {
        // Local clock in milliseconds since DateTime.MinValue, from 100-ns ticks divided by 10000.
        get { return DateTime.Now.Ticks / 10000L; }
    }

    /// <summary>
    /// 更新两个时间据点 计算服务器与客户端的时间差
    /// </summary>
    /// <param name="pingTime"></param>
    /// <param name="pongTime"></param>
    public static void UpdateTime(long pingTime, long pongTime)
    {
        m_LocalBaseTime = CurLocalTime;
        //计算网络延迟(取往返时间的一半,并与上一次的延迟取平均)
        int latency = (int)(m_LocalBaseTime - pingTime) / 2;
        // Zero doubles as "no sample yet", so a zero average makes the next sample replace it
        // instead of being averaged with it.
        if (m_Latency == 0)
        {
            m_Latency = latency;
        }
        else
        {
            m_Latency = (m_Latency + latency) / 2;
        }
        // pongTime must be on the same millisecond scale as CurServerTime, since GetCurDateTime
        // multiplies that value by 10000 to get DateTime ticks.
        m_ServerBaseTime = pongTime + m_Latency;
        ServerTimeHelperScriptMain.UpdateTime(pingTime, pongTime);
    }

    public static int GetPingTime(long pingTime)
    {
        // The argument is ignored; the result is the smoothed one-way latency kept by UpdateTime.
        return m_Latency;
    }

    /// <summary>
    /// DateTime---->秒（只有秒，整数）
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static double ConvertDateTimeInt(System.DateTime time)
    {
        double intResult = 0;
        // Converting the 1970-01-01 value with ToLocalTime gives the epoch in local time, so a
        // local-time argument yields Unix seconds; the fractional part is kept.
        System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        intResult = (time - startTime).TotalSeconds;
        return intResult;
    }

    /// <summary>
    /// 传入long型的tick 返回对应的datetime;加快游戏运行速度不从本地取时间而从时间的tick里取来解析时间小数
    /// </summary>
    /// <param name="tick"></param>
    /// <returns></returns>
    public DateTime GetNewDateTime(long tick)
    {
        return new DateTime(tick);
    }

    private static DateTime lastCurTime;
    /// <summary>
    /// 获取当前的DateTime 取服务器时间
    /// </summary>
    /// <returns></returns>
    public static DateTime GetCurDateTime()
    {
        long curServerTime = ServerTimeHelper.CurServerTime;
        // A new DateTime is built only when the millisecond value changes; calls within the same
        // millisecond return the static cached one.
        if (curServerTime != cacheCurServerTime)
        {
            lastCurTime = new DateTime(curServerTime * 10000);
            cacheCurServerTime = curServerTime;
        }
        return lastCurTime;
    }


    /// <summary>
    /// DateTime时间格式转换为Unix时间戳格式
    /// </summary>
    /// <param name="dt"> DateTime时间格式</param>
    /// <returns>Unix时间戳格式</returns>
    public long ConvertDataTimeToLong(DateTime dt)
    {
        DateTime epoch = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        TimeSpan span = dt.Subtract(epoch);
        long val = span.Ticks;
        // Dropping the last four decimal digits of the tick count equals dividing by 10000 and
        // gives milliseconds: 123456789 ticks become 12345.
        val = long.Parse(val.ToString().Substring(0, val.ToString().Length - 4));
        return val;
    }

    /// <summary>
    /// 获取秒分的时间戳
    /// </summary>
    /// <param name="nTime"></param>
    /// <returns></returns>
    public string GetFormatTimeSFM(int nTime)
    {
        string _strResult = "";
        // Minutes are unpadded and seconds always have two digits: 125 gives "2:05", 7 gives
        // "0:07" and 600 gives "10:00".
        int _nMinute = nTime / 60;
        if (_nMinute > 0)
        {
            int nSecond = nTime % 60;
            if (nSecond > 9)
                return _nMinute + ":" + nSecond;
            return _nMinute + ":0" + nSecond;
        }

        int _nSecond = nTime % 60;
        _strResult += "0:";
        if (_nSecond > 9)
            return _strResult + _nSecond;
        return _strResult + "0" + _nSecond;
    }


    /// <summary>
    /// 获取当前时间
    /// </summary>
    /// <returns></returns>
    private StringBuilder stringBuilder = new StringBuilder();
    int curHour;
    string hourPrix;
    int curMinute;
    string minutePrix;
    /// <summary>
    /// Reads the device clock, not server time, and pads both parts to two digits, so 9:05 becomes
    /// "09:05"; every call reuses the same builder and fields.
    /// </summary>
    public string getStrTime()
    {
        curHour = DateTime.Now.Hour; hourPrix = "";
        if (curHour < 10)
        {
            hourPrix = "0";
        }
        curMinute = DateTime.Now.Minute; minutePrix = "";
        if (curMinute < 10)
        {
            minutePrix = "0";
        }
        stringBuilder.Clear();
        stringBuilder.Append(hourPrix);
        stringBuilder.Append(curHour);
        stringBuilder.Append(":");
        stringBuilder.Append(minutePrix);
        stringBuilder.Append(curMinute);
        return stringBuilder.ToString();
    }
    StringBuilder sb = new StringBuilder();
    /// <summary>
    /// Joins the two numbers with a dot, so (12, 7) gives "12.7".
    /// </summary>
    public string SetEnterBtnCoordinate(int x, int z)
    {
        sb.Clear();
        sb.Append(x);
        sb.Append(".");
        sb.Append(z);
        return sb.ToString();
    }

    /// <summary>
    /// 获取当前日
    /// </summary>
    /// <returns></returns>
    public int GetCurDay()
    {
        // These getters read the server-based GetCurDateTime, not the device clock.
        return GetCurDateTime().Day;
    }

    /// <summary>
    /// 获取当前分钟
    /// </summary>
    /// <returns></returns>
    public int GetCurMinute()
    {
        return GetCurDateTime().Minute;
    }

    /// <summary>
    /// 获取当前小时
    /// </summary>
    /// <returns></returns>
    public int GetCurHour()
    {
        return GetCurDateTime().Hour;
    }

    /// <summary>
    /// 获取当前毫秒
    /// </summary>
    /// <returns></returns>
    public int GetMillisecond()
    {
        return GetCurDateTime().Millisecond;
    }

    /// <summary>
    /// 获取当前秒
    /// </summary>
    /// <returns></returns>
    public int GetCurSecond()
    {
        return GetCurDateTime().Second;
    }

    /// <summary>
    /// 根据时间的tick值获得时间的年
    /// </summary>
    /// <param name="ticks"></param>
    /// <returns></returns>
    public int GetYearWithTicks(long ticks)
    {
        // The WithTicks helpers take 100-ns DateTime ticks, not the millisecond values used by
        // CurServerTime, which must be multiplied by 10000 first.
        DateTime dayTime = new DateTime(ticks);
        return dayTime.Year;
    }

    /// <summary>
    /// 根据时间的tick值获得时间的月
    /// </summary>
    /// <param name="ticks"></param>
    /// <returns></returns>
    public int GetMonthWithTicks(long ticks)
    {
        DateTime dayTime = new DateTime(ticks);
        return dayTime.Month;
    }

    /// <summary>
    /// 根据时间的tick值获得时间的天
    /// </summary>
    /// <param name="ticks"></param>
    /// <returns></returns>
    public int GetDayWithTicks(long ticks)
    {
        DateTime dayTime = new DateTime(ticks);
        return dayTime.Day;
    }

    /// <summary>
    /// 根据时间的tick值获得时间的分
    /// </summary>
    /// <param name="ticks"></param>
    /// <returns></returns>
    public int GetMinuteWithTicks(long ticks)
    {
        DateTime dayTime = new DateTime(ticks);
        return dayTime.Minute;
    }

    /// <summary>
    /// 根据时间的tick值获得时间的时
    /// </summary>
    /// <param name="ticks"></param>
    /// <returns></returns>
    public int GetHourWithTicks(long ticks)
    {
        DateTime dayTime = new DateTime(ticks);
        return dayTime.Hour;
    }

    public int GetMillisecondWithTicks(long ticks)
    {
        DateTime dayTime = new DateTime(ticks);
        return dayTime.Millisecond;
    }


    /// <summary>
    /// 根据时间的tick值获得时间的秒
    /// </summary>
    /// <param name="ticks"></param>
    /// <returns></returns>
    public int GetCurSecondWithTicks(long ticks)
    {
        DateTime dayTime = new DateTime(ticks);
        return dayTime.Second;
    }

    public int GetMinuteWithDateTime(DateTime dateTime)
    {
        return dateTime.Minute;
    }

    public int GetHourWithDateTime(DateTime dateTime)
    {
        return dateTime.Hour;
    }

    public int GetMillisecondWithDateTime(DateTime dateTime)
    {
        return dateTime.Millisecond;
    }

    public int GetSecondWithDateTime(DateTime dateTime)
    {
        return dateTime.Second;
    }

    /// <summary>
    /// 获取游戏运行时间 自游戏启动后开始计时
    /// </summary>
    /// <returns></returns>
    public float GetCurTime()
    {
        // Unity's scaled time since startup, so SetTimeScale changes how fast it advances.
        return Time.time;
    }

    public void SetTimeScale(float scale)
    {
        Time.timeScale = scale;
    }

    public float GetCurFixTime()
    {
        return Time.fixedTime;
    }

    /// <summary>
    /// 获取当前帧与上一帧的时间间隔
    /// </summary>
    /// <returns></returns>
    public float GetCurDeltaTime()
    {
        return Time.deltaTime;
    }


    //返回两个时间值之间的差值,剩余时间,毫秒,返回值是秒
    public long GetDiffSecond(long origalSecond)
    {
        // origalSecond is an absolute time in CurServerTime milliseconds. Integer division
        // truncates toward zero, so 5500 ms ahead gives 5 and 1500 ms past gives -1.
        return (origalSecond - CurServerTime) / 1000L;
    }



    /// <summary>
    /// 判断是否在开始时间
    /// </summary>
    /// <param name="nType">时间类型 ETimeType</param>
    /// <param name="nBeginTime">开始时间 20   1830   1001800</param>
    /// <returns>true 判断成功 false-判断不成功(错误)</returns>
    public bool IsTrigger_BeginTime(int nType, int nBeginTime)
    {
        bool bRoom = false;

        DateTime dateTime = GetCurDateTime();

        // Each case packs the current server time into the same integer form as nBeginTime and
        // tests whether it is at or past the begin value; unhandled types return false.
        switch ((ETimeType)nType)
        {
            case ETimeType.EEveryDay:
            case ETimeType.ETxtTips:
                // HHMM form, so 18:30 becomes 1830.
                int nHourMinute = dateTime.Hour * 100 + dateTime.Minute;
                if (nHourMinute >= nBeginTime)
                {
                    bRoom = true;
                }


                break;
            case ETimeType.EEveryWeek:
                // Weekdays run from Monday = 1 to Sunday = 7, giving DHHMM: Wednesday 18:30
                // becomes 31830.
                int _nSevenDay = dateTime.DayOfWeek == 0 ? 7 : (int)dateTime.DayOfWeek;

                int nWeekMinute = _nSevenDay * 10000 + dateTime.Hour * 100 + dateTime.Minute;
                if (nWeekMinute >= nBeginTime)
                {
                    bRoom = true;
                }

                break;
            case ETimeType.EFixedTime:
                // Month is scaled by 1000000 and day by 10000: the 1st of month 10 at 18:00
                // becomes 10011800.
                int nFixMinute = dateTime.Month * 1000000 + dateTime.Day * 10000 + dateTime.Hour * 100 + dateTime.Minute;
                if (nFixMinute >= nBeginTime)
                {
                    bRoom = true;
                }

                break;
            case ETimeType.EDayOfWeek:
                int nDayOfWeek = (int)dateTime.DayOfWeek;


                // Only the weekday is compared, using .NET numbering where Sunday is 0, unlike the
                // 1–7 scheme above; 31200 matches any time on a Wednesday.
                if (nDayOfWeek == (nBeginTime / 10000))
                {
                    bRoom = true;
                }

                break;
            default:
                break;
        }

        return bRoom;
    }

    /// <summary>
    /// 判断是否到结束时间
    /// </summary> 
    /// <param name="nType">时间类型 ETimeType</param>
    /// <param name="nEndTime">结束时间 20(1800) 1830(1030) 1001800</param>
    /// <returns>true 判断成功 false-判断不成功(失败)</returns>
    public bool IsTrigger_EndTime(int nType, int nEndTime)
    {
        bool bRoom = false;

        DateTime dateTime = GetCurDateTime();

        switch ((ETimeType)nType)
        {
            case ETimeType.EEveryDay:
            case ETimeType.ETxtTips:
                int nHourMinute = dateTime.Hour * 100 + dateTime.Minute;
                // The daily end is inclusive, while the weekly and fixed cases below use a strict
                // less-than; EDayOfWeek and other types return false.
                if (nHourMinute <= nEndTime)
                {
                    bRoom = true;
                }

                break;
            case ETimeType.EEveryWeek:
                int _nSevenDay = dateTime.DayOfWeek == 0 ? 7 : (int)dateTime.DayOfWeek;

                int nWeekMinute = _nSevenDay * 10000 + dateTime.Hour * 100 + dateTime.Minute;
                if (nWeekMinute < nEndTime)
                {
                    bRoom = true;
                }

                break;
            case ETimeType.EFixedTime:
                int nFixDay = dateTime.Month * 1000000 + dateTime.Day * 10000 + dateTime.Hour * 100 + dateTime.Minute;
                if (nFixDay < nEndTime)
                {
                    bRoom = true;
                }

                break;
            default:
                break;
        }

        return bRoom;
    }


    /// <summary>
    /// 判断是否在开放时间段内
    /// </summary> 
    /// <param name="nType">时间类型 ETimeType</param>
    /// <param name="nStartTime">开始时间 20(1800)  1830(1030)  1001800</param>
    /// <param name="nEndTime">结束时间 20(1800) 1830(1030) 1001800</param>
    /// <returns>true 判断成功 false-判断不成功(失败)</returns>
    public bool IsInOpenTime(int nType, int nStartTime, int nEndTime)
    {
        bool bRoom = false;

        DateTime dateTime = GetCurDateTime();

        // Switches on the raw int, so ETxtTips, EDayOfWeek and every other value fall to the
        // default and count as open.
        switch (nType)
        {
            case (int)ETimeType.EEveryDay:
                int nHourMinute = dateTime.Hour * 100 + dateTime.Minute;
                // Inclusive at both ends. The range does not wrap, so start must not exceed end.
                if (nHourMinute >= nStartTime && nHourMinute <= nEndTime)
                {
                    bRoom = true;
                }
                break;
            case (int)ETimeType.EEveryWeek:
                int _nSevenDay = dateTime.DayOfWeek == 0 ? 7 : (int)dateTime.DayOfWeek;

                int nWeekMinute = _nSevenDay * 10000 + dateTime.Hour * 100 + dateTime.Minute;
                // Weekly and fixed ranges include the start and exclude the end.
                if (nWeekMinute >= nStartTime && nWeekMinute < nEndTime)
                {
                    bRoom = true;
                }

                break;
            case (int)ETimeType.EFixedTime:
                int nFixDay = dateTime.Month * 1000000 + dateTime.Day * 10000 + dateTime.Hour * 100 + dateTime.Minute;
                if (nFixDay >= nStartTime && nFixDay < nEndTime)
                {
                    bRoom = true;
                }

                break;
            default:
                bRoom = true;
                break;
        }

        return bRoom;
    }

    /// <summary>
    /// Returns a key for the current refresh period; callers compare it with their stored key to
    /// detect a new period. Each handled type returns its computed key, so nLastRefreshTime matters
    /// only for unhandled types, which get it back unchanged.
    /// </summary>
    public int CheckRefreshTime(int nLastRefreshTime, int eType)
    {
        DateTime dateTime = GetCurDateTime();

        switch (eType)
        {
            case (int)ETimeType.ETimeBucket:
                // YYMMDD from the server date: two-digit year times 10000, plus month times 100,
                // plus day, so the key changes at midnight.
                int nELastDay = (dateTime.Year % 100) * 10000 + dateTime.Month * 100 + dateTime.Day;
                if (nELastDay != nLastRefreshTime)
                {
                    nLastRefreshTime = nELastDay;
                }
                break;
            case (int)ETimeType.EEveryWeek:
                int nWeek = CalcWeekData(dateTime);
                if (nWeek != nLastRefreshTime)
                {
                    nLastRefreshTime = nWeek;
                }

                break;
            case (int)ETimeType.EFixedTime:
                // Shifting back five hours makes this week key change at 05:00 on Monday instead
                // of at midnight, because CalcWeekData counts from a Monday.
                DateTime cur = dateTime.AddHours(-5);
                int fWeek = CalcWeekData(cur);
                if (fWeek != nLastRefreshTime)
                {
                    nLastRefreshTime = fWeek;
                }
                break;
            case (int)ETimeType.EIntervalMinutes:
                int nLast = (dateTime.Year % 100) * 10000 + dateTime.Month * 100 + dateTime.Day;
                // This hour check uses server time, the same as the date.
                if (dateTime.Hour >= 18)
                {
                    // From 18:00 the key is the next day's YYMMDD with 12 appended, from 12:00 it
                    // is today's with 18, and otherwise today's with 12. The key therefore changes
                    // at 12:00 and 18:00, and at 19:00 it already names the next day.
                    DateTime cTime = dateTime.AddDays(1);
                    nLast = (cTime.Year % 100) * 10000 + cTime.Month * 100 + cTime.Day;
                    nLast = nLast * 100 + 12;
                }
                else if (dateTime.Hour >= 12)
                {
                    nLast = nLast * 100 + 18;
                }
                else
                {
                    nLast = nLast * 100 + 12;
                }

                if (nLastRefreshTime != nLast)
                {
                    nLastRefreshTime = nLast;
                }

                break;
            case (int)ETimeType.EEveryDay:
                // Shifting back five hours makes the day roll over at 05:00, so at 04:30 the key
                // still names the previous day.
                DateTime fDateTime = dateTime.AddHours(-5);
                int nLastDay = (fDateTime.Year % 100) * 10000 + fDateTime.Month * 100 + fDateTime.Day;
                if (nLastDay != nLastRefreshTime)
                {
                    nLastRefreshTime = nLastDay;
                }

                break;
            default:
                break;
        }

        return nLastRefreshTime;
    }

    /// <summary>
    /// 获取当前日期和入参日期的相差天数 不考虑入参的时分秒
    /// </summary>
    /// <param name="nYear"></param>
    /// <param name="nMonth"></param>
    /// <param name="nDay"></param>
    /// <returns></returns>
    public int GetDaysGapToNow(int nYear, int nMonth, int nDay)
    {
        DateTime dt = new DateTime(nYear, nMonth, nDay);

        // Whole days between the date's midnight and now, truncated, so the current time of day
        // counts: 1.75 days gives 1, and later dates give zero or a negative value.
        return (int)(GetCurDateTime() - dt).TotalDays;
    }

    /// <summary>
    /// 获取当前日期和入参日期的相差天数 不考虑入参的时分秒
    /// </summary>
    /// <param name="nTicks"></param>
    /// <returns></returns>
    public int GetDaysGapToNow(long nTicks)
    {
        DateTime dt = new DateTime(nTicks);

        return (int)(GetCurDateTime() - dt).TotalDays;
    }

    public int GetYYYYMMDD(long nTicks)
    {
        DateTime dt = new DateTime(nTicks);

        // Four-digit year here, unlike the two-digit keys in CheckRefreshTime.
        return dt.Year * 10000 + dt.Month * 100 + dt.Day;
    }

    public int GetYYYYMMDDHH(long nTicks)
    {
        // Zero or negative ticks fall back to the current server time.
        DateTime dt = new DateTime(nTicks > 0 ? nTicks : CurServerTime * 10000);

        return dt.Year * 1000000 + dt.Month * 10000 + dt.Day * 100 + dt.Hour;
    }



    /// <summary>
    /// 计算当前日期距离1980/1/7 的周数
    /// </summary>
    /// <returns></returns>
    static int CalcWeekData(DateTime dateTime)
    {
        // The reference day is a Monday, so week numbers change at Monday midnight; TotalDays is
        // truncated to whole days before dividing.
        int nDay = (int)(dateTime - new DateTime(1980, 1, 7, 0, 0, 0)).TotalDays;

        return (nDay / 7);
    }

    /// <summary>
    /// 格式化时间
    /// </summary>
    /// <param name="m_fResidueTime"></param>
    /// <returns></returns>
    public string FormatTime(double m_fResidueTime)
    {
        string result = "";

        double _nHour = m_fResidueTime / 3600;

        // Above 24 hours only whole hours are shown with the Hour unit, so 100000 s gives 27
        // hours.
        if (_nHour > 24)
        {
            int nDay = (int)_nHour;

            result = nDay + Utils.Hour;
        }
        else
        {
            // Exactly one hour is not greater than 1, so 3600 s takes the seconds branch and shows
            // 60 minutes 00 seconds, while 3725 s shows 1 hour 02 minutes.
            if (_nHour > 1)
            {
                int nMinute = (int)(m_fResidueTime / 60);
                int nHour = nMinute / 60;
                int nleftMinute = nMinute % 60;


                if (nHour > 0)
                {
                    result = nHour + Utils.Hour + (nleftMinute > 9 ? nleftMinute + Utils.Minute : "0" + nleftMinute + Utils.Minute);
                }
                else
                {
                    result = nleftMinute + Utils.Minute;
                }
            }
            else
            {
                // Fractions are truncated: 125.9 s shows 2 minutes 05 seconds, and 45 s shows only
                // 45 seconds.
                int nSecond = (int)m_fResidueTime;

                int nMinute = nSecond / 60;
                int nleftSecond = nSecond % 60;

                if (nMinute > 0)
                {
                    result = nMinute + Utils.Minute + (nleftSecond > 9 ? nleftSecond + Utils.Second : "0" + nleftSecond + Utils.Second);
                }
                else
                {
                    result = nleftSecond + Utils.Second;
                }
            }

        }

        return result;
    }

    /// <summary>
    /// 通过传入两个tick计算两个时间的差值
    /// </summary>
    /// <param name="tick1"></param>
    /// <param name="tick2"></param>
    /// <returns></returns>
    private TimeSpan GetTimeSpanBy2Ticks(long tick1, long tick2)
    {
        // Positive when tick1 is later than tick2.
        return GetNewDateTime(tick1) - GetNewDateTime(tick2);
    }

    /// <summary>
    /// 通过传入两个tick计算两个时间的差距是多少分
    /// </summary>
    /// <param name="tick1"></param>
    /// <param name="tick2"></param>
    /// <returns></returns>
    public int GetTimeSpanBy2Ticks2Minute(long tick1, long tick2)
    {
        TimeSpan ts = GetTimeSpanBy2Ticks(tick1, tick2);

        // Returns only the minutes component, not the total. A 90.5 s span gives 1 here, 30 from
        // the seconds method, 500 from the milliseconds method and 90 from the total-seconds
        // method.
        return ts.Minutes;
    }

    /// <summary>
    /// 通过传入两个tick计算两个时间的差距是多少秒
    /// </summary>
    /// <param name="tick1"></param>
    /// <param name="tick2"></param>
    /// <returns></returns>
    public int GetTimeSpanBy2Ticks2Seconds(long tick1, long tick2)
    {
        TimeSpan ts = GetTimeSpanBy2Ticks(tick1, tick2);

        return ts.Seconds;
    }

    /// <summary>
    /// 通过传入两个tick计算两个时间的差距是多少毫秒
    /// </summary>
    /// <param name="tick1"></param>
    /// <param name="tick2"></param>
    /// <returns></returns>
    public int GetTimeSpanBy2Ticks2Milliseconds(long tick1, long tick2)
    {
        TimeSpan ts = GetTimeSpanBy2Ticks(tick1, tick2);

        return ts.Milliseconds;
    }

    /// <summary>
    /// 通过传入两个tick计算两个时间的差距总有多少秒
    /// </summary>
    /// <param name="tick1"></param>
    /// <param name="tick2"></param>
    /// <returns></returns>
    public int GetTimeSpanBy2Ticks2Totalseconds(long tick1, long tick2)
    {
        TimeSpan ts = GetTimeSpanBy2Ticks(tick1, tick2);

        return (int)ts.TotalSeconds;
    }

    /// <summary>
    /// 通过传入时分秒获取tick，如果只穿时分秒则是当天的tick，如果传入具体时间则返回此具体时间的tick
    /// </summary>
    /// <param name="hours"></param>
    /// <param name="minutes"></param>
    /// <param name="seconds"></param>
    /// <param name="isSameDay"></param>
    /// <param name="year"></param>
    /// <param name="month"></param>
    /// <param name="day"></param>
    /// <returns></returns>
    public long GetDataTimeTicks(int hours, int minutes, int seconds, bool isSameDay = true, int year = -1, int month = -1, int day = -1)
    {
        if (isSameDay)
        {
            DateTime curDateTime = GetCurDateTime();

            int _year = year == -1 ? curDateTime.Year : year;
            int _month = month == -1 ? curDateTime.Month : month;
            int _day = day == -1 ? curDateTime.Day : day;

            // With isSameDay, any of year, month or day left at -1 is taken from the server date.
            return new DateTime(_year, _month, _day, hours, minutes, seconds).Ticks;
        }

        // Without isSameDay all three must be real values; a -1 makes the DateTime constructor
        // throw ArgumentOutOfRangeException.
        return new DateTime(year, month, day, hours, minutes, seconds).Ticks;

    }

    /// <summary>
    /// 传入两个tick，设置label的text为时间的分秒格式
    /// </summary>
    /// <param name="label"></param>
    /// <param name="endTimeTicks"></param>
    /// <param name="curTimeTicks"></param>
    public void SetLabelWithMinuteAndSecond(UILabel label, long endTimeTicks, long curTimeTicks)
    {
        TimeSpan diff = new TimeSpan(endTimeTicks - curTimeTicks);

        // Uses the Minutes and Seconds components, so whole hours are dropped: a 3725 s span shows
        // "02:05".
        label.text = (diff.Minutes > 9 ? "" : "0") + diff.Minutes + ":" + (diff.Seconds > 9 ? "" : "0") + diff.Seconds;
    }

    /// <summary>
    /// 获取当前时间的ticks
    /// </summary>
    /// <returns></returns>
    public long GetCurDataTimeTicks()
    {
        // Device clock ticks, not server time.
        return DateTime.Now.Ticks;
    }

    public static DateTime GeDateTimeAddMintes(long time, float min)
    {
        // time is in DateTime ticks, and min may be fractional or negative.
        return new DateTime(time).AddMinutes(min);
    }

}

    /// <summary>
    /// The check methods cast int parameters to these values, so changing a number changes which
    /// branch existing configuration data selects.
    /// </summary>
    public enum ETimeType
    {

        EForever = -1,         //永久


        EEveryDay = 0,         //每日
        EEveryWeek = 1,        //每周
        EFixedTime = 2,        //固定时间


        EIntervalMinutes = 3,  // reserve
        ETimeBucket = 4,       // exchange
        EDayOfWeek = 5,        //（一周中的第？天）

        ETxtTips = 6,          //(提示文本显示时间) 客户端专有
        EDailyAtFive=7,        //每天五点刷新(新的服务器策划)
        ESeverOpenedDay = 8,   // days since the server opened
    }
