/*
 * Packs server-clock readings into decimal integers and compares them with configured integers in
 * the same layout. The layouts include YYMMDD, HHMM, weekday-HHMM and MMDDHHMM, and the results
 * are refresh stamps, trigger flags and time-window checks. Methods that need the current moment
 * take it from ServerTimeHelper, except GetTime's fallback, which uses DateTime.Now. All
 * comparisons are plain integer comparisons, so a configured value must follow its branch's digit
 * layout; for example, 2130 means 21:30 in the daily branches. Several methods shift the time back
 * five hours so that the day or week rolls over at 05:00.
 */
using System;

namespace Shark
{
    public class TimeCheckHelp
    {
        /// <summary>
        /// Lazily created instance for the non-static trigger checks.
        /// </summary>
        public static TimeCheckHelp Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new TimeCheckHelp();
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// For every handled eType this returns the current period's stamp; the comparison before
        /// each assignment does not change that. An unhandled type returns nLastRefreshTime
        /// unchanged.
        /// </summary>
        public static int CheckRefreshTime(int nLastRefreshTime, ERefreshType eType)
        {
            var now = ServerTimeHelper.GetCurDateTime();
            int curTime;
            switch (eType)
            {
                case ERefreshType.EDaily:
                {
                    // YYMMDD. Example: year%100 = 25, month 3, day 15 gives 250315.
                    var nowData = now.Year % 100 * 10000 + now.Month * 100 + now.Day;
                    if (nowData != nLastRefreshTime)
                    {
                        nLastRefreshTime = nowData;
                    }
                }
                    break;
                case ERefreshType.EWeekly1:
                {
                    // Week index counted from the reference day in CalcWeekData, which is a
                    // Monday, so the value changes at Monday 00:00.
                    var nowData = CalcWeekData(now);
                    if (nowData != nLastRefreshTime)
                    {
                        nLastRefreshTime = nowData;
                    }
                }
                    break;
                case ERefreshType.EWeeklyOfLingJuan:
                {
                    // The five-hour shift moves the week change to Monday 05:00.
                    var nowData = CalcWeekData(now.AddHours(-5));
                    if (nowData != nLastRefreshTime)
                    {
                        nLastRefreshTime = nowData;
                    }
                }
                    break;
                case ERefreshType.EAnniversarySigned:
                    // Builds YYMMDDHH for the next boundary at 12:00 or 18:00. Before 12:00 it is
                    // today's 12, from 12:00 to 17:59 today's 18, and from 18:00 on tomorrow's 12.
                    // Example: 250315 at 14:00 gives 25031518.
                    curTime = now.Year % 100 * 10000 + now.Month * 100 + now.Day;
                    if (now.Hour >= 18)
                    {
                        var nextDate = now.AddDays(1);
                        curTime = nextDate.Year % 100 * 10000 + nextDate.Month * 100 + nextDate.Day;
                        curTime = curTime * 100 + 12;
                    }
                    else if (now.Hour >= 12)
                    {
                        curTime = curTime * 100 + 18;
                    }
                    else
                    {
                        curTime = curTime * 100 + 12;
                    }

                    if (nLastRefreshTime != curTime)
                    {
                        nLastRefreshTime = curTime;
                    }

                    break;
                case ERefreshType.ETimeNoonZero:
                {
                    // The day turns over at 05:00. Example: 03:00 on the 16th still yields the
                    // 15th.
                    var tempTime = now.AddHours(-5);
                    var nowData = tempTime.Year % 100 * 10000 + tempTime.Month * 100 + tempTime.Day;
                    if (nowData != nLastRefreshTime)
                    {
                        nLastRefreshTime = nowData;
                    }
                }
                    break;
            }

            return nLastRefreshTime;
        }

        static int CalcWeekData(DateTime dateTime)
        {
            // TotalDays is truncated toward zero, then whole weeks since the reference day are
            // counted.
            int dayCount = (int) (dateTime - new DateTime(1980, 1, 7, 0, 0, 0)).TotalDays;
            return dayCount / 7;
        }


        public static int GetDaliyNowTime()
        {
            DateTime now = ServerTimeHelper.GetCurDateTime();
            // YYYYMMDD with the full four-digit year, unlike the YYMMDD stamps in
            // CheckRefreshTime.
            int nTime = now.Year * 10000 + now.Month * 100 + now.Day;
            return nTime;
        }

