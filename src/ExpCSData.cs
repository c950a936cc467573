/*
 * Keeps client-side state for several unrelated game features and answers yes/no questions about
 * it for the UI. Server messages and records are copied in through the Init, Fill, Sync and Update
 * methods. The Is, Can and Check methods then combine that stored state with config rows looked up
 * through DataInstance and with player state reached through GameManager.gameManager. Several
 * checks build related table ids arithmetically from packed decimal ids. Examples are replacing a
 * part id's last digit with a level, or using component * 10000 + level.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using Games.Item;

/// <summary>
/// 经验场景数据类
/// </summary>
public class ExpCSData
{
    // 关卡
    public int Stage;
    // 杀怪数量
    public int MonsterKillNum;
    // 玩家经验
    public long Exp;
    // 经验药水数量
    public int ExpPotion;
    // 团队组队名
    public int ExpTeam;
    //关卡当前总时间
    public int StageTime;
    // 经验损失
    public long ExpLost;
    // 战斗场景
    public int Stage1Str;
    // 奖励场景上
    public int Stage2TopStr;
    // 奖励场景下
    public int Stage2ButtomStr;

    //华神经验相关数据
    public long HuaShenExp;
    public long HuaShenExpPotion;

    public ExpCSData()
    {
        CleanUp();
    }

    /// <summary>
    /// Counters start at 0 and the three Str fields at -1, so a fresh instance can be told apart
    /// from one whose stage fields were set.
    /// </summary>
    private void CleanUp()
    {
        Stage = 0;
        MonsterKillNum = 0;
        Exp = 0;
        ExpPotion = 0;
        ExpTeam = 0;
        StageTime = 0;
        ExpLost = 0;
        Stage1Str = -1;
        Stage2TopStr = -1;
        Stage2ButtomStr = -1;
        HuaShenExp = 0;
        HuaShenExpPotion = 0;
    }
}

/// <summary>
/// 轻量级参数传输
/// </summary>
class CSJuLingEnterData
{
    /// <summary>
    /// Every construction runs CleanUp, which resets the shared static selection to -1. Creating an
    /// instance therefore discards any id stored earlier through CurSelJuLingEnterId.
    /// </summary>
    public CSJuLingEnterData()
    {
        CleanUp();
    }

    public static int CurSelJuLingEnterId
    {
        get
        {
            return m_CurSelJuLingEnterId;
        }
        set
        {
            m_CurSelJuLingEnterId = value;
        }
    }

    private void CleanUp()
    {
        m_CurSelJuLingEnterId = -1;
    }

    /// <summary>
    /// Static, so one value is shared by all instances and is read without an instance; -1 marks no
    /// selection.
    /// </summary>
    static int m_CurSelJuLingEnterId = -1;
}

public class GuiZeLingYuData
{
    private int m_CurSuitId = -1;

    public int CurSuitId
    {
        get
        {
            return m_CurSuitId;
        }
        set
        {
            // Runs on every assignment, even of an equal value, so OldSuitId always holds the
            // value that was current just before the latest set.
            this.OldSuitId = this.m_CurSuitId;
            this.m_CurSuitId = value;
        }
    }

    public int OldSuitId { get; set; }

    //中间记录当前最大的激活套装ID
    private List<int> m_ActiveList;

    private List<SMDMaiDianSuit> m_SuitList;

    /// <summary>
    /// Returns the stored list itself, so changes made by a caller are seen by every check below
    /// that reads m_SuitList.
    /// </summary>
    public List<SMDMaiDianSuit> GetSuitLst()
    {
        return m_SuitList;
    }
    public GuiZeLingYuData()
    {
        m_ActiveList = new List<int>();

        m_SuitList = new List<SMDMaiDianSuit>();

        CleanUp();
    }

    public void CleanUp()
    {
        // Assigns the field directly rather than through CurSuitId, so OldSuitId keeps whatever it
        // held before.
        m_CurSuitId = -1;

        m_ActiveList.Clear();

        m_SuitList.Clear();
    }

    public void Init(List<int> vActiveList, List<SMDMaiDianSuit> vSuitList)
    {
        // If either argument is null, both stored lists stay as they were; otherwise both are
        // replaced together, so they always come from the same call.
        if (null == vActiveList || null == vSuitList)
            return;
        m_ActiveList.Clear();

        m_SuitList.Clear();

        m_ActiveList.AddRange(vActiveList);

        m_SuitList.AddRange(vSuitList);
    }

    public void SetActiveId()
    {
        // Ends with CurSuitId equal to the last list entry. Example: list [3, 5] with CurSuitId -1
        // sets 3 (OldSuitId -1) and then 5 (OldSuitId 3). An empty list changes nothing.
        if (m_ActiveList.Count > 0)
        {
            for (int i = 0; i < m_ActiveList.Count; i++)
            {
                if (CurSuitId != m_ActiveList[i])
                {
                    CurSuitId = m_ActiveList[i];
                }
            }
        }
    }

    /// <summary>
    /// 此处部分逻辑与服务器同步 可随时改动
    /// </summary>
    /// <param name="vSuitId"></param>
    /// <returns></returns>
    public bool IsSuitCanShow(int vSuitId)
    {
        // Returns false when the suit id has no table row or the row belongs to another system.
        // Otherwise the suit shows if any of its parts is owned, or if its Switch rule allows it.
        Tab_MaiDianSuit tabSuit = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(vSuitId);
        if (null == tabSuit)
            return false;
        if ((int)EnumMaiDianSystem.LingYu != tabSuit.System)
            return false;

        // 判断是否拥有该等级的灵玉部位
        bool ifHavePart = false;
        // Each listed part id is turned into its level-0 id before lookup, so holding any
        // PayItemID of a level-0 part is enough. Example: 10235 looks up 10230. A missing row is
        // skipped.
        for (int i = 0; i < tabSuit.ItemList.Count; i++)
        {
            Tab_MaiDianPart tabPart = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(GetSuitPartIdByLevel(tabSuit.ItemList[i], 0));
            if (null == tabPart)
                continue;
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabPart.PayItemID) > 0)
            {
                ifHavePart = true;
                break;
            }
        }
        if (ifHavePart)
            return true;
        else
        {
            // 判断是否可解锁开启
            bool ifCanOpen = false;
            switch (tabSuit.Switch)
            {
                case (int)EZhuJueMaiDianSwitch.DaoJu:
                    // Rebuilds the open date from year, month and day only, so the day count
                    // starts at midnight of the opening day.
                    System.DateTime openServerDate = new System.DateTime(  // 转换开服时间为天
                        GameManager.gameManager.ServerCfg.ServerOpenDate.Year,
                        GameManager.gameManager.ServerCfg.ServerOpenDate.Month,
                        GameManager.gameManager.ServerCfg.ServerOpenDate.Day
                        );
                    // Both conditions must hold for DaoJu: enough days since opening
                    // (OpenServerDay) and a player level of at least Conditon.
                    if (Shark.TimeCheckHelp.IsAfterDays(openServerDate, tabSuit.OpenServerDay))
                    {
                        ifCanOpen = GameManager.gameManager.PlayerDataPool.AttrData.Level >= tabSuit.Conditon;
                    }
                    // Fallback: a suit that fails the day or level test still shows if the owned
                    // suit record already has any part above level 0.
                    if (!ifCanOpen)
                    {
                        // 激活后也能展示的
                        for (int i = 0; i < tabSuit.ItemList.Count; i++)
                        {
                            SMDMaiDianPart tabPart = GetPartUnit(tabSuit.ID, tabSuit.ItemList[i]);
                            //修复bug先用道具在外面进入激活时没问题，进界面不显示激活问题。启动游戏无激活该库无部件。也不展示
                            if (tabPart != null && tabPart.Level > 0)
                            {
                                ifCanOpen = true;
                                break;
                            }
                        }
                    }

                    break;
                case (int)EZhuJueMaiDianSwitch.KaiFu:
                    // KaiFu reuses Conditon as the day count and passes the untruncated open date.
                    ifCanOpen = Shark.TimeCheckHelp.IsAfterDays(GameManager.gameManager.ServerCfg.ServerOpenDate, tabSuit.Conditon);
                    break;
            }
            // Any Switch value other than DaoJu and KaiFu leaves ifCanOpen false.
            return ifCanOpen;
        }
    }

    /// <summary>
    /// 根据当前部件等级获取要刷新的部件Id
    /// </summary>
    /// <param name="vPartId"></param>
    /// <param name="vLevel"></param>
    /// <returns></returns>
    public int GetSuitPartIdByLevel(int vPartId, int vLevel)
    {
        // Replaces the last decimal digit with the level. Example: (10235, 3) gives 10233. This
        // only stays within the id when vLevel is 0–9.
        return (vPartId / 10) * 10 + vLevel;
    }

    /// <summary>
    /// Maps a table part id to the id of the level the player actually owns. It finds the owned
    /// part in the same id group and puts that part's level in the low digits. It returns -1 if the
    /// suit is not owned, the row is missing, or no owned part matches.
    /// </summary>
    public int GetSuitPartLevelId(int vSuitId, int vPartId)
    {
        int realPartId = -1;
        SMDMaiDianSuit dianSuit = GetSuitUnit(vSuitId);
        if (null == dianSuit)
            return realPartId;
        Tab_MaiDianPart vPart = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(vPartId);

        if (null != vPart)
        {
            for (int j = 0; j < dianSuit.Parts.Count; j++)
            {
                // Parts flagged IsLevelHundred keep their level in the last three digits, other
                // parts in the last digit. Example: 2001005 with owned level 37 gives 2001037;
                // 10235 with owned level 4 gives 10234.
                if (vPart.IsLevelHundred)
                {
                    if (dianSuit.Parts[j].Id / 1000 == vPartId / 1000)
                    {
                        realPartId = (vPartId / 1000) * 1000 + dianSuit.Parts[j].Level;
                        break;
                    }
                }
                else
                {
                    if (dianSuit.Parts[j].Id / 10 == vPartId / 10)
                    {
                        realPartId = (vPartId / 10) * 10 + dianSuit.Parts[j].Level;
                        break;
                    }
                }
            }
        }
        return realPartId;
    }

    /// <summary>
    /// 获取该套装的对象
    /// </summary>
    /// <param name="vSuitId"></param>
    /// <returns></returns>
    public SMDMaiDianSuit GetSuitUnit(int vSuitId)
    {
        // Linear scan that returns the first suit with a matching Id, or null if none matches.
        for (int i = 0; i < m_SuitList.Count; i++)
        {
            if (m_SuitList[i].Id == vSuitId)
            {
                return m_SuitList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 获取该部件的对象
    /// </summary>
    /// <param name="vSuitId"></param>
    /// <returns></returns>
    public SMDMaiDianPart GetPartUnit(int vSuitId, int vPartId)
    {
        SMDMaiDianSuit suitUnit = GetSuitUnit(vSuitId);
        if (null == suitUnit || null == suitUnit.Parts)
            return null;
        for (int j = 0; j < suitUnit.Parts.Count; j++)
        {
            // Compares ids with the last digit dropped, so any level of the same part matches.
            // Example: 10233 matches an owned 10235.
            if (suitUnit.Parts[j].Id / 10 == vPartId / 10)
            {
                return suitUnit.Parts[j];
            }
        }
        return null;
    }

    public bool CanShowGuiZeLingYuRedPoint()
    {
        // Walks the owned suits and returns true at the first suit of the LingYu system that has
        // any red-point reason.
        List<SMDMaiDianSuit> tempSuitLst = GetSuitLst();
        for (int i = 0; i < tempSuitLst.Count; i++)
        {
            Tab_MaiDianSuit tabSuit = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(tempSuitLst[i].Id);
            if ((int)EnumMaiDianSystem.LingYu != tabSuit.System)
                continue;
            if (CanShowSuitUnitRedPoint(tabSuit.ID))
                return true;
        }
        return false;
    }

    public bool CanShowSuitUnitRedPoint(int vSuitId)
    {
        SMDMaiDianSuit suitUnit = GetSuitUnit(vSuitId);
        if (null == suitUnit)
            return false;

        // Short-circuit order: the upgrade-cost check runs first, then the full-activation check,
        // then CanLevelUp.
        if (CanShowSuitUnitLvUpRedPoint(vSuitId) || CanShowSuitUnitActiveRedPoint(vSuitId) || CanLevelUp(vSuitId))
            return true;
        else
            return false;
    }

    public bool CanShowSuitUnitLvUpRedPoint(int vSuitId)
    {
        SMDMaiDianSuit suitUnit = GetSuitUnit(vSuitId);
        if (null == suitUnit)
            return false;
        for (int i = 0; i < suitUnit.Parts.Count; i++)
        {
            if (CanShowPartUnitLvUpRedPoint(vSuitId, suitUnit.Parts[i].Id))
                return true;
        }
        return false;
    }

    public bool CanShowPartUnitLvUpRedPoint(int vSuitId, int vPartId)
    {
        SMDMaiDianPart partUnit = GetPartUnit(vSuitId, vPartId);
        if (null == partUnit)
            return false;

        // The table row used is the one for the owned level, not the level encoded in vPartId.
        int tempLevel = GetSuitPartLevelId(vSuitId, vPartId);
        Tab_MaiDianPart tabPart = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(tempLevel);
        // A negative PayItem on the row means no cost is defined, so no red point is shown.
        if (null == tabPart || tabPart.PayItem < 0)
            return false;

        int currCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabPart.PayItemID);
        // True when the backpack holds at least PayItem of PayItemID. Example: cost 5 with 5 held
        // gives true.
        if (currCount >= tabPart.PayItem)
            return true;
        else
            return false;
    }

    public bool CanShowSuitUnitActiveRedPoint(int vSuitId)
    {
        SMDMaiDianSuit suitUnit = GetSuitUnit(vSuitId);
        if (null == suitUnit)
            return false;
        // Starts true, so a suit with no parts counts as fully leveled. The result is true only
        // while the suit itself is still level 0 and every part is level 1 or higher.
        bool bCanActive = true;
        for (int i = 0; i < suitUnit.Parts.Count; i++)
        {
            if (suitUnit.Parts[i].Level < 1)
            {
                bCanActive = false;
                break;
            }
        }
        //没激活 但是部件等级全部都到1级以上
        return (suitUnit.Level == 0 && bCanActive);
    }

    // 是否可激活
    public bool CanLevelUp(int vSuitId)
    {
        SMDMaiDianSuit suitUnit = GetSuitUnit(vSuitId);
        if (null == suitUnit)
            return false;

        // Parts are checked in order. The count is of items whose data id equals the part id
        // itself.
        int currCount = -1;
        for (int i = 0; i < suitUnit.Parts.Count; i++)
        {
            currCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(suitUnit.Parts[i].Id);
            // The first part whose next-level row is missing ends the whole check with false, even
            // if a later part could level up.
            if (GetNextCount(suitUnit.Parts[i].Id) < 0)
                return false;
            // The first part whose next-level cost is covered by the held count returns true.
            // Example: cost 3 with 4 held gives true.
            if (GetNextCount(suitUnit.Parts[i].Id) <= currCount)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Reads the row one id above the given id, which is the next level under the last-digit
    /// encoding. It returns that row's PayItem, or -1 when no such row exists.
    /// </summary>
    int GetNextCount(int currid)
    {
        Tab_MaiDianPart tabPart = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(currid + 1);
        if (null == tabPart)
            return -1;
        return tabPart.PayItem;
    }
}
//清华战斗场
public class CSQingXuanData
{
    // 玩法图标点击标志
    public bool DoJoinCamp { get; set; }
    /// <summary>
    /// 快捷界面红点标志[未报名，或者非boss不允许跳转，红点显示]
    /// </summary>
    /// <returns></returns>

    public bool IsRedCanShowMain()
    {
        // The main shortcut shows a red point when the player has not joined a camp or still has a
        // first collection pending.
        return IsRedJoinCamp() || IsRedDCollect();
    }

    public bool IsRedJoinCamp()
    {
        // Camp values of 0 and below both count as not joined, so camp 0 also shows the red point.
        return BattleCamp <= 0;
    }

    public bool IsRedDCollect()
    {
        // Requires a joined camp, the first-collect flag still set, and fewer than 2 collections.
        // The limit is the literal 2, not MaxNumColllect.
        return IsFirstGoCollect && !IsRedJoinCamp() && CollectNum < 2;
    }

    /// <summary>
    /// 玩法图标点击进入对应玩法标志[跳转标志,用来区分某些共有状态和逻辑，避免混乱,比如清玄报名和清玄boss, 清玄boss显示正在战斗，取消按钮，可以前往]
    /// </summary>
    public bool DoGoCamp { get; set; }

    // 第一次收集标志
    public bool IsFirstGoCollect { get; set; }

    public bool Bossing;

    #region CurBoss
    public int MyRank;
    public long MyDamage;
    public long BossCurHp;
    public long BossMaxHp;
    public long RedDamage;
    public long BlueDamage;
    public List<WorldBossDamageUnit> RankUnits = new List<WorldBossDamageUnit>();
    public int NormalBossMaxCount;
    public int RedKillNormalBossCount;
    public int BuleKillNormalBossCount;
    #endregion

    #region Qingxunshuju
    // 鄙人所持阵营0，1或者-1
    public int BattleCamp { get; private set; }

    //红方回血总比率
    public int RedNum { get; private set; }

    //蓝方回血总比率
    public int BlueNum { get; private set; }

    // 红方总增加奥义经验
    public float RedAwAdd { get; private set; }

    // 蓝方总增加奥义经验
    public float BlueAwAdd { get; private set; }

    // 收集灵玉数量
    public int CollectNum { get; private set; }

    public int SubmitType { get; private set; }

    // 提交时是否拥有上古灵玉
    public int SeniorCollectNum { get; private set; }

    // 玩法结束后可以获得奖励的灵玉数
    public int MaxNumColllect { get; private set; }

    // 玩法结为后可以获得奖励的上古灵玉数
    public int MaxNumSeniorCollect { get; private set; }

    // 等级
    public int CampLevel { get; private set; }

    // 通天塔建筑数量.
    public int BuildNum { get; private set; }

    // 构建列表.
    public List<SMDBattlefieldCampRoleData> CampRoleDataList { get; private set; }
    #endregion

    public CSQingXuanData()
    {
        CleanUp();
    }
    public void GoToWorldBoss(bool isBoss = false)
    {
        // Without a joined camp (BattleCamp <= 0) a tip is shown and no travel request is made.
        if (BattleCamp <= 0)
        {
            MessageTipManager.ShowTips(1170051);
            return;
        }
        GameManager.gameManager.PlayerDataPool.WorldBossData.GoToWanMoDao(13000, isBoss);
    }

    #region textshujuchuli
    public SMDBattlefieldCampRoleData GetCampRoleDataByIndex(int nIndex)
    {
        // Returns null for a negative index, an index past the end, or a missing list, instead of
        // throwing.
        if (null == CampRoleDataList || nIndex < 0) return null;
        if (nIndex < CampRoleDataList.Count)
        {
            return CampRoleDataList[nIndex];
        }
        return null;
    }

    internal void SyncQingXuanDataList(GC_SyncBattlefield mData)
    {
        if (null == mData) return;
        // A null message changes nothing. Otherwise the camp, both recovery ratios and both
        // collect counts are overwritten, and the bonus values are recomputed from the new ratios.
        BattleCamp = mData.BattleCamp;
        RedNum = mData.RedNum;
        BlueNum = mData.BlueNum;
        CollectNum = mData.CollectNum;
        SeniorCollectNum = mData.SeniorCollectNum;
        SetAwAdd(RedNum, BlueNum);
    }

    internal void SyncQingXuanCollectData(int num, int seniorNum, int submitType)
    {
        CollectNum = num;
        SeniorCollectNum = seniorNum;
        SubmitType = submitType;
    }

    internal void SyncQingXuanBossData(List<WorldBossDamageUnit> rankUnits, int myRank, long myDamage,
        long bossCurHp, long bossMaxHp, long redDamage, long blueDamage,
        int normalBossMaxCount, int redKillNormalBossCount, int buleKillNormalBossCount)
    {
        // Stores the caller's list reference, so later changes to that list by the caller show up
        // here.
        RankUnits = rankUnits;
        MyRank = myRank;
        MyDamage = myDamage;
        BossCurHp = bossCurHp;
        BossMaxHp = bossMaxHp;
        RedDamage = redDamage;
        BlueDamage = blueDamage;
        NormalBossMaxCount = normalBossMaxCount;
        RedKillNormalBossCount = redKillNormalBossCount;
        BuleKillNormalBossCount = buleKillNormalBossCount;
    }

    internal void SyncQingXuanCamp(int camp)
    {
        // Only the camp changes; the collect counts and bonus values keep their last synced
        // values.
        BattleCamp = camp;
    }

    internal void SyncQingXuanCamp(SMDBattlefieldCampData campData)
    {
        CampLevel = campData.CampLevel;
        BuildNum = campData.BuildNum;
        // Replaces the list reference with the record's own list rather than copying entries into
        // the existing list.
        CampRoleDataList = campData.BattlefieldCampRoleDataList;
    }

    private void CleanUp()
    {
        #region 清玄
        // 鄙人所持阵营0，1或者-1
        BattleCamp = -1;

        //红方回血总比率
        RedNum = 0;

        //蓝方回血总比率
        BlueNum = 0;

        // 红方总增加奥义经验
        RedAwAdd = -1f;

        // 蓝方总增加奥义经验
        BlueAwAdd = -1f;

        // 收集灵玉数量(每天最多提交2次)
        CollectNum = 0;

        // 提交时是否拥有上古灵玉
        SeniorCollectNum = 0;

        // 玩法结为后可以获得奖励的灵玉数
        MaxNumColllect = 2;

        // 玩法结为后可以获得奖励的上古灵玉数
        MaxNumSeniorCollect = 2;

        // 等级
        CampLevel = 0;

        //通天塔建筑数量.
        BuildNum = 0;

        // 构建列表.
        if (null == CampRoleDataList) CampRoleDataList = new List<SMDBattlefieldCampRoleData>();
        else CampRoleDataList.Clear();

        DoJoinCamp = false;

        // The first-collect flag starts true, so IsRedDCollect can show as soon as a camp is
        // joined.
        IsFirstGoCollect = true;

        DoGoCamp = false;
        #endregion
    }

    /// <summary>
    /// The side with the lower ratio gets 10 plus 5 per point of difference, capped at 50, and the
    /// other side gets 10. Example: red 2, blue 7 gives red 35 and blue 10. Red 0, blue 10 gives
    /// 60, which is capped to 50.
    /// </summary>
    private void SetAwAdd(int redNum, int blueNum)
    {
        const int initialValue = 10;
        const int upperLimit = 50;
        if (redNum == blueNum)
        {
            RedAwAdd = initialValue;
            BlueAwAdd = initialValue;
        }
        else if (redNum < blueNum)
        {
            BlueAwAdd = initialValue;
            RedAwAdd = (blueNum - redNum) * 5 + initialValue;
            RedAwAdd = RedAwAdd < upperLimit ? RedAwAdd : upperLimit;
        }
        else if (blueNum < redNum)
        {
            RedAwAdd = initialValue;
            BlueAwAdd = (redNum - blueNum) * 5 + initialValue;
            BlueAwAdd = BlueAwAdd < upperLimit ? BlueAwAdd : upperLimit;
        }
    }

    #endregion
}

/// <summary>
/// 找经验球数据类
/// </summary>
public class FindExpBallData
{
    /// <summary>
    /// 找经验球服务器数据
    /// </summary>
    public SMDExpGlobe ExpGlobeData;

    /// <summary>
    /// 更新服务器数据
    /// </summary>
    /// <param name="vMsg"></param>
    public void UpdateExpBallData(GC_LoginPushExpGlobe vMsg)
    {
        // The record is stored before the function-open check, so it is kept even when the feature
        // is closed, though no events fire then.
        ExpGlobeData = vMsg.ExpGlobe;
        bool bIsFunctionOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionClose.FindExpBall);
        if (!bIsFunctionOpen) { return; }
        // The activation event fires before the data event. Listeners to the second event
        // therefore run after the first has been handled synchronously, if FireEvent dispatches
        // immediately.
        CEventManager.Instance.FireEvent(EEventType.Event_SetFindExpBallActive);
        CEventManager.Instance.FireEvent(EEventType.Event_GetFindExpBallData);

        // A chat guide message is added only when the type field was sent and is positive.
        if (vMsg.GetExpGlobeTypeSpecified && vMsg.GetExpGlobeType > 0)
        {
            GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.GetExpGlobeGuide, vMsg.GetExp, vMsg.GetExpGlobeType);
        }
    }

    /// <summary>
    /// 检测得到经验球流程是否可以开始
    /// </summary>
    /// <returns></returns>
    public bool CheckFindExpBall(bool bLoginLimit = true, bool bMainUIBtn = false)
    {
        // With the login limit on, the flow can start only while bFirstLogin is true. Passing
        // bLoginLimit false skips this check.
        if (!bFirstLogin & bLoginLimit)
            return false;

        if (ExpGlobeData == null)
        {
            return false;
        }
        else
        {
            bool bIsFunctionOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionClose.FindExpBall);
            if (!bIsFunctionOpen) { return false; }
            int Juese = GameManager.gameManager.PlayerDataPool.AttrData.Level;
            // The main-UI button path only allows levels below 300, and the other path only allows
            // 300 and above. Example: level 250 passes for the button and fails otherwise.
            if (bMainUIBtn)
            {
                if (Juese >= 300)
                {
                    return false;
                }
            }
            else
            {
                if (Juese < 300)
                {
                    return false;
                }
            }
            // There must be some monster or mission experience to collect; both at zero or below
            // block the flow.
            if ((ExpGlobeData.MonsterExp <= 0) && (ExpGlobeData.MissionExp <= 0))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Starts true; nothing in this class sets it false.
    /// </summary>
    public bool bFirstLogin = true;
}

/// <summary>
/// 装备铸魂数据
/// </summary>
public class EquipGhostData
{
    private List<SMDEquipFuLingUnit> m_EquipGhostList;

    public List<SMDEquipFuLingUnit> EquipGhostList
    {
        get { return m_EquipGhostList; }
    }

    //当前激活的铸魂公数量
    public int HuLingGongLevel
    {
        get;
        set;
    }

    //当前激活的铸魂鱼数量
    public int HuLingYuLevel
    {
        get;
        set;
    }

    public EquipGhostData()
    {
        m_EquipGhostList = new List<SMDEquipFuLingUnit>();
    }

    /// <summary>
    /// 填充装备铸魂的数据
    /// </summary>
    /// <param name="vMsg"></param>
    public void FillEquipGhostData(GC_EquipGhost_Ret vMsg)
    {
        // A null or empty list in the reply keeps the current list. Only a non-empty list replaces
        // it.
        if (null != vMsg.GhostList && vMsg.GhostList.Count > 0)
        {
            m_EquipGhostList.Clear();
            m_EquipGhostList.AddRange(vMsg.GhostList);
        }

        // Each level is overwritten only when its Specified flag is set, so partial replies keep
        // the other value.
        if (vMsg.HuLingGongLevelSpecified)
        {
            HuLingGongLevel = vMsg.HuLingGongLevel;
        }

        if (vMsg.HuLingYuLevelSpecified)
        {
            HuLingYuLevel = vMsg.HuLingYuLevel;
        }
    }

    public void FillEquipGhostData(SMDEquipFuLingData vData)
    {
        // Unlike the message overload, this one always replaces the list and both levels, even
        // with an empty UnitList.
        m_EquipGhostList.Clear();
        m_EquipGhostList.AddRange(vData.UnitList);
        HuLingGongLevel = vData.HuLingGongLevel;
        HuLingYuLevel = vData.HuLingYuLevel;
    }

    /// <summary>
    /// 通过部件Id获取装备铸魂的等级
    /// </summary>
    /// <returns></returns>
    public int GetGhostLevelByComponent(int nComponent)
    {
        if (null != m_EquipGhostList && m_EquipGhostList.Count > 0)
        {
            for (int i = 0; i < m_EquipGhostList.Count; i++)
            {
                if (m_EquipGhostList[i].Component == nComponent)
                {
                    return m_EquipGhostList[i].Level;
                }
            }
        }
        // -1 means the component has no soul-forging entry.
        return -1;
    }

    /// <summary>
    /// 铸魂升级
    /// </summary>
    /// <param name="vUnit"></param>
    public void UpdetEquipGhost(SMDEquipFuLingUnit vUnit)
    {
        if (null != m_EquipGhostList)
        {
            bool bUpdet = false;
            for (int i = 0; i < m_EquipGhostList.Count; i++)
            {
                if (m_EquipGhostList[i].Component == vUnit.Component)
                {
                    // Updates the existing unit in place and keeps that object. Only an unseen
                    // component appends the passed unit itself.
                    m_EquipGhostList[i].Level = vUnit.Level;
                    bUpdet = true;
                    break;
                }
            }
            if (!bUpdet)
            {
                m_EquipGhostList.Add(vUnit);
            }
        }
    }

    public static bool CheckEquipGhostCanOpen(int nComponent)
    {
        // A component that already has an entry cannot be opened again.
        if (GameManager.gameManager.PlayerDataPool.EquipGhostData.IsHaveGhost(nComponent))
        {
            return false;
        }
        else
        {
            // Key of the level-1 row for the component. Example: component 3 gives 30001.
            int key = nComponent * 10000 + 1;
            Tab_EquipFuLingLevelUp vData = DataInstance<Tab_EquipFuLingLevelUp>.Instance.GetDataById(key);
            if (null == vData)
            {
                return false;
            }

            int curLv = -1;
            // UnLockType 1 and 2 read two different mission values. Any other type leaves curLv at
            // -1, so the check fails.
            if (vData.UnLockType == 1)
            {
                curLv = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.BoundLevel1024);
            }
            else if (vData.UnLockType == 2)
            {
                curLv = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.BoundLevel1025);
            }
            if (curLv < 0)
            {
                return false;
            }

            if (curLv < vData.UnlockId)
            {
                return false;
            }
            return true;
        }
    }

    public static bool CheckFuLingLevelUp(int nComponent)
    {
        CItem item = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(nComponent);
        if (null == item)
        {
            return false;
        }

        // With no entry the level is -1, so the key is component * 10000 - 1 (29999 for component
        // 3). That only matches a row the table actually holds.
        int nGhostLevel = GameManager.gameManager.PlayerDataPool.EquipGhostData.GetGhostLevelByComponent(nComponent);
        int key = nComponent * 10000 + nGhostLevel;
        Tab_EquipFuLingLevelUp vData = DataInstance<Tab_EquipFuLingLevelUp>.Instance.GetDataById(key);
        if (null == vData)
        {
            return false;
        }

        //铸魂等级达到上限
        Tab_EquipFuLingLevelUp vNextData = DataInstance<Tab_EquipFuLingLevelUp>.Instance.GetDataById(key + 1);
        if (null == vNextData)
        {
            return false;
        }
        else
        {
            // The unlock test uses the next level's row, but the money type and amount come from
            // the current level's row.
            if (IsUnLockFuLingLevel(vNextData))
            {
                long nNum = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(vData.MoneyType);
                if (nNum >= vData.MoneyNum)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }

    public static bool CheckHuLingLevelUp()
    {
        return false;
    }

    //当前装备的所有公是否有红点
    public static bool CheckFuLingLevelUp_Gong()
    {
        bool bRed = false;

        List<int> vList = MyListPool<int>.Get();
        // Scans components 0 through Weapon inclusive and keeps those whose current cost is
        // LingGong and whose next level is unlocked.
        for (int i = 0; i <= (int)EComponentItemId.Weapon; i++)
        {
            if (IsGongEquip(i))
            {
                vList.Add(i);
            }
        }

        for (int i = 0; i < vList.Count; i++)
        {
            bool b = CheckFuLingLevelUp(vList[i]);
            // Using |= evaluates every listed component, and the result is true if any one can
            // level up.
            bRed |= b;
        }

        // Returns the pooled list after use; the list must not be kept beyond this point.
        MyListPool<int>.Recycle(vList);

        return bRed;
    }

    //当前装备的所有鱼是否有红点
    public static bool CheckFuLingLevelUp_Yu()
    {
        // Same flow as the Gong variant but filtered by IsYuEquip, so it covers components whose
        // current level costs LingYu.
        List<int> vList = MyListPool<int>.Get();
        for (int i = 0; i <= (int)EComponentItemId.Weapon; i++)
        {
            if (IsYuEquip(i))
            {
                vList.Add(i);
            }
        }

        //只要有一个可升就显示红点
        bool bRed = false;
        for (int i = 0; i < vList.Count; i++)
        {
            bool b = CheckFuLingLevelUp(vList[i]);
            bRed |= b;
        }

        MyListPool<int>.Recycle(vList);
        return bRed;
    }

    /// <summary>
    /// True when an equipped component's current level costs LingGong and a next level exists and
    /// is unlocked. Money is not checked here.
    /// </summary>
    public static bool IsGongEquip(int nComponent)
    {
        CItem item = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(nComponent);
        if (null == item)
        {
            return false;
        }

        int nGhostLevel = GameManager.gameManager.PlayerDataPool.EquipGhostData.GetGhostLevelByComponent(nComponent);
        int key = nComponent * 10000 + nGhostLevel;
        Tab_EquipFuLingLevelUp vData = DataInstance<Tab_EquipFuLingLevelUp>.Instance.GetDataById(key);
        if (null == vData)
        {
            return false;
        }

        if (vData.MoneyType == (int)EMoneyType.LingGong)
        {
            //铸魂等级达到上限
            Tab_EquipFuLingLevelUp vNextData = DataInstance<Tab_EquipFuLingLevelUp>.Instance.GetDataById(key + 1);
            if (null == vNextData)
            {
                return false;
            }
            else
            {
                if (IsUnLockFuLingLevel(vNextData))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Same as IsGongEquip but for components whose current level costs LingYu.
    /// </summary>
    public static bool IsYuEquip(int nComponent)
    {
        CItem item = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(nComponent);
        if (null == item)
        {
            return false;
        }

        int nGhostLevel = GameManager.gameManager.PlayerDataPool.EquipGhostData.GetGhostLevelByComponent(nComponent);
        int key = nComponent * 10000 + nGhostLevel;
        Tab_EquipFuLingLevelUp vData = DataInstance<Tab_EquipFuLingLevelUp>.Instance.GetDataById(key);
        if (null == vData)
        {
            return false;
        }

        if (vData.MoneyType == (int)EMoneyType.LingYu)
        {
            //铸魂等级达到上限
            Tab_EquipFuLingLevelUp vNextData = DataInstance<Tab_EquipFuLingLevelUp>.Instance.GetDataById(key + 1);
            if (null == vNextData)
            {
                return false;
            }
            else
            {
                if (IsUnLockFuLingLevel(vNextData))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Linear scan over the stored entries by component.
    /// </summary>
    public bool IsHaveGhost(int nComponent)
    {
        if (null != m_EquipGhostList)
        {
            for (int i = 0; i < m_EquipGhostList.Count; i++)
            {
                if (m_EquipGhostList[i].Component == nComponent)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// True when the mission value chosen by nUnLockType is at least nUnLockId. Unknown types leave
    /// -1 and return false.
    /// </summary>
    public static bool IsUnLockFuLingLevel(int nUnLockType, int nUnLockId)
    {
        int curLv = -1;
        if (nUnLockType == 1)
        {
            curLv = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.BoundLevel1024);
        }
        else if (nUnLockType == 2)
        {
            curLv = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.BoundLevel1025);
        }
        if (curLv < 0)
        {
            return false;
        }

        if (curLv < nUnLockId)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Same rule as IsUnLockFuLingLevel, but the current value is taken from the given ShowItem's
    /// LingGong and LingYu ids instead of the player's mission data.
    /// </summary>
    public static bool IsUnLockFuLingLevel_Other(int nUnLockType, int nUnLockId, ShowItem vItem)
    {
        int item1GongLvl = vItem.LingGongCSId;
        int item1YuLvl = vItem.LingYuCSId;

        int curLv = -1;

        if (nUnLockType == 1)
        {
            curLv = item1GongLvl;
        }
        else if (nUnLockType == 2)
        {
            curLv = item1YuLvl;
        }
        if (curLv < 0)
        {
            return false;
        }

        if (curLv < nUnLockId)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Row-based form of the unlock rule; a null row returns false.
    /// </summary>
    public static bool IsUnLockFuLingLevel(Tab_EquipFuLingLevelUp vData)
    {
        if (null == vData)
        {
            return false;
        }

        int curLv = -1;
        if (vData.UnLockType == 1)
        {
            curLv = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.BoundLevel1024);
        }
        else if (vData.UnLockType == 2)
        {
            curLv = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.BoundLevel1025);
        }
        if (curLv < 0)
        {
            return false;
        }

        if (curLv < vData.UnlockId)
        {
            return false;
        }

        return true;
    }

    public static string GetAttrColor(int nJie)
    {
        // Tiers 1–3 map to color index 2, 4–6 to 3, and 7–9 to 4. Any other value, including 0 and
        // negatives, maps to index 0.
        switch (nJie)
        {
            case 1:
                return ColorManager.EquipSetStoneColor[2];
            case 2:
                return ColorManager.EquipSetStoneColor[2];
            case 3:
                return ColorManager.EquipSetStoneColor[2];
            case 4:
                return ColorManager.EquipSetStoneColor[3];
            case 5:
                return ColorManager.EquipSetStoneColor[3];
            case 6:
                return ColorManager.EquipSetStoneColor[3];
            case 7:
                return ColorManager.EquipSetStoneColor[4];
            case 8:
                return ColorManager.EquipSetStoneColor[4];
            case 9:
                return ColorManager.EquipSetStoneColor[4];
            default:
                return ColorManager.EquipSetStoneColor[0];
        }
    }

    public static int GetLayerLvl(int nJie)
    {
        // Tiers below 6 span 20 per tier step (tier 3 gives 60), and from tier 6 on every tier
        // spans 100.
        if (nJie < 6)
        {
            return nJie * 20;
        }
        else
        {
            return 100;
        }
    }

    public static int GetRealLevel(int nJie)
    {
        // Sums the spans of tiers 1 through nJie, matching a sum of GetLayerLvl over those tiers.
        // Example: tier 3 gives 60 + 40 + 20 = 120, and tier 7 gives 300 + 100 + 100 = 500. Zero
        // or negative gives 0.
        int nLvl = 0;
        if (nJie < 6)
        {
            for (int i = nJie; i >= 1; i--)
            {
                nLvl += i * 20;
            }
        }
        else
        {
            for (int i = 5; i >= 1; i--)
            {
                nLvl += i * 20;
            }
            for (int i = nJie; i >= 6; i--)
            {
                nLvl += 100;
            }
        }
        return nLvl;
    }
}

public class FlyData
{
    private bool m_bIsFlying = false;
    public bool IsFlying
    {
        get
        {
            return m_bIsFlying;
        }
        set
        {
            m_bIsFlying = value;
        }
    }

    UnityEngine.Vector3 m_HorDir;
    public UnityEngine.Vector3 HorDir
    {
        get
        {
            return m_HorDir;
        }
        set
        {
            m_HorDir = value;
        }
    }

    UnityEngine.Vector3 m_VertDir;
    public UnityEngine.Vector3 VertDir
    {
        get
        {
            return m_VertDir;
        }
        set
        {
            m_VertDir = value;
        }
    }

    int m_nFlyAnimId;
    public int FlyAnimId
    {
        get
        {
            return m_nFlyAnimId;
        }
        set
        {
            m_nFlyAnimId = value;
        }
    }

    float m_fFlySpeed;
    public float FlySpeed
    {
        get
        {
            return m_fFlySpeed;
        }
        set
        {
            m_fFlySpeed = value;
        }
    }

    bool m_bNeedFaceTo = false;
    public bool NeedFaceTo
    {
        get
        {
            return m_bNeedFaceTo;
        }
        set
        {
            m_bNeedFaceTo = value;
        }
    }

    float m_fY;
    public float Y
    {
        get
        {
            return m_fY;
        }
        set
        {
            m_fY = value;
        }
    }

    float m_fX;
    public float X
    {
        get
        {
            return m_fX;
        }
        set
        {
            m_fX = value;
        }
    }

    float m_fZ;
    public float Z
    {
        get
        {
            return m_fZ;
        }
        set
        {
            m_fZ = value;
        }
    }

    public void Init(GC_CREATE_PLAYER vMsg)
    {
        m_bIsFlying = vMsg.isFlying;
        // Position is copied only while flying. A grounded message leaves the old position values
        // in place.
        if (vMsg.isFlying)
        {
            m_fY = (float)vMsg.posY;
            m_fX = (float)vMsg.posX;
            m_fZ = (float)vMsg.posZ;
            // Direction, speed, animation and facing are updated only when the speed is non-zero;
            // a zero speed keeps the previous values.
            if (vMsg.flySpeed != 0)
            {
                m_HorDir = new UnityEngine.Vector3(vMsg.horDirX, vMsg.horDirY, vMsg.horDirZ);
                m_VertDir = new UnityEngine.Vector3(vMsg.vertDirX, vMsg.vertDirY, vMsg.vertDirZ);
                m_fFlySpeed = vMsg.flySpeed;
                m_nFlyAnimId = vMsg.animId;
                m_bNeedFaceTo = vMsg.needFaceTo;
            }
        }
    }

}


public class FuLiDaTingData
{
    public enum LastSelectType
    {
        BindYuanBao = 0,//默认
        Free = 1,
    }

    private List<Tab_FuLiDaTing> m_FuLiDataList = new List<Tab_FuLiDaTing>();

    public List<Tab_FuLiDaTing> FuLiDataList
    {
        get { return m_FuLiDataList; }
    }

    /// <summary>
    /// Defaults to BindYuanBao.
    /// </summary>
    public LastSelectType LastSelect = LastSelectType.BindYuanBao;

    /// <summary>
    /// 将登录下发的活动ID转换为活动数据
    /// </summary>
    /// <param name="vList"></param>
    public void FillFuLiDataList(List<int> vList)
    {
        // Rebuilds the list from the given ids in order, skipping ids without a table row.
        // Duplicate ids add duplicate rows, and a null list throws.
        m_FuLiDataList.Clear();
        for (int i = 0; i < vList.Count; i++)
        {
            Tab_FuLiDaTing vData = DataInstance<Tab_FuLiDaTing>.Instance.GetDataById(vList[i]);
            if (null != vData)
            {
                m_FuLiDataList.Add(vData);
            }
        }

  
    }

    /// <summary>
    /// 判断当前福利活动相应的活动是否开启
    /// </summary>
    /// <param name="nActivityId"></param>
    /// <returns></returns>
    public bool IsFuLiDaTingActivity(int nActivityId)
    {
        // True if any loaded row has the given ActivityId; an empty list gives false.
        for (int i = 0; i < m_FuLiDataList.Count; i++)
        {
            if (m_FuLiDataList[i].ActivityId == nActivityId)
            {
                return true;
            }
        }
        return false;
    }
}
