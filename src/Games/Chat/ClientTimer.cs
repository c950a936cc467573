/*
 * Tracks whether a fixed duration has passed since a start time, with all times as floats in the
 * caller's units.
 */
namespace Games.Chat
{
    public class ClientTimer
    {
        float m_StartTime = 0.0f;

        float m_Duration = 0.0f;

        public float Duration
        {
            get { return m_Duration; }
        }

        public ClientTimer(float nStartTime, float nDuration)
        {
            CleanUp(nStartTime, nDuration);
        }

        public ClientTimer()
        {
            CleanUp(0.0f, 0.0f);
        }

        public void CleanUp(float nStartTime,float nDuration)
        {
            // With CleanUp(100, 5) the start becomes 95, so at time 101 the elapsed 6 exceeds 5
            // and chat is allowed.
            m_StartTime = nStartTime - nDuration;//开始时间向前设置一个Duration，把聊天功能开启放开
            m_Duration = nDuration;
        }

        public void ResetTime(float nStartTime, float nDuration = -1.0f)
        {
            m_StartTime = nStartTime;
            // A negative duration, which is the default, keeps the current duration.
            if (nDuration >= 0.0f)
            {
                m_Duration = nDuration;
            }
        }

        public bool BiggerThanDuration(float nNowTime)
        {
            bool flag = false;
            if ((nNowTime - m_StartTime) > m_Duration)
            {
                flag = true;
            }
            return flag;
        }

        public float GetLeftTime(float nNowTime)
        {
            float flag = -1.0f;// -1 == 无限。
            if (BiggerThanDuration(nNowTime) == false)
            {
                // After ResetTime(100) with a duration of 5, GetLeftTime(103) returns 2.
                flag = m_Duration - (nNowTime - m_StartTime);
            }
            return flag;
        }
    }
}
