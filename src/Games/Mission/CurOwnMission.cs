/*
 * Holds one mission slot's id, status, flags, quality and a fixed array of MAX_MISSION_PARAM_NUM
 * parameters; CleanUp restores the empty state.
 */
using Shark;

namespace Games.Mission
{
    public class CurOwnMission
    {
        public const byte MAX_MISSION_PARAM_NUM = 8;//任务参数最大个数

        public int m_nMissionID;//任务的ID，初始化时为0
        public byte m_yStatus;//0无此任务,1可接，2已经完成，4已经交同但是不获取奖励，注意，现在没有这个状态。5已提交，知道上面0表示没接到该任务
        public byte m_yFlags;//目前用不到默认0
        public byte m_yQuality;//任务的评价 0级 1级 2级 3级
        public int[] m_nParam;//任务参数

        public CurOwnMission()
        {
            CleanUp();
        }

        public void CleanUp()
        {
            // The parameter array is allocated once and reused by later resets. CleanUp also sets
            // the id to -1 and zeroes all eight parameters.
            if (m_nParam == null)
            {
                m_nParam = new int[MAX_MISSION_PARAM_NUM];
            }
            m_nMissionID = -1;
            m_yStatus = 0;
            m_yFlags = 0;
            m_yQuality = 0;

            for (int i = 0; i < MAX_MISSION_PARAM_NUM; ++i)
            {
                m_nParam[i] = 0;
            }
        }

        public void SetStatus(byte status)
        {
            m_yStatus = status;
        }
    }
}
