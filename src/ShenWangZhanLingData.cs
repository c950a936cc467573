/*
 * Holds the client copy of both pass states: for each pass, a daily-benefit flag, a reward index
 * and a per-day status list. The two Update methods overwrite one pass's state from its return
 * message, and the query methods derive unlock state, current day, daily state, per-config award
 * state and red-point flags from those values. A status above 0 counts as unlocked, 1 marks a
 * claimable day that raises a red point, and the item view shows its claimed icon for 2.
 */
using System.Collections.Generic;
using Shark;

public class ShenWangZhanLingData
{
    /// <summary>
    /// True once the daily benefit has been taken; GetWuShuangDailyState then reports 2.
    /// </summary>
    private bool m_WuShuangDaily = false;
    private bool m_ShenWangDaily = false;
    /// <summary>
    /// One status per day, with index 0 for day 1, as GetAwardStateByConfigId reads Days - 1.
    /// </summary>
    private List<int> m_WuShuangStateList = null;
    private List<int> m_ShenWangStateList = null;

    public List<int> WuShuangStateList
    {
        get { return m_WuShuangStateList; }
    }
    public List<int> ShenWangStateList
    {
        get { return m_ShenWangStateList; }
    }
    /// <summary>
    /// Selects which column of a config row's item lists is shown for this pass.
    /// </summary>
    private int m_WuShuangIndex = 0;
    public int WuShuangIndex
    {
        get { return m_WuShuangIndex; }
    }
    private int m_ShenWangIndex = 0;
    public int ShenWangIndex
    {
        get { return m_ShenWangIndex; }
    }
    /// <summary>
    /// While false, CanShowZhanLingRedPoint reports true whatever the reward states are.
    /// </summary>
    public bool IsOpenUI = false;

    public ShenWangZhanLingData()
    {
        IsOpenUI = false;
        m_WuShuangIndex = 0;
        m_ShenWangIndex = 0;
        // The lists are created once here and later only cleared and refilled, so a reference
        // taken from the getters stays valid across updates.
        m_WuShuangStateList = new List<int>();
        m_ShenWangStateList = new List<int>();
    }

    //更新无双战令数据
    public void UpdateWuShuangZhanLingData(GC_WuShuangLibao_Ret vMsg)
    {
        // A null message leaves the previous state untouched.
        if (vMsg == null)
        {
            return;
        }
        m_WuShuangDaily = vMsg.isTakeAdd;
        m_WuShuangIndex = vMsg.indexData;
        m_WuShuangStateList.Clear();
        // Replaces the statuses wholesale rather than merging them.
        m_WuShuangStateList.AddRange(vMsg.rewardStatus);
    }

    //更新神王战令数据
    public void UpdateShenWangZhanLingData(GC_ShenWangLibao_Ret vMsg)
    {
        if (vMsg == null)
        {
            return;
        }
        m_ShenWangDaily = vMsg.isTakeAdd;
        m_ShenWangIndex = vMsg.indexData;
        m_ShenWangStateList.Clear();
        m_ShenWangStateList.AddRange(vMsg.rewardStatus);
    }

    //获取无双战令当前天数
    public int GetWuShuangCurDays()
    {
        // A locked pass reports day 1. Otherwise the result is the index of the first status at or
        // below 0, or the count if all are positive; e.g. [2,1,0] gives 2 and [2,2,1] gives 3. The
        // item view adds this to 1000 or 2000 to pick the daily row.
        if (!IsUnLockWuShuangZhanLing())
        {
            return 1;
        }

        for (int i = 0; i < m_WuShuangStateList.Count; i++)
        {
            if (m_WuShuangStateList[i] <= 0)
            {
                return i;
            }
        }
        return m_WuShuangStateList.Count;
    }

    public int GetShenWangCurDays()
    {
        if (!IsUnLockShenWangZhanLing())
        {
            return 1;
        }

        for (int i = 0; i < m_ShenWangStateList.Count; i++)
        {
            if (m_ShenWangStateList[i] <= 0)
            {
                return i;
            }
        }
        return m_ShenWangStateList.Count;
    }