        /// <summary>
        /// True once now has reached nBeginTime, read as HHMM for daily types, WHHMM for weekly
        /// (Monday 1 to Sunday 7) and MMDDHHMM for fixed time. Example: EEveryWeek with 31930 is
        /// true from Wednesday 19:30 through the end of Sunday.
        /// </summary>
        public bool IsTrigger_BeginTime(ETimeType eType, int nBeginTime)
        {
            bool bIsTrigger = false;

            DateTime now = ServerTimeHelper.GetCurDateTime();


            switch (eType)
            {
                case ETimeType.EEveryDay:
                case ETimeType.ETxtTips:
                    if (now.Hour * 100 + now.Minute >= nBeginTime)
                    {
                        bIsTrigger = true;
                    }

                    break;
                case ETimeType.EEveryWeek:
                    int weekday = (now.DayOfWeek == DayOfWeek.Sunday) ? 7 : (int) now.DayOfWeek;
                    int nCurTimeOfWeek = weekday * 10000 + now.Hour * 100 + now.Minute;
                    if (nCurTimeOfWeek >= nBeginTime)
                    {
                        bIsTrigger = true;
                    }

                    break;
                case ETimeType.EFixedTime:
                    int nCurMonthDataTime = now.Month * 1000000 + now.Day * 10000 + now.Hour * 100 + now.Minute;
                    if (nCurMonthDataTime >= nBeginTime)
                    {
                        bIsTrigger = true;
                    }

                    break;
                case ETimeType.EDayOfWeek:
                    // Here Sunday is 0, as in DayOfWeek, unlike the weekly branch. Only
                    // nBeginTime's leading digit is compared, so the whole matching day triggers.
                    int iDayOfWeek = (int) now.DayOfWeek;
                    if (iDayOfWeek == nBeginTime / 10000)
                    {
                        bIsTrigger = true;
                    }

                    break;
                case ETimeType.ESeverOpenedDay:
                    DateTime serverOpen = GameManager.gameManager.ServerCfg.ServerOpenDate;
                    if (serverOpen.Year == now.Year)
                    {
                        int openTime = serverOpen.Month * 1000000 + serverOpen.Day * 10000 + serverOpen.Hour * 100 +
                                       serverOpen.Minute;
                        // nBeginTime is DHHMM with day 1 being the opening day, and its hours and
                        // minutes are added to the opening time. Example: opening at 3100000
                        // (month 3, day 10, 00:00) plus 20800 gives 3110800, day 11 at 08:00. It
                        // is true only on that day from that time, and only in the opening year.
                        int beginTime = openTime + nBeginTime - 10000;
                        int nowTime = now.Month * 1000000 + now.Day * 10000 + now.Hour * 100 + now.Minute;
                        if (beginTime / 10000 == nowTime / 10000)
                        {
                            if (nowTime >= beginTime)
                            {
                                bIsTrigger = true;
                            }
                        }
                    }

                    break;
            }

            return bIsTrigger;
        }

        /// <summary>
        /// Uses the same layouts as IsTrigger_BeginTime. The daily bound is inclusive and the
        /// others exclusive. EDayOfWeek has no case here, so it returns false.
        /// </summary>
        public bool IsTrigger_EndTime(ETimeType eType, int nEndTime)
        {
            bool bIsTrigger = false;

            DateTime now = ServerTimeHelper.GetCurDateTime();

            switch (eType)
            {
                case ETimeType.EEveryDay:
                case ETimeType.ETxtTips:
                    if (now.Hour * 100 + now.Minute <= nEndTime)
                    {
                        bIsTrigger = true;
                    }

                    break;
                case ETimeType.EEveryWeek:
                    int weekday = (now.DayOfWeek == DayOfWeek.Sunday) ? 7 : (int) now.DayOfWeek;
                    int nCurTimeOfWeek = weekday * 10000 + now.Hour * 100 + now.Minute;
                    if (nCurTimeOfWeek < nEndTime)
                    {
                        bIsTrigger = true;
                    }

                    break;
                case ETimeType.EFixedTime:
                    int nCurMonthDataTime = now.Month * 1000000 + now.Day * 10000 + now.Hour * 100 + now.Minute;
                    if (nCurMonthDataTime < nEndTime)
                    {
                        bIsTrigger = true;
                    }

                    break;
                case ETimeType.ESeverOpenedDay:
                    DateTime serverOpen = GameManager.gameManager.ServerCfg.ServerOpenDate;
                    if (serverOpen.Year == now.Year)
                    {
                        int openTime = serverOpen.Month * 1000000 + serverOpen.Day * 10000 + serverOpen.Hour * 100 +
                                       serverOpen.Minute;
                        // Same offset as in the begin check. True only on that day, before that
                        // time.
                        int beginTime = openTime + nEndTime - 10000;
                        int nowTime = now.Month * 1000000 + now.Day * 10000 + now.Hour * 100 + now.Minute;
                        if (beginTime / 10000 == nowTime / 10000)
                        {
                            if (nowTime < beginTime)
                            {
                                bIsTrigger = true;
                            }
                        }
                    }

                    break;
            }

            return bIsTrigger;
        }

        /// <summary>
        /// Backing field of Instance, created on first access.
        /// </summary>
        private static TimeCheckHelp m_Instance = null;

