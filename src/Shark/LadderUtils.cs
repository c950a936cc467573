/*
 * Ladder helpers built on the server clock and on the static tables Tab_Ladder and Tab_fwqlist. In
 * these helpers the monthly cycle turns over at 05:00 on the 1st. NextMonth and GetRefreshTime
 * each repeat that rule, so changing the turnover hour means changing both.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Shark
{
    public class LadderUtils
    {

        public static int NextMonth()
        {
            int nMonth = 0;
            DateTime serverTime = TimeCheckHelp.GetCurServerDateTime();
            // Before 05:00 on the 1st the previous month still counts as current. In January this
            // returns 0.
            if (serverTime.Day == 1)
            {
                if (serverTime.Hour < 5)
                {
                    nMonth = serverTime.Month - 1;
                }
                else
                {
                    nMonth = serverTime.Month;
                }
            }
            else
            {
                nMonth = serverTime.Month;
            }
            return nMonth;
        }

        public static string GetRefreshTime()
        {
            DateTime serverTime = TimeCheckHelp.GetCurServerDateTime();
            string strTime = string.Empty;
            //month from 1(System)
            if (serverTime.Day == 1)
            {
                // Before the turnover, the next refresh is today, in the current month. Otherwise
                // it is next month, and GetMonth wraps 13 to 1.
                if (serverTime.Hour < 5)
                {
                    strTime = GetMonth(false, serverTime.Month);
                }
                else
                {
                    strTime = GetMonth(true, serverTime.Month + 1);
                }
            }
            else
            {
                strTime = GetMonth(true, serverTime.Month + 1);
            }
            // Inserts the month string into the client dictionary text with that id.
            string str = StrDictionary.GetClientDictionaryString(1662287, strTime);
            return str;
        }

        private static string GetMonth(bool bIsNext, int nMonth)
        {
            string strTime = string.Empty;
            if (!bIsNext)
            {
                strTime = nMonth.ToString();
            }
            else
            {
                if (nMonth == 13)
                {
                    strTime = "1";
                }
                else
                {
                    strTime = nMonth.ToString();
                }
            }
            return strTime;
        }

        public static Tab_Ladder GetLadderTab()
        {
            Tab_Ladder tabLadder = null;
            List<Tab_Ladder> listLadder = DataInstance<Tab_Ladder>.Instance.ListData;

            for (int i = 0; i < listLadder.Count; i++)
            {
                if (tabLadder == null)
                {
                    tabLadder = listLadder[i];
                }

                // Keeps the last row whose JiFen does not exceed the player's score and stops at
                // the first row above it, so rows must be in ascending JiFen order. Example:
                // thresholds 0, 100, 200 with score 150 give the 100 row. A score below every
                // threshold still returns the first row, and an empty table returns null.
                if (listLadder[i].JiFen > GameManager.gameManager.PlayerDataPool.LadderData.Score)
                {
                    break;
                }
                tabLadder = listLadder[i];
            }
            return tabLadder;
        }
        
        
        public static string GetServerName(string ServerIp)
        {
            List<Tab_fwqlist> listLadder = DataInstance<Tab_fwqlist>.Instance.ListData;
            for (int i = 0; i < listLadder.Count; i++)
            {
                var t = listLadder[i];
                // Returns the first row whose Ip matches. If none matches, the method returns an
                // empty string.
                if (t.Ip.Equals(ServerIp))
                {
                    return t.ServerName;
                }
            }

            return string.Empty;

        }
    }
}