    //是否解锁无双战令
    public bool IsUnLockWuShuangZhanLing()
    {
        // An empty list counts as locked.
        if(m_WuShuangStateList != null && m_WuShuangStateList.Count > 0)
        {
            for (int i = 0; i < m_WuShuangStateList.Count; i++)
            {
                //只要有一天解锁购买，就是解锁状态
                if (m_WuShuangStateList[i] > 0)
                {
                    return true;
                }
            }
        }
        return false;
    }

    //是否解锁神王战令
    public bool IsUnLockShenWangZhanLing()
    {
        if(m_ShenWangStateList != null && m_ShenWangStateList.Count > 0)
        {
            for (int i = 0; i < m_ShenWangStateList.Count; i++)
            {
                //只要有一天解锁购买，就是解锁状态
                if (m_ShenWangStateList[i] > 0)
                {
                    return true;
                }
            }
        }

        return false;
    }

    //获得无双福利领取状态
    public int GetWuShuangDailyState()
    {
        // Order matters: a taken benefit reports 2 before the lock is checked; otherwise a locked
        // pass gives 0 and an unlocked one gives 1.
        if (m_WuShuangDaily)
        {
            return 2;
        }
        else if (!IsUnLockWuShuangZhanLing())
        {
            return 0;
        }
        return 1;
    }

    //获得神王战令福利领取状态
    public int GetShenWangDailyState()
    {
        if (m_ShenWangDaily)
        {
            return 2;
        }
        else if (!IsUnLockShenWangZhanLing())
        {
            return 0;
        }
        return 1;
    }

    //根据配置id返回领取状态
    public int GetAwardStateByConfigId(int configId)
    {
        Tab_ZhanLingLibao config = DataInstance<Tab_ZhanLingLibao>.Instance.GetDataById(configId);
        if(config != null)
        {
            // Days is 1-based, so day 3 reads index 2.
            int dataIndex = config.Days - 1;
            //无双战令
            if(configId/1000 == 1)
            {
                if(m_WuShuangStateList.Count > dataIndex)
                {
                    return m_WuShuangStateList[dataIndex];
                }
            }
            else if(configId/1000 == 2)
            {
                if(m_ShenWangStateList.Count > dataIndex)
                {
                    return m_ShenWangStateList[dataIndex];
                }
            }
        }
        return 0;
    }

    public bool IsShowZhanLingMenu()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, FunctionOpenType.FunctionOpenType_ShenWangZhanLing))
        {
            return false;
        }
        return true;
    }

    //是否显示红点
    public bool CanShowZhanLingRedPoint()
    {
        // When the function is not opened, no red point shows, whatever the other state is.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, FunctionOpenType.FunctionOpenType_ShenWangZhanLing))
        {
            return false;
        }
        if (!IsOpenUI)
        {
            return true;
        }
        return CanShowWuShuangRedPoint() || CanShowShenWangRedPoint();
    }

    private bool CanShowWuShuangRedPoint()
    {
        if (!IsUnLockWuShuangZhanLing())
        {
            return false;
        }

        // On an unlocked pass, an untaken daily benefit is enough for a red point; otherwise any
        // day with status 1 is.
        if(!m_WuShuangDaily)
        {
            return true;
        }

        for (int i = 0; i < m_WuShuangStateList.Count; i++)
        {
            if (m_WuShuangStateList[i] == 1)
            {
                return true;
            }
        }
        return false;
    }

    private bool CanShowShenWangRedPoint()
    {
        if (!IsUnLockShenWangZhanLing())
        {
            return false;
        }

        if(!m_ShenWangDaily)
        {
            return true;
        }
        for (int i = 0; i < m_ShenWangStateList.Count; i++)
        {
            if (m_ShenWangStateList[i] == 1)
            {
                return true;
            }
        }
        return false;
    }
}
