/*
 * Holds client state for a pooled reward feature and a lottery feature, filled from server
 * structures and read by the red-point checks. InitJuBaoPenData adopts the incoming unit's reward
 * and recharge lists by reference. InitFuDaiData copies the lottery lists into the instances made
 * in the constructor, so references handed out by FuDaiRewardID, FuDaiItemList and
 * WarehouseItemList stay current. The lottery counters start at -1 until lottery data arrives.
 */
using System.Collections.Generic;

using Shark;

public class JuBaoData
{
    /// <summary>
    /// Filled from YuanBaoPool of the global data.
    /// </summary>
    private int m_GlobalMoneyCount = 0;
    /// <summary>
    /// 角色集聚元宝数量
    /// </summary>
    public int GlobalCount { get { return m_GlobalMoneyCount; } set { m_GlobalMoneyCount = value; } }

    private int m_SelfMoneyCount = 0;
    /// <summary>
    /// 角色聚宝重置点充值金额
    /// </summary>
    public List<int> PayList { get { return m_SelfPayList; } set { m_SelfPayList = value; } }
    /// <summary>
    /// 全球聚宝点充值金额
    /// </summary>
    public List<SMDJuBaoFuDaiBonus> GlobalPayList { get { return m_GlobalPayList; } set { m_GlobalPayList = value; } }
    
    /// <summary>
    /// Holds -1 until InitFuDaiData sets it from Recharge; SelfDrawCount also starts at -1, so the
    /// draw comparison in IsFuDaiRedPoint is false before data arrives.
    /// </summary>
    private int m_Self128Count = -1;
    /// <summary>
    /// 个人神魔宝箱充值金额
    /// </summary>
    public int Self128Count { get { return m_Self128Count; } set { m_Self128Count = value; } }

    private int m_SelfDrawCount = -1;
    /// <summary>
    /// 个人神魔宝座抽奖次数
    /// </summary>
    public int SelfDrawCount { get { return m_SelfDrawCount; } set { m_SelfDrawCount = value; } }

    private int m_FuDaiPrize = -1;
    /// <summary>
    /// 神魔宝座抽奖结果
    /// </summary>
    public int FuDiaPeize { get { return m_FuDaiPrize; } set { m_FuDaiPrize = value; } }

    private List<Shark.SMDJuBaoFuDaiLotteryRecord> m_Records = null;
    /// <summary>
    /// 中奖记录表
    /// </summary>
    public List<SMDJuBaoFuDaiLotteryRecord> FuDaiRecordsList { get { return m_Records; } set { m_Records = value; } }

    private List<int> m_PenGetRewardID = null;
    private List<int> m_FuDaiItmeList = null;
    private List<SMDLotteryPrizeItem> m_WarehouseItemList = null;
    private List<int> m_SelfPayList = null;
    private List<SMDJuBaoFuDaiBonus> m_GlobalPayList = null;
    private List<int> m_FuDiaItemList = null;

    private SMDJuBaoFuDaiData m_GloabalData = null;
    private SMDJuBaoFuDaiUnit m_UserData = null;
    private SMDJuBaoFuDaiLotteryData m_FuDaiData = null;
    private List<SMDJuBaoFuDaiLotteryRecord> m_FuDaiInfoData = null;

    /// <summary>
    /// Every list starts empty rather than null so the getters and red-point checks can call
    /// Contains or Count before any Init call.
    /// </summary>
    public JuBaoData()
    {
        //------- 羲年聚宝盆 神魔宝座 初始化数值  ---------
        m_FuDaiPrize = -1;
        m_Self128Count = -1;
        m_SelfDrawCount = -1;

        m_GloabalData = new SMDJuBaoFuDaiData();
        m_UserData = new SMDJuBaoFuDaiUnit();
        m_FuDaiData = new SMDJuBaoFuDaiLotteryData();
        m_FuDaiInfoData = new List<Shark.SMDJuBaoFuDaiLotteryRecord>();
        m_PenGetRewardID = new List<int>();
        m_FuDaiItmeList = new List<int>();
        m_WarehouseItemList = new List<Shark.SMDLotteryPrizeItem>();
        m_SelfPayList = new List<int>();
        m_GlobalPayList = new List<SMDJuBaoFuDaiBonus>();
        m_FuDiaItemList = new List<int>();
        m_Records = new List<SMDJuBaoFuDaiLotteryRecord>();
    }

