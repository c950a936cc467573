/*
 * Keeps one cooldown timer per chat channel, keyed by the Id values in the Tab_ChatLimit table and
 * looked up by casting EChannalType to int. Table limits are in milliseconds and are divided by
 * 1000, so a TimeLimit of 5000 becomes 5 seconds. Players at or above a row's VIPLevel get
 * VIPTimeLimit instead. Channels without a timer are never blocked and report -1 as their left
 * time.
 */
using System.Collections.Generic;
using Shark;

namespace Games.Chat
{
    public class ChatTimer
    {
        Dictionary<int, ClientTimer> m_ChatTimerDic = null;

        public ChatTimer(float nNowTime,int nOldVipLevel, int nVIPLevel)
        {
            m_ChatTimerDic = new Dictionary<int, ClientTimer>();

            CleanUpTimer(nNowTime, nOldVipLevel, nVIPLevel);
        }

        public void CleanUpTimer(float nNowTime, int nOldVipLevel, int  nVIPLevel)
        {
            List<Tab_ChatLimit> arrChatLimit = DataInstance<Tab_ChatLimit>.Instance.ListData;
            for (int i = 0; i < arrChatLimit.Count; i++)
            {
                // A missing channel gets a new timer backdated by its duration, so chat on that
                // channel is open at once.
                if (m_ChatTimerDic.ContainsKey(arrChatLimit[i].Id) == false)
                {
                    float  fDuration = (float)arrChatLimit[i].TimeLimit/1000;
                    if (nVIPLevel >= arrChatLimit[i].VIPLevel)
                    {
                        fDuration = (float)arrChatLimit[i].VIPTimeLimit/1000;
                    }
                    m_ChatTimerDic.Add(arrChatLimit[i].Id, new ClientTimer(nNowTime, fDuration));
                }
                else if (nOldVipLevel < arrChatLimit[i].VIPLevel && nVIPLevel >= arrChatLimit[i].VIPLevel)
                {
                    m_ChatTimerDic[arrChatLimit[i].Id].CleanUp(nNowTime, (float)arrChatLimit[i].VIPTimeLimit / 1000);
                }
            }
        }

        public void ResetTimer(EChannalType nType,float nNowTime)
        {
            int nChanelID = (int)nType;
            if (m_ChatTimerDic.ContainsKey(nChanelID) == true)
            {
                // Restarts the cooldown from now and keeps the channel's duration.
                m_ChatTimerDic[nChanelID].ResetTime(nNowTime);
            }
        }

        public bool CanChatByTime(float nNowTime, EChannalType nType)
        {
            bool flag = true;
            int nChanelID = (int)nType;
            if (m_ChatTimerDic.ContainsKey(nChanelID) == true)
            {
                flag = m_ChatTimerDic[nChanelID].BiggerThanDuration(nNowTime);
            }
            return flag;
        }

        public float GetLeftTime(float nNowTime,EChannalType  nChannal)
        {
            float flag = -1.0f;// -1 == 无限。
            int nChanelID = (int)nChannal;
            if (m_ChatTimerDic.ContainsKey(nChanelID) == true)
            {
                flag = m_ChatTimerDic[nChanelID].GetLeftTime(nNowTime);
            }
            return flag;
        }
    }
}