        /// <summary>
        /// EDayTime (HHMM) includes both ends. EWeekTime (WHHMM, Sunday 7) and ETime (MMDDHHMM)
        /// exclude the end. Any other type counts as open. A daily window across midnight, such as
        /// 2300 to 0100, never matches, because both comparisons must hold.
        /// </summary>
        public static bool IsInOpenTime(ETriggerType eType, int nStartTime, int nEndTime)
        {
            bool bIsTrigger = false;

            DateTime now = ServerTimeHelper.GetCurDateTime();
            switch (eType)
            {
                case ETriggerType.EDayTime:

                    int nCurTime = now.Hour * 100 + now.Minute;
                    if (nCurTime >= nStartTime && nCurTime <= nEndTime)
                    {
                        bIsTrigger = true;
                    }

                    break;
                case ETriggerType.EWeekTime:
                    int weekday = (now.DayOfWeek == DayOfWeek.Sunday) ? 7 : (int) now.DayOfWeek;
                    int nCurTimeOfWeek = weekday * 10000 + now.Hour * 100 + now.Minute;
                    if (nCurTimeOfWeek >= nStartTime && nCurTimeOfWeek < nEndTime)
                    {
                        bIsTrigger = true;
                    }

                    break;
                case ETriggerType.ETime:

                    int nCurMonthDataTime = now.Month * 1000000 + now.Day * 10000 + now.Hour * 100 + now.Minute;
                    if (nCurMonthDataTime >= nStartTime && nCurMonthDataTime < nEndTime)
                    {
                        bIsTrigger = true;
                    }

                    break;
                default:
                    bIsTrigger = true;
                    break;
            }

            return bIsTrigger;
        }

        /// <summary>
        /// Only EDayTime can trigger, and only during the exact HHMM minute. Every other type
        /// returns false.
        /// </summary>
        public static bool IsTrigger(ETriggerType eType, int nTriggerTime)
        {
            bool bIsTrigger = false;
            DateTime now = ServerTimeHelper.GetCurDateTime();
            switch (eType)
            {
                case ETriggerType.EDayTime:
                {
                    int nCurTime = now.Hour * 100 + now.Minute;
                    if (nCurTime == nTriggerTime)
                    {
                        bIsTrigger = true;
                    }
                }
                    break;
                default:
                    break;
            }

            return bIsTrigger;
        }

        public static DateTime GetCurServerDateTime()
        {
            // Treats CurServerTime as milliseconds since DateTime.MinValue: one tick is 100 ns, so
            // 10,000 ticks make a millisecond.
            return new DateTime(ServerTimeHelper.CurServerTime * 10000);
        }

        public static bool IsTrigger_LimitActivity(int nNowTime, int nTriggerTime)
        {
            if (nNowTime == nTriggerTime)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Decodes YYYYMMDDhhmm into a DateTime with seconds set to 0. An impossible field, such as
        /// month 13, makes the DateTime constructor throw ArgumentOutOfRangeException.
        /// </summary>
        public static DateTime SetTimeLongToDateTime(long nTime)
        {
            DateTime ctime = new DateTime((int) (nTime / 100000000),
                (int) (nTime % 100000000) / 1000000,
                (int) (nTime % 1000000) / 10000,
                (int) (nTime % 10000) / 100,
                (int) (nTime % 100) / 1,
                0);
            return ctime;
        }
        
        /// <summary>
        /// Returns the YYYYMMDD of the latest Wednesday, with days starting at 05:00. After the
        /// five-hour shift, day is how many days back weekday 3 lies. Example: Monday gives -2 + 7
        /// = 5 days back. Wednesday at 03:00 counts as Tuesday and steps back 6 days.
        /// </summary>
        public static int GetShenYuRefreshTime()
        {
            DateTime now = ServerTimeHelper.GetCurDateTime();
            now = now.AddHours(-5);
            
            int weekday = ((now.DayOfWeek == DayOfWeek.Sunday) ? 7 : (int) now.DayOfWeek);
            int day = weekday - 3;
            if (day < 0)
                day += 7;
            now = now.AddDays(-day);
            return now.Year * 10000 + now.Month * 100 + now.Day;
        }

        /// <summary>
        /// Reads time as MMDDYYhhmm with the year counted from 2000. Example: 1215250930 gives
        /// month 12, day 15, year 2025, 09:30. An invalid field is caught, and the local
        /// DateTime.Now is returned instead of server time.
        /// </summary>
        public static DateTime GetTime(int time)
        {
            try
            {
                return new DateTime(2000 + time / 10000 % 100, time / 100000000, time / 1000000 % 100, time / 100 % 100,
                    time % 100, 0);
            }
            catch (Exception e)
            {
                return DateTime.Now;
            }
        }

        public static bool IsAfterDays(DateTime date, int days)
        {
            DateTime now = ServerTimeHelper.GetCurDateTime();
            // True once now reaches date plus days. Zero days compares against date itself, and
            // negative days move the bound earlier.
            return now >= date.AddDays(days);
        }
    }
}