    /// <summary>
    /// A null data leaves the previous global values. A null vUnit resets the unit and clears the
    /// held lists; after an earlier call those are the previous unit's own RewardList and
    /// RechargeList objects, so the clear reaches them too.
    /// </summary>
    public void InitJuBaoPenData(SMDJuBaoFuDaiData data, SMDJuBaoFuDaiUnit vUnit)
    {
        if (data != null)
        {
            m_GloabalData = data;
            m_GlobalMoneyCount = data.YuanBaoPool;
            m_GlobalPayList = data.BonusList;
        }

        if (vUnit != null)
        {
            m_UserData = vUnit;
            m_PenGetRewardID = vUnit.RewardList;
            m_SelfPayList = vUnit.RechargeList;
        }
        else
        {
            m_UserData = new SMDJuBaoFuDaiUnit();
            m_PenGetRewardID.Clear();
            m_SelfPayList.Clear();
        }
    }

    /// <summary>
    /// Clear plus AddRange keeps the same list instances, and AddRange throws if a data list is
    /// null. m_FuDaiInfoData keeps record as given, null included, while m_Records falls back to an
    /// empty list.
    /// </summary>
    public void InitFuDaiData(SMDJuBaoFuDaiLotteryData data, List<SMDJuBaoFuDaiLotteryRecord> record)
    {
        if (data != null)
        {
            m_FuDaiData = data;
            m_Self128Count = data.Recharge;
            m_SelfDrawCount = data.DrawTimes;
            m_FuDaiItmeList.Clear();
            m_FuDaiItmeList.AddRange(data.RewardList);
            m_FuDiaItemList.Clear();
            m_FuDiaItemList.AddRange(data.PrizePool);
            m_WarehouseItemList.Clear();
            m_WarehouseItemList.AddRange(data.Bag);
        }

        m_FuDaiInfoData = record;
        m_Records = record ?? new List<SMDJuBaoFuDaiLotteryRecord>();
    }

    /// <summary>
    /// 通用标识列，返回 m_PenGetRewardID
    /// </summary>
    public List<int> PenGetRewardID()
    {
        return m_PenGetRewardID;
    }

    /// <summary>
    ///  通用标识列，返回 m_FuDaiItmeList
    /// </summary>
    public List<int> FuDaiRewardID()
    {
        return m_FuDaiItmeList;
    }

    /// <summary>
    /// 抽奖道具池，返回 m_FuDiaItemList
    /// </summary>
    public List<int> FuDaiItemList()
    {
        return m_FuDiaItemList;
    }

    /// <summary>
    /// 个人宝库，返回 m_WarehouseItemList
    /// </summary>
    public List<Shark.SMDLotteryPrizeItem> WarehouseItemList()
    {
        return m_WarehouseItemList;
    }

    /// <summary>
    /// True when some table ID is in PayList but not among the claimed IDs; with PayList {1, 2} and
    /// claimed {1}, row 2 turns it on.
    /// </summary>
    public bool IsPenRedPoint()
    {
        bool isRedPoint = false;
        List<Tab_SYHJuBaoPenReward> pListData = DataInstance<Tab_SYHJuBaoPenReward>.Instance.ListData;
        for (int idx = 0; idx < pListData.Count; idx++)
        {
            if (!PenGetRewardID().Contains(pListData[idx].ID) && PayList.Contains(pListData[idx].ID))
            {
                isRedPoint = true;
                break;
            }
        }
        return isRedPoint;
    }

    /// <summary>
    /// An unclaimed row counts only once PayList has at least RechargeTimes entries, so with 2
    /// entries a row needing 3 is skipped. With no such row the result falls back to Self128Count
    /// being above the draw count.
    /// </summary>
    public bool IsFuDaiRedPoint()
    {
        bool isRedPoint = false;
        List<Tab_SYHJuBaoFuDaiReward> pListData = DataInstance<Tab_SYHJuBaoFuDaiReward>.Instance.ListData;
        for (int idx = 0; idx < pListData.Count; idx++)
        {
            if (!FuDaiRewardID().Contains(pListData[idx].ID))
            {
                if (PayList.Count < pListData[idx].RechargeTimes)
                    continue;
                isRedPoint = true;
                break;
            }
        }

        if (!isRedPoint)
        {
            return Self128Count > m_SelfDrawCount;
        }

        return true;
    }

    /// <summary>
    /// Index of the first warehouse entry with this item id, or -1 when none matches.
    /// </summary>
    public int GetWarehouseIndex(int itemId)
    {
        int pos = -1;
        for (int idx = 0; idx < m_WarehouseItemList.Count; idx++)
        {
            if (m_WarehouseItemList[idx].ItemId == itemId)
            {
                pos = idx;
                break;
            }
        }
        return pos;
    }
}
