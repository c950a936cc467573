/*
 * Holds the schedule and identifiers for the game's time-limited activities on the client, one
 * mutable instance per server. It keeps the server open date, the start and end times of many
 * activities, their ids, base ids and refresh settings, and the guild battle times. Callers push
 * values in through Set... methods or property setters and read them back through getters. Most
 * members store and return values unchanged. The world-level getters read mission data through
 * GameManager, and the guild battle getters shift their stored times by the open date on every
 * read. GetCurSceneMirrorCount and the open-date helpers also depend on the open date, so
 * SetServerOpenDate must run before them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;

/// <summary>
/// A plain class with no constructor, so every DateTime starts as DateTime.MinValue and every int
/// as its initializer or 0 until a setter runs. Nothing checks that a start precedes its end or
/// that a value was ever set. Readers that compare these times with the current time should treat
/// DateTime.MinValue as "not configured".
/// </summary>
public class ServerConfig
{
    /// <summary>
    /// Written only by SetServerOpenDate, which stores midnight of the given day.
    /// GetGuildBattleTime, GetCurSceneMirrorCount, SetPetExpCriticalTime, SetLingYuanGouData and
    /// SetLevelRewardData all build on it.
    /// </summary>
    private DateTime m_ServerOpenDate;
    private DateTime m_MergeExpAddStartTime;
    private DateTime m_MergeExpAddEndTime;
    private DateTime m_MergeReChargeStartTime;
    private DateTime m_MergeReChargeEndTime;
    private DateTime m_MergeSignInStartTime;
    private DateTime m_MergeSignInEndTime;
    /// <summary>
    /// Merge-server index; it defaults to 1 and has no getter logic.
    /// </summary>
    public int MergeRechageIndex = 1;
    //合服累充活动世界等级
    public int MergeReChargeWorldLvl = 1;
    //合服累充活动标签
    public int MergeRechargeActivityId = 1;
    //合并登录活动标签
    public int MergeActivityIdSignIn = 5;
    //合并登录世界等级
    public int MergeWorldLvlSignIn = 1;
    //副本翻牌提示等级
    public int PlayMethodBroadcastLimit = 70;
    /// <summary>
    /// Each base id starts as an EActRankBaseId member cast to int. These are public mutable
    /// fields, so the enum supplies only the starting value and any caller can overwrite it.
    /// </summary>
    public int RechargeActivityBaseId = (int)EActRankBaseId.ERABId_ChargeTops;
    public int FireWorkActivityBaseId = (int)EActRankBaseId.ERABId_FireWorks;
    public int AllPeopleActivityBaseId = (int)EActRankBaseId.ERABId_AllPeople;
    public int RankActivityBaseId = (int)EActRankBaseId.ERABId_WWEvil;
    public int JiuTianActivityBaseId = (int)EActRankBaseId.ERABId_JiuTian;
    public int OneRechargeActivityBaseId = (int)EActRankBaseId.ERABId_OneRecharge;
    public int OneConsumeActivityBaseId = (int)EActRankBaseId.ERABId_OneConsume;
    public int TotalRechargeActivityBaseId = (int)EActRankBaseId.ERABId_TotalRecharge;
    public int TotalConsumeActivityBaseId = (int)EActRankBaseId.ERABId_TotalConsume;

    /// <summary>
    /// Same pattern as the block above: an enum value copied into a writable int field.
    /// </summary>
    public int TianXingActivityBaseId = (int)EActRankBaseId.ERABId_TianXingBaoGe;
    public int XianShiActivityBaseId = (int)EActRankBaseId.ERABId_WuShuangChongJi;

    /// <summary>
    /// SignInActivityBaseId2 is a second independent field and does not follow SignInActivityBaseId
    /// when that field changes.
    /// </summary>
    public int SignInActivityBaseId = (int)EActRankBaseId.ERABId_FestivalSignIn;
    public int SignInActivityBaseId2 = (int)EActRankBaseId.ERABId_FestivalSignIn2;
    //幻兽降临活动基础编号
    public int FesMonsterActivityBaseId = (int)EActRankBaseId.ERABId_FesMonster;
    //掉落翻倍活动基础编号
    public int FesDropActivityBaseId = (int)EActRankBaseId.ERABId_FesDrop;
    //欢乐特惠活动基础编号
    public int FesShopActivityBaseId = (int)EActRankBaseId.ERABId_FesShop;
    /// <summary>
    /// The three festival shop base ids are separate fields, matching the three festival shop time
    /// windows further down.
    /// </summary>
    public int FesShopActivityBaseId2 = (int)EActRankBaseId.ERABId_FesShop2;
    public int FesShopActivityBaseId3 = (int)EActRankBaseId.ERABId_FesShop3;

    //周年嘉年华活动基础编号
    public int FesCarnicalActBaseId = (int)EActRankBaseId.ERABId_FesCarnical;
    //随机商店活动基础编号
    public int FesRandomShopActivityBaseId = (int)EActRankBaseId.ERABId_FesRandomShop;

    //合服经验翻倍活动标签
    public int MergeExpAddActivityId = 1;
    /// <summary>
    /// Defaults to 1 and is separate from ExpAddActivityId2, which defaults to 99.
    /// </summary>
    public int ExpAddActivityId = 1;

    /// <summary>
    /// 封印活动基础编号
    /// </summary>
    public int SealActivityBaseId = (int)EActRankBaseId.ERABId_sealTime;

    /// <summary>
    /// Auto-properties with no backing logic: a read returns exactly what was last assigned, or
    /// DateTime.MinValue and 0 before any assignment.
    /// </summary>
    public DateTime ActivityTreasureHuntStart { get; set; }
    public DateTime ActivityTreasureHuntEnd { get; set; }
    public int ActivityTreasureHuntId { get; set; }
    /// <summary>
    /// Red packet window and id, stored as given.
    /// </summary>
    public DateTime AcRedBagStart { get; set; }
    public DateTime AcRedBagEnd { get; set; }
    public int AcRedBagId { get; set; }
    /// <summary>
    /// The time window that goes with the fixed AcWGQiBaoBaseId below.
    /// </summary>
    public DateTime AcWGQiBaoStartTime { get; set; }
    public DateTime AcWGQiBaoEndTime { get; set; }
    /// <summary>
    /// IapGiftId and NewIapGiftId each have their own start and end time, and the two sets are
    /// independent.
    /// </summary>
    public int IapGiftId { get; set; }
    public DateTime IapGiftStartTime { get; set; }
    public DateTime IapGiftEndTime { get; set; }
    public int NewIapGiftId { get; set; }
    public DateTime NewIapGiftStartTime { get; set; }
    public DateTime NewIapGiftEndTime { get; set; }
    /// <summary>
    /// A read-only constant. Unlike the other base ids it has no setter and cannot be changed at
    /// runtime.
    /// </summary>
    public int AcWGQiBaoBaseId
    {
        get { return 1900; }
    }
    /// <summary>
    /// The refresh type for this activity is kept separately in QiYuanBaoGeFreshType.
    /// </summary>
    public DateTime QiYuanBaoGeStartTime { get; set; }
    public DateTime QiYuanBaoGeEndTime { get; set; }
    public int QiYuanBaoGeId { get; set; }

    /// <summary>
    /// 剧本抢红包
    /// </summary>
    public DateTime JuBaoPenStartTime { get; set; }
    /// <summary>
    /// Pairs with JuBaoPenStartTime above; the separate JuBaoPen trigger field further down is not
    /// linked to these values.
    /// </summary>
    public DateTime JuBaoPenEndTime { get; set; }
    public int JuBaoPenId { get; set; }

    /// <summary>
    /// A plain flag, false until something sets it.
    /// </summary>
    public bool IsXianYuOpen = false;

    /// <summary>
    /// Null until assigned, since it has no initializer. InternalServerIp below starts as an empty
    /// string instead.
    /// </summary>
    public string WorldServerHost { get; set; }

    public string InternalServerIp = "";

  /// <summary>
  /// Taken from the Shark.ActSegmented enum rather than EActRankBaseId.
  /// </summary>
  public int DailyRechargeActType = (int)Shark.ActSegmented.ActSegmented_DailyRecharge;
    /// <summary>
    /// Backing store for CardRankStatu, starting at 1.
    /// </summary>
    private int m_CardRankStatu = 1;

    /// <summary>
    /// Initialized from Shark.Act_RankType and freely writable afterwards.
    /// </summary>
    public int YunGouType = (int)Shark.Act_RankType.Act_RankType_YunGou_New;
    /// <summary>
    /// No initializer, so it is 0 until assigned.
    /// </summary>
    public int CardTreasureHuntGroup;
    public int CardRankStatu
    {
        get { return m_CardRankStatu; }
        set { m_CardRankStatu = value; }
    }


    /// <summary>
    /// Wraps m_CardTreasureHuntStartTime, which is declared further down; C# field order has no
    /// effect on this.
    /// </summary>
    public DateTime CardTreasureHuntStartTime
    {
        get { return m_CardTreasureHuntStartTime; }
        set { m_CardTreasureHuntStartTime = value; }
    }

    public DateTime CardTreasureHuntEndTime
    {
        get { return m_CardTreasureHuntEndTime; }
        set { m_CardTreasureHuntEndTime = value; }    
    }

    /// <summary>
    /// Backing fields for the two card treasure hunt properties above.
    /// </summary>
    private DateTime m_CardTreasureHuntStartTime;
    private DateTime m_CardTreasureHuntEndTime;

    /** 欢乐特惠活动道具刷新类型 */
    public int FestivalShopActivityRefreshType3 = 1;

    //翅膀活动开始时间
    private DateTime m_CardRankActivityStartTime;
    /// <summary>
    /// The end and continue times have their own properties; setting the start does not touch them.
    /// </summary>
    private DateTime m_CardRankActivityEndTime;
    //翅膀活动影响时间
    private DateTime m_CardRankActivityContinueTime;

    /// <summary>
    /// Backing fields for the CardJiBan start and end properties below.
    /// </summary>
    private DateTime m_CardJiBanActivityStartTime;
    private DateTime m_CardJiBanActivityEndTime;

    /// <summary>
    /// A plain pass-through property with no validation against CardRankActivityEndTime.
    /// </summary>
    public DateTime CardRankActivityStartTime
    {
        get { return m_CardRankActivityStartTime; }
        set { m_CardRankActivityStartTime = value; }
    }

    public DateTime CardRankActivityEndTime
    {
        get { return m_CardRankActivityEndTime; }
        set { m_CardRankActivityEndTime = value; }
    }


    /// <summary>
    /// Stored independently of the start and end times; nothing here derives it from them.
    /// </summary>
    public DateTime CardRankActivityContinueTime
    {
        get { return m_CardRankActivityContinueTime; }
        set { m_CardRankActivityContinueTime = value; }
    }

    //翅膀羁绊活动开始时间
    public DateTime CardJiBanActivityStartTime
    {
        get { return m_CardJiBanActivityStartTime; }
        set { m_CardJiBanActivityStartTime = value; }
    }

    public DateTime CardJiBanActivityEndTime
    {
        get { return m_CardJiBanActivityEndTime; }
        set { m_CardJiBanActivityEndTime = value; }
    }

    /// <summary>
    /// The second and third windows for festival sign-in, shop and drop. Each is written through
    /// its own SetXxxTime method and read through a get-only property.
    /// </summary>
    private DateTime m_FestivalSignInStart2;
    private DateTime m_FestivalSignInEnd2;
    private DateTime m_FestivalShopStart2;
    private DateTime m_FestivalShopEnd2;
    private DateTime m_FestivalShopStart3;
    private DateTime m_FestivalShopEnd3;
    private DateTime m_FestivalDropStart2;
    private DateTime m_FestivalDropEnd2;
    private DateTime m_FestivalDropStart3;
    private DateTime m_FestivalDropEnd3;
    /// <summary>
    /// The ids and base ids for the second and third drop windows, which are independent of the
    /// first window's FesDropActivityBaseId.
    /// </summary>
    public int ActivityIdDrop2 = 41;
    public int ActivityIdDrop3 = 51;
    /// <summary>
    /// These mirror ActivityIdDrop2 and ActivityIdDrop3 but come from the enum, so the ids and base
    /// ids can differ.
    /// </summary>
    public int FesDropActivityBaseId2 = (int)EActRankBaseId.ERABId_FesDrop2;
    public int FesDropActivityBaseId3 = (int)EActRankBaseId.ERABId_FesDrop3;

    /// <summary>
    /// Each setter in this run writes one field and has a matching get-only property. Write a start
    /// and its end together, because nothing checks that the pair agrees.
    /// </summary>
    public void SetFestivalSignInStart2Time(DateTime Time)
    {
        m_FestivalSignInStart2 = Time;
    }

    /// <summary>
    /// Get-only property; the value can change only through SetFestivalSignInStart2Time.
    /// </summary>
    public DateTime FestivalSignInStart2
    {
        get { return m_FestivalSignInStart2; }
    }

    public void SetFestivalSignInEnd2Time(DateTime Time)
    {
        m_FestivalSignInEnd2 = Time;
    }

    public DateTime FestivalSignInEnd2
    {
        get { return m_FestivalSignInEnd2; }
    }

    public void SetFestivalShopStart2Time(DateTime Time)
    {
        m_FestivalShopStart2 = Time;
    }

    public DateTime FestivalShopStart2
    {
        get { return m_FestivalShopStart2; }
    }

    public void SetFestivalShopEnd2Time(DateTime Time)
    {
        m_FestivalShopEnd2 = Time;
    }

    public DateTime FestivalShopEnd2
    {
        get { return m_FestivalShopEnd2; }
    }

    public void SetFestivalShopStart3Time(DateTime Time)
    {
        m_FestivalShopStart3 = Time;
    }

    public DateTime FestivalShopStart3
    {
        get { return m_FestivalShopStart3; }
    }

    public void SetFestivalShopEnd3Time(DateTime Time)
    {
        m_FestivalShopEnd3 = Time;
    }

    public DateTime FestivalShopEnd3
    {
        get { return m_FestivalShopEnd3; }
    }

    public void SetFestivalDropStart2Time(DateTime Time)
    {
        m_FestivalDropStart2 = Time;
    }

    public DateTime FestivalDropStart2
    {
        get { return m_FestivalDropStart2; }
    }

    public void SetFestivalDropEnd2Time(DateTime Time)
    {
        m_FestivalDropEnd2 = Time;
    }

    public DateTime FestivalDropEnd2
    {
        get { return m_FestivalDropEnd2; }
    }

    public void SetFestivalDropStart3Time(DateTime Time)
    {
        m_FestivalDropStart3 = Time;
    }

    public DateTime FestivalDropStart3
    {
        get { return m_FestivalDropStart3; }
    }

    public void SetFestivalDropEnd3Time(DateTime Time)
    {
        m_FestivalDropEnd3 = Time;
    }

    public DateTime FestivalDropEnd3
    {
        get { return m_FestivalDropEnd3; }
    }


    /// <summary>
    /// The second experience-bonus window. ExpAddEndTime2 reads m_ExpAddEndTime2, and that field is
    /// written by SetExpAddEndTimeTime.
    /// </summary>
    private DateTime m_ExpAddStartTime2;
    private DateTime m_ExpAddEndTime2;
    /// <summary>
    /// Defaults to 99, unlike ExpAddActivityId, which defaults to 1.
    /// </summary>
    public int ExpAddActivityId2 = 99;

    /// <summary>
    /// Writes only the start of the second window; the end needs its own call.
    /// </summary>
    public void SetExpAddStartTime2Time(DateTime Time)
    {
        m_ExpAddStartTime2 = Time;
    }

    public DateTime ExpAddStartTime2
    {
        get { return m_ExpAddStartTime2; }
    }

    /// <summary>
    /// Stores into m_ExpAddEndTime2, the field ExpAddEndTime2 returns. SetExpAddEndTime is the
    /// method that writes m_ExpADDEnd for the first window.
    /// </summary>
    public void SetExpAddEndTimeTime(DateTime Time)
    {
        m_ExpAddEndTime2 = Time;
    }

    /// <summary>
    /// Returns DateTime.MinValue until SetExpAddEndTimeTime has been called.
    /// </summary>
    public DateTime ExpAddEndTime2
    {
        get { return m_ExpAddEndTime2; }
    }
    
    //合服累充活动开始时间
    public DateTime MergeReChargeStartTime
    {
        get { return m_MergeReChargeStartTime; }
    }

    public void SetMergeReChargeStartTime(DateTime Time)
    {
        m_MergeReChargeStartTime = Time;
    }

    //合服累充活动结束时间
    public DateTime MergeReChargeEndTime
    {
        get { return m_MergeReChargeEndTime; }
    }

    public void SetMergeReChargeEndTime(DateTime Time)
    {
        m_MergeReChargeEndTime = Time;
    }

    //合服签到活动开始时间
    public DateTime MergeSignInStartTime
    {
        get { return m_MergeSignInStartTime; }
    }

    public void SetMergeSignInStartTime(DateTime Time)
    {
        m_MergeSignInStartTime = Time;
    }

    //合服签到活动结束时间
    public DateTime MergeSignInEndTime
    {
        get { return m_MergeSignInEndTime; }
    }

    public void SetMergeSignInEndTime(DateTime Time)
    {
        m_MergeSignInEndTime = Time;
    }

    /// <summary>
    /// Merge experience-bonus end, set through SetMergeExpAddEndTime; it is separate from the
    /// non-merge ExpAddEndTime.
    /// </summary>
    public DateTime MergeExpAddEndTime
    {
        get { return m_MergeExpAddEndTime; }
    }

    public void SetMergeExpAddEndTime(DateTime Time)
    {
        m_MergeExpAddEndTime = Time;
    }

    public DateTime MergeExpAddStartTime
    {
        get { return m_MergeExpAddStartTime; }
    }

    public void SetMergeExpAddStartTime(DateTime Time)
    {
        m_MergeExpAddStartTime = Time;
    }

    /// <summary>
    /// The first experience-bonus window, written by SetExpAddStartTime and SetExpAddEndTime and
    /// read by ExpAddStartTime and ExpAddEndTime.
    /// </summary>
    private DateTime m_ExpADDStart;
    private DateTime m_ExpADDEnd;

    //经验翻倍活动开始时间
    public DateTime ExpAddStartTime
    {
        get { return m_ExpADDStart; }
    }

    public void SetExpAddStartTime(DateTime Time)
    {
        m_ExpADDStart = Time;
    }

    //经验翻倍活动结束时间
    public DateTime ExpAddEndTime
    {
        get { return m_ExpADDEnd; }
    }

    public void SetExpAddEndTime(DateTime Time)
    {
        m_ExpADDEnd = Time;
    }

    /// <summary>
    /// State for the recharge ranking activity. SetActivityRechargeStart fills the start, level and
    /// award index in one call; the end has its own setter.
    /// </summary>
    private DateTime m_ActivityRechargeStart;
    private DateTime m_ActivityRechargeEnd;
    /// <summary>
    /// Written by SetActivityRechargeStart. The public ActivityRechargeWorldLvl getter reads
    /// mission data instead of this field.
    /// </summary>
    private int m_ActivityRechargeWorldLvl;
    private int m_ActivityRechargeAwardIndex;
    //充值冲榜活动开始活动
    public DateTime ActivityRechargeStart
    {
        get { return m_ActivityRechargeStart; }
    }
    /// <summary>
    /// Arguments go in the order time, level, award index, and the assignment order inside makes no
    /// difference. The end time is not touched here, so SetActivityRechargeEnd must be called
    /// separately.
    /// </summary>
    public void SetActivityRechargeStart(DateTime Time, int Lvl, int AwardIndex)
    {
        m_ActivityRechargeStart = Time;
        m_ActivityRechargeAwardIndex = AwardIndex;
        m_ActivityRechargeWorldLvl = Lvl;
    }
    /// <summary>
    /// Returns the award index from the last SetActivityRechargeStart call, or 0 before any call.
    /// </summary>
    public int ActivityRechargeAwardIndex
    {
        get { return m_ActivityRechargeAwardIndex; }
    }
    //充值冲榜活动需要世界等级
    public int ActivityRechargeWorldLvl
    {
        // Fetched on every read, not cached, so the value follows the mission data at the moment
        // of the call.
        get
        {
            // Goes through the GameManager.gameManager singleton and its MissionManager, so those
            // must already exist when this getter runs.
            return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDID_ActivityRechargeWorldLevel);
        }
    }
    //充值冲榜活动结束时间
    public DateTime ActivityRechargeEnd
    {
        get { return m_ActivityRechargeEnd; }
    }
    public void SetActivityRechargeEnd(DateTime Time)
    {
        m_ActivityRechargeEnd = Time;
    }


    /// <summary>
    /// Consumption fireworks activity. It uses the same layout as the recharge activity: a start
    /// setter that also records level and award index, plus a separate end setter.
    /// </summary>
    private DateTime m_ActivityFireWorksStart;
    private DateTime m_ActivityFireWorksEnd;
    private int m_ActivityFireWorksWorldLvl;
    private int m_ActivityFireWorksAwardIndex;

    //消费烟火活动开始时间
    public DateTime ActivityFireWorksStart
    {
        get { return m_ActivityFireWorksStart; }
    }
    /// <summary>
    /// Argument order is time, level, award index, the same as SetActivityRechargeStart.
    /// </summary>
    public void SetActivityFireWorksStart(DateTime Time, int lvl, int AwardIndex)
    {
        m_ActivityFireWorksStart = Time;
        m_ActivityFireWorksWorldLvl = lvl;
        m_ActivityFireWorksAwardIndex = AwardIndex;
    }
    /// <summary>
    /// Read from mission entry EMDID_ActivityFireWorksWorldLevel on every access, so it needs
    /// GameManager to be ready.
    /// </summary>
    public int ActivityFireWorksWorldLvl
    {
        get
        {
            return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDID_ActivityFireWorksWorldLevel);
        }
    }

    private int m_DailyRechargeWorldLvl;

    //充值4380活动开始世界等级
    public int DailyRechargeWorldLvl
    {
        get
        {
            return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDID_DailyRechargeLvl);
        }
    }
    /// <summary>
    /// Daily recharge window; each end is set by its own method.
    /// </summary>
    private DateTime m_DailyRechargeStart;
    private DateTime m_DailyRechargeEnd;

    //4380活动开始活动
    public DateTime DailyRechargeStart
    {
        get { return m_DailyRechargeStart; }
    }
    public void SetDailyRechargeStart(DateTime Time)
    {
        m_DailyRechargeStart = Time;
    }

    //4380活动结束时间
    public DateTime DailyRechargeEnd
    {
        get { return m_DailyRechargeEnd; }
    }

    public void SetDailyRechargeEnd(DateTime Time)
    {
        m_DailyRechargeEnd = Time;
    }


    /// <summary>
    /// Holds the award index passed to SetActivityFireWorksStart; it is 0 until that call.
    /// </summary>
    public int ActivityFireWorksAwardIndex
    {
        get { return m_ActivityFireWorksAwardIndex; }
    }
    //消费烟火活动结束时间
    public DateTime ActivityFireWorksEnd
    {
        get { return m_ActivityFireWorksEnd; }
    }
    /// <summary>
    /// Sets only the end; the start and its level and award index come from
    /// SetActivityFireWorksStart.
    /// </summary>
    public void SetActivityFireWorksEnd(DateTime Time)
    {
        m_ActivityFireWorksEnd = Time;
    }


    /// <summary>
    /// The all-people activity, laid out like the recharge and fireworks activities.
    /// </summary>
    private DateTime m_ActivityAllPeopleStart;
    private DateTime m_ActivityAllPeopleEnd;
    private int m_ActivityAllPeopleWorldLvl;
    private int m_ActivityAllPeopleAwardIndex;
    //全民奋斗活动开始活动
    public DateTime ActivityAllPeopleStart
    {
        get { return m_ActivityAllPeopleStart; }
    }
    /// <summary>
    /// Takes the award index as "index" and stores it with the level and start time in a single
    /// call.
    /// </summary>
    public void SetActivityAllPeopleStart(DateTime Time, int lvl, int index)
    {
        m_ActivityAllPeopleStart = Time;
        m_ActivityAllPeopleAwardIndex = index;
        m_ActivityAllPeopleWorldLvl = lvl;
    }
    /// <summary>
    /// A live lookup of EMDID_ActivityAllPeopleWorldLevel through GameManager, evaluated on each
    /// read.
    /// </summary>
    public int ActivityAllPeopleWorldLvl
    {
        get
        {
            return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDID_ActivityAllPeopleWorldLevel);
        }
    }
    /// <summary>
    /// Returns the index from the last SetActivityAllPeopleStart call.
    /// </summary>
    public int ActivityAllPeopleAwardIndex
    {
        get { return m_ActivityAllPeopleAwardIndex; }
    }
    //全民奋斗活动结束活动
    public DateTime ActivityAllPeopleEnd
    {
        get { return m_ActivityAllPeopleEnd; }
    }
    public void SetActivityAllPeopleEnd(DateTime Time)
    {
        m_ActivityAllPeopleEnd = Time;
    }

    #region 节日欢乐活动[欢乐签到，欢乐商店，欢乐掉落，幻兽降临，欢乐特惠]
    //欢乐签到
    private DateTime m_FestivalSignInStart;
    private DateTime m_FestivalSignInEnd;
    //欢乐特惠
    private DateTime m_FestivalShopStart;
    private DateTime m_FestivalShopEnd;
    //欢乐掉落
    private DateTime m_FestivalDropStart;
    private DateTime m_FestivalDropEnd;
    //幻兽降临
    private DateTime m_FestivalMonsterStart;
    private DateTime m_FestivalMonsterEnd;

    /// <summary>
    /// 欢乐签到活动开始时间
    /// </summary>
    public DateTime FestivalSignInStart
    {
        get { return m_FestivalSignInStart; }
    }

    public void SetFestivalSignInStart(DateTime Time)
    {
        m_FestivalSignInStart = Time;
    }

    /// <summary>
    /// 欢乐特惠活动结束时间
    /// </summary>
    public DateTime FestivalShopEnd
    {
        get { return m_FestivalShopEnd; }
    }

    public void SetFestivalShopEnd(DateTime Time)
    {
        m_FestivalShopEnd = Time;
    }

    /// <summary>
    /// 欢乐特惠活动开始时间
    /// </summary>
    public DateTime FestivalShopStart
    {
        get { return m_FestivalShopStart; }
    }

    public void SetFestivalShopStart(DateTime Time)
    {
        m_FestivalShopStart = Time;
    }

    /// <summary>
    /// 欢乐掉落活动结束时间
    /// </summary>
    public DateTime FestivalDropEnd
    {
        get { return m_FestivalDropEnd; }
    }

    public void SetFestivalDropEnd(DateTime Time)
    {
        m_FestivalDropEnd = Time;
    }

    /// <summary>
    /// 欢乐掉落活动开始时间
    /// </summary>
    public DateTime FestivalDropStart
    {
        get { return m_FestivalDropStart; }
    }

    public void SetFestivalDropStart(DateTime Time)
    {
        m_FestivalDropStart = Time;
    }

    /// <summary>
    /// 幻兽降临活动结束时间
    /// </summary>
    public DateTime FestivalMonsterEnd
    {
        get { return m_FestivalMonsterEnd; }
    }

    public void SetFestivalMonsterEnd(DateTime Time)
    {
        m_FestivalMonsterEnd = Time;
    }


    /// <summary>
    /// 幻兽降临活动开始时间
    /// </summary>
    public DateTime FestivalMonsterStart
    {
        get { return m_FestivalMonsterStart; }
    }

    public void SetFestivalMonsterStart(DateTime Time)
    {
        m_FestivalMonsterStart = Time;
    }

    /// <summary>
    /// 欢乐签到活动结束时间
    /// </summary>
    public DateTime FestivalSignInEnd
    {
        get { return m_FestivalSignInEnd; }
    }

    public void SetFestivalSignInEnd(DateTime Time)
    {
        m_FestivalSignInEnd = Time;
    }

    #endregion

    #region 周年嘉年华-随机商店[fes_randomShop]

    //活动开始时间
    private DateTime m_FesRandomShopStartTime;
    private DateTime m_FesRandomShopEndTime;

    /// <summary>
    /// 活动开始时间
    /// </summary>
    public DateTime FesRandomShopStartTime
    {
        get { return m_FesRandomShopStartTime; }
    }

    //设置开始时间
    public void SetFesRandomShopStartTime(DateTime Time)
    {
        m_FesRandomShopStartTime = Time;
    }

    /// <summary>
    /// 活动结束时间
    /// </summary>
    public DateTime FesRandomShopEndTime
    {
        get { return m_FesRandomShopEndTime; }
    }

    //设置结束时间
    public void SetFesRandomShopEndTime(DateTime Time)
    {
        m_FesRandomShopEndTime = Time;
    }
    #endregion

    #region 周年嘉年华-狂欢聚宝盆

    //狂欢聚宝盆活动开始时间
    private DateTime m_FesCarnivalStartTime;

    /// <summary>
    /// 狂欢聚宝盆活动开始时间
    /// </summary>
    public DateTime FesCarnivalStartTime
    {
        get { return m_FesCarnivalStartTime; }
    }

    //设置狂欢聚宝盆活动开始时间
    public void SetFesCarnivalStartTime(DateTime Time)
    {
        m_FesCarnivalStartTime = Time;
    }

    //狂欢聚宝盆活动结束时间
    private DateTime m_FesCarnivalEndTime;

    /// <summary>
    /// 狂欢聚宝盆活动结束时间
    /// </summary>
    public DateTime FesCarnivalEndTime
    {
        get { return m_FesCarnivalEndTime; }
    }

    //设置狂欢聚宝盆活动结束时间
    public void SetFesCarnivalEndTime(DateTime Time)
    {
        m_FesCarnivalEndTime = Time;
    }



    #endregion

    /// <summary>
    /// The rank-leader activity, laid out like the recharge activity: the start setter records
    /// level and award index, and the end is separate.
    /// </summary>
    private DateTime m_ActivityRankStart;
    private DateTime m_ActivityRankEnd;
    private int m_ActivityRankWorldLvl;
    private int m_ActivityRankAwardIndex;
    //等级首领活动开始活动
    public DateTime ActivityRankStart
    {
        get { return m_ActivityRankStart; }
    }
    /// <summary>
    /// Arguments are time, level, index. The end time is left unchanged.
    /// </summary>
    public void SetActivityRankStart(DateTime Time, int lvl, int index)
    {
        m_ActivityRankStart = Time;
        m_ActivityRankAwardIndex = index;
        m_ActivityRankWorldLvl = lvl;
    }
    /// <summary>
    /// Returns 0 until SetActivityRankStart runs.
    /// </summary>
    public int ActivityRankAwardIndex
    {
        get { return m_ActivityRankAwardIndex; }
    }
    //限时抢购结束时间
    public DateTime XianShiQiangGouEndTime
    {
        get { return m_XianShiQiangGouEndTime; }
        set
        {
            this.m_XianShiQiangGouEndTime = value;
        }
    }
    //限时抢购开始时间
    public DateTime XianShiQiangGouOpenTime
    {
        get { return m_XianShiQiangGouOpenTime; }
        set
        {
            this.m_XianShiQiangGouOpenTime = value;
        }
    }
    //等级首领活动需要世界等级
    public int ActivityRankWorldLvl
    {
        // A live read of mission entry EMDID_ActivityRankWorldLevel, which needs GameManager to be
        // initialized.
        get
        {
            return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDID_ActivityRankWorldLevel);
        }
    }
    //等级首领活动结束时间
    public DateTime ActivityRankEnd
    {
        get { return m_ActivityRankEnd; }
    }
    /// <summary>
    /// Only the end is written here; ActivityRankStart keeps its earlier value.
    /// </summary>
    public void SetActivityRankEnd(DateTime Time)
    {
        m_ActivityRankEnd = Time;
    }

    //开服时间
    public DateTime ServerOpenDate
    {
        get { return m_ServerOpenDate; }
    }

    /// <summary>
    /// Backing field for TianXingBaoGeStartTime, a plain read and write pass-through.
    /// </summary>
    private DateTime m_TianXingBaoGeStartTime;

    /// <summary>
    /// 天降宝物活动开始时间
    /// </summary>
    public DateTime TianXingBaoGeStartTime
    {
        get { return m_TianXingBaoGeStartTime; }
        set
        {
            this.m_TianXingBaoGeStartTime = value;
        }
    }

    private DateTime m_TianXingBaoGeEndTime;

    /// <summary>
    /// 天降宝物活动结束时间
    /// </summary>
    public DateTime TianXingBaoGeEndTime
    {
        get { return m_TianXingBaoGeEndTime; }
        set
        {
            this.m_TianXingBaoGeEndTime = value;
        }
    }

    /// <summary>
    /// 单次充值开始时间
    /// </summary>
    public DateTime OneRechargeStartTime
    {
        get { return this.m_OneRechargeStartTime; }
        set
        {
            this.m_OneRechargeStartTime = value;
        }
    }

    /// <summary>
    /// 单次充值结束时间
    /// </summary>
    public DateTime OneRechargeEndTime
    {
        get { return this.m_OneRechargeEndTime; }
        set
        {
            this.m_OneRechargeEndTime = value;
        }
    }

    /// <summary>
    /// 单次消费开始时间
    /// </summary>
    public DateTime OneConsumeStartTime
    {
        get { return this.m_OneConsumeStartTime; }
        set
        {
            this.m_OneConsumeStartTime = value;
        }
    }

    /// <summary>
    /// 单次消费结束时间
    /// </summary>
    public DateTime OneConsumeEndTime
    {
        get { return this.m_OneConsumeEndTime; }
        set
        {
            this.m_OneConsumeEndTime = value;
        }
    }

    /// <summary>
    /// 累计充值开始时间
    /// </summary>
    public DateTime TotalRechargeStartTime
    {
        get { return this.m_TotalRechargeStartTime; }
        set
        {
            this.m_TotalRechargeStartTime = value;
        }
    }

    /// <summary>
    /// 累计充值结束时间
    /// </summary>
    public DateTime TotalRechargeEndTime
    {
        get { return this.m_TotalRechargeEndTime; }
        set
        {
            this.m_TotalRechargeEndTime = value;
        }
    }

    /// <summary>
    /// 累计消费开始时间
    /// </summary>
    public DateTime TotalConsumeStartTime
    {
        get { return this.m_TotalConsumeStartTime; }
        set
        {
            this.m_TotalConsumeStartTime = value;
        }
    }

    /// <summary>
    /// 累计消费结束时间
    /// </summary>
    public DateTime TotalConsumeEndTime
    {
        get { return this.m_TotalConsumeEndTime; }
        set
        {
            this.m_TotalConsumeEndTime = value;
        }
    }

    /// <summary>
    /// Backing fields for the single and total recharge and consume properties above, each written
    /// only through its property setter.
    /// </summary>
    private DateTime m_OneRechargeStartTime;
    private DateTime m_OneRechargeEndTime;

    private DateTime m_OneConsumeStartTime;
    private DateTime m_OneConsumeEndTime;

    private DateTime m_TotalRechargeStartTime;
    private DateTime m_TotalRechargeEndTime;

    private DateTime m_TotalConsumeStartTime;
    private DateTime m_TotalConsumeEndTime;


    /// <summary>
    /// Raw guild battle times as passed to SetGuildBattleTime. The public getters never return
    /// these directly; they pass each one through GetGuildBattleTime first.
    /// </summary>
    private int m_GuildBattleReadyTime;
    private int m_GuildBattleOneRoundTime;
    private int m_GuildBattleEndTwoRoundTime;
    private int m_GuildBattleNotBeginTime;

    /// <summary>
    /// Adjusted on every read with the default one-day shift, so the result can change once the
    /// server has been open three days.
    /// </summary>
    public int GuildBattleReadyTime
    {
        get { return GetGuildBattleTime(m_GuildBattleReadyTime);}
    }

    public int GuildBattleEndTwoRoundTime
    {
        get { return GetGuildBattleTime(m_GuildBattleEndTwoRoundTime);}
    }


    public int GuildBattleOneRoundTime
    {
        get { return GetGuildBattleTime(m_GuildBattleOneRoundTime);}
    }

    /// <summary>
    /// The only getter that uses a two-day shift instead of the default one day.
    /// </summary>
    public int GuildBattleNotBeginTime
    {
        get { return GetGuildBattleTime(m_GuildBattleNotBeginTime,2); }
    }

    /// <summary>
    /// For the first three days after the open date, rewrites nTime so that it carries the weekday
    /// that is nAddDay days after opening. After that it returns nTime unchanged. The lowest four
    /// decimal digits of nTime are always kept; only the part above them is replaced.
    /// </summary>
    private int GetGuildBattleTime(int nTime, int nAddDay = 1)
    {
        // Drops any time-of-day so the three-day window is counted from midnight of the open date.
        DateTime openDate = new DateTime(ServerOpenDate.Year, ServerOpenDate.Month, ServerOpenDate.Day);
        // Maps Sunday to 7 and every other day to its DayOfWeek value, giving Monday=1 through
        // Sunday=7.
        int week = (openDate.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)openDate.DayOfWeek);
        // Marks the end of the adjustment window: open-date midnight plus three days.
        openDate = openDate.AddDays(3);
        // Compares against the local DateTime.Now. If the open date was never set it is
        // DateTime.MinValue, this test fails, and the raw nTime is returned.
        if (openDate > DateTime.Now)
        {
            // Wraps past Sunday once. Saturday (6) plus 2 gives 1, and Sunday (7) plus 1 gives 1.
            // A single subtraction is enough for the shown callers, which pass only 1 or 2.
            int temweek = week + nAddDay > 7 ? week + nAddDay - 7 : week + nAddDay;
            // Example: open on Friday (5) with nAddDay 1 gives temweek 6. With nTime 32000, nTime
            // % 10000 is 2000, so the result is 60000 + 2000 = 62000.
            int retTime = temweek * 10000 + nTime % 10000;

            return retTime;
        }
        else
        {
            // From the fourth day after opening onward, the stored time passes through unchanged.
            return nTime;
        }
    }

    /// <summary>
    /// Both fields are written only by SetPetExpCriticalTime and derive from the open date.
    /// </summary>
    private DateTime m_PetExpCriticalStartTime;     // 宠物暴击经验时间
    private DateTime m_PetExpCriticalEndTime;

    /// <summary>
    /// Get-only; the value comes from SetPetExpCriticalTime.
    /// </summary>
    public DateTime PetExpCriticalStartTime
    {
        get { return m_PetExpCriticalStartTime; }
    }

    public DateTime PetExpCriticalEndTime
    {
        get { return m_PetExpCriticalEndTime; }
    }

    //云购活动开始时间
    private DateTime m_YunGouStartTime;
    /// <summary>
    /// Plain property over m_YunGouStartTime; YunGouType above holds this activity's rank type.
    /// </summary>
    public DateTime YunGouStartTime
    {
        get { return m_YunGouStartTime; }
        set
        {
            this.m_YunGouStartTime = value;
        }
    }

    //云购活动结束时间
    private DateTime m_YunGouEndTime;
    public DateTime YunGouEndTime
    {
        get { return m_YunGouEndTime; }
        set
        {
            this.m_YunGouEndTime = value;
        }
    }
    //限时抢购结束时间
    private DateTime m_XianShiQiangGouEndTime;
    //限时抢购开启时间
    private DateTime m_XianShiQiangGouOpenTime;
    /// <summary>
    /// Stored as an int, not a bool, and set only through SetCDKState.
    /// </summary>
    private int m_IsCanShowCDK;
    /// <summary>
    /// Returns whatever SetCDKState last stored, or 0 before any call.
    /// </summary>
    public int ISCanShowCDk
    {
        get
        {
            return m_IsCanShowCDK;
        }
    }

    /// <summary>
    /// Any int is accepted and stored unchanged.
    /// </summary>
    public void SetCDKState(int index)
    {
        m_IsCanShowCDK = index;
    }

    private int m_LuckyRollABId;
    /** 幸运转盘活动标记 */
    public int LuckyRollABId;
    /** 幸运转盘刷新类型 */
    public int LuckyRollRefreshType = 1;
    /** 幸运转盘开始时间 */
    private DateTime m_LuckyRollStartTime;
    /** 幸运转盘结束时间 */
    private DateTime m_LuckyRollEndTime;
    /// <summary>
    /// Plain property over m_LuckyRollEndTime; the refresh type lives in LuckyRollRefreshType.
    /// </summary>
    public DateTime LuckyRollEndTime
    {
        get
        {
            return m_LuckyRollEndTime;
        }
        set
        {
            this.m_LuckyRollEndTime = value;
        }
    }
    public DateTime LuckyRollStartTime
    {
        get
        {
            return m_LuckyRollStartTime;
        }
        set
        {
            this.m_LuckyRollStartTime = value;
        }
    }
    /** 欢乐鸡活动开始时间 */
    private DateTime m_ChickenLittleStartTime;
    /** 欢乐鸡活动结束时间 */
    private DateTime m_ChickenLittleEndTime;

    /** 欢乐鸡活动标签 */
    public int ChickenLittleId = 64;


    /// <summary>
    /// Pass-through properties for the activity whose tag is ChickenLittleId.
    /// </summary>
    public DateTime ChickenLittleEndTime
    {
        get
        {
            return m_ChickenLittleEndTime;
        }
        set
        {
            this.m_ChickenLittleEndTime = value;
        }
    }

    public DateTime ChickenLittleStartTime
    {
        get
        {
            return m_ChickenLittleStartTime;
        }
        set
        {
            this.m_ChickenLittleStartTime = value;
        }
    }

    /** 完美情人活动标记 */
    public DateTime MarryPerfectLoverStart
    {
        get
        {
            return m_MarryPerfectLoverStart;
        }
        set
        {
            this.m_MarryPerfectLoverStart = value;
        }
    }

    /// <summary>
    /// Stored independently of MarryPerfectLoverStart.
    /// </summary>
    public DateTime MarryPerfectLoverEnd
    {
        get
        {
            return m_MarryPerfectLoverEnd;
        }
        set
        {
            this.m_MarryPerfectLoverEnd = value;
        }
    }

    /// <summary>
    /// An int activity type with no validation.
    /// </summary>
    public int MarryPerfectActivityType
    {
        get
        {
            return m_MarryPerfectActivityType;
        }
        set
        {
            this.m_MarryPerfectActivityType = value;
        }
    }

    /// <summary>
    /// Backing fields for the three MarryPerfect properties above.
    /// </summary>
    private DateTime m_MarryPerfectLoverStart;
    private DateTime m_MarryPerfectLoverEnd;
    private int m_MarryPerfectActivityType;

    /** 合服限时抢购活动时间 */
    public DateTime MergeXianShiQiangGouStartTime { get; set; }
    /// <summary>
    /// Auto-property pairing with MergeXianShiQiangGouStartTime.
    /// </summary>
    public DateTime MergeXianShiQiangGouEndTime { get; set; }
    //合服限时抢购活动基础编号
    public int MergeXianShiQiangGouActBaseId { get; set; }

    /** 合服投资计划活动时间 */
    public DateTime MergeTouZiStartTime { get; set; }
    /// <summary>
    /// End of the merge investment-plan window; the id and base id are separate auto-properties.
    /// </summary>
    public DateTime MergeTouZiEndTime { get; set; }
    //合服投资计划活动编号
    public int MergeTouZiActId { get; set; }
    //合服投投资计划活动基础编号
    public int MergeTouZiActBaseId { get; set; }

    /** 合服累计充值活动时间 */
    public DateTime MergeTotalRechargeStartTime { get; set; }
    /// <summary>
    /// End of the merge total-recharge window.
    /// </summary>
    public DateTime MergeTotalRechargeEndTime { get; set; }
    //合服累计充值活动编号
    public int MergeTotalRechargeActId { get; set; }
    //合服累计充值活动基础编号
    public int MergeTotalRechargeActBaseId { get; set; }

    /** 米卷道具特价Id 集合 */
    public List<SMDActivityTrigger> DirectBuyActivitys;

    /** 勇者集结-- 商城活动合服活动 */
    public List<SMDActivityTrigger> MergeConsumeActivitys;

    /** 赎魂术刷新规则 */
    public int BaiWanJiJieRefreshType = 4;
    /** 至尊团购刷新规则 */
    public int BaiWanJiJieRefreshType2 = 5;

    /** 米卷商店活动时间 */
    public DateTime MiJuanShopStartTime { get; set; }
    /// <summary>
    /// MiJuanShop end time. The trigger lists above it have no initializer, so they stay null until
    /// assigned and readers must allow for null.
    /// </summary>
    public DateTime MiJuanShopEndTime { get; set; }
    //米卷商店活动基础编号
    public int MiJuanShopActivityBaseId { get; set; }

    /** 米宝商店活动时间 */
    public DateTime MiBaoShopStartTime { get; set; }
    /// <summary>
    /// MiBaoShop end time, stored as given.
    /// </summary>
    public DateTime MiBaoShopEndTime { get; set; }
    //米宝商店活动基础编号
    public int MiBaoShopActivityBaseId { get; set; }

    /** 欢乐兑换活动时间 */
    public DateTime XinWuExchangeStartTime { get; set; }
    /// <summary>
    /// XinWuExchange end time, stored as given.
    /// </summary>
    public DateTime XinWuExchangeEndTime { get; set; }
    //欢乐兑换活动基础编号
    public int XinWuExchangeActivityBaseId { get; set; }

    /** 年货储备活动时间 */
    public DateTime BlackCardTicketStartTime { get; set; }
    /// <summary>
    /// An end time with no matching id field in this class.
    /// </summary>
    public DateTime BlackCardTicketEndTime { get; set; }

    /** 八折购活动时间 */
    public DateTime BlackCardBonusStartTime { get; set; }
    /// <summary>
    /// End of the discount window, stored as given.
    /// </summary>
    public DateTime BlackCardBonusEndTime { get; set; }

    /** 祈祷活动 */
    public DateTime ActivityPrayStartTime { get; set; }
    /// <summary>
    /// The prayer activity keeps its world level as a stored value here, unlike the recharge-style
    /// getters that read mission data.
    /// </summary>
    public DateTime ActivityPrayEndTime { get; set; }
    public int ActivityPrayActivityId { get; set; }
    public int ActivityPrayBaseId { get; set; }
    public int ActivityPrayWorldLevel { get; set; }

    /// <summary>
    /// The refresh type for the QiYuanBaoGe window declared near the top of the class.
    /// </summary>
    public int QiYuanBaoGeFreshType { get; set; }

    /** 砸蛋活动 */
    public DateTime ActivityEggStartTime { get; set; }
    /// <summary>
    /// The egg activity carries an extra free-form ActivityEggParam alongside its ids and world
    /// level.
    /// </summary>
    public DateTime ActivityEggEndTime { get; set; }
    public int ActivityEggActivityId { get; set; }
    public int ActivityEggBaseId { get; set; }
    public int ActivityEggWorldLevel { get; set; }
    public int ActivityEggParam { get; set; }

    /** 苹果活动 */
    public DateTime ActivityAppleStartTime { get; set; }
    /// <summary>
    /// The apple activity uses the same shape as the egg activity, with its own parameter.
    /// </summary>
    public DateTime ActivityAppleEndTime { get; set; }
    public int ActivityAppleActivityId { get; set; }
    public int ActivityAppleBaseId { get; set; }
    public int ActivityAppleWorldLevel { get; set; }
    public int ActivityAppleParam { get; set; }

    /** 赎魂术活动时间 */
    public DateTime BaiWanJiJieStartTime { get; set; }
    /// <summary>
    /// The two BaiWanJiJie windows match the two refresh types BaiWanJiJieRefreshType (4) and
    /// BaiWanJiJieRefreshType2 (5) declared above.
    /// </summary>
    public DateTime BaiWanJiJieEndTime { get; set; }
    /** 至尊团购活动时间 */
    public DateTime BaiWanJiJieStartTime2 { get; set; }
    /// <summary>
    /// The second window is independent of the first.
    /// </summary>
    public DateTime BaiWanJiJieEndTime2 { get; set; }

    /// <summary>
    /// The DZGDraw window, base id and index, all auto-properties. DirectPurchaseActivities below
    /// is another list with no initializer.
    /// </summary>
    public DateTime DZGDrawStartTime { get; set; }
    public DateTime DZGDrawEndTime { get; set; }
    public int DZGDrawActivityBaseId { get; set; }
    public int DZGDrawActivityIndex { get; set; }

    /** 月卡商店活动时间 */
    public List<SMDActivityTrigger> DirectPurchaseActivities;

    /** 礼聘七国 */
    public DateTime StarCraftStartTime
    {
        get
        {
            return m_StarCraftStartTime;
        }
        set
        {
            this.m_StarCraftStartTime = value;
        }
    }

    /// <summary>
    /// Plain property over m_StarCraftEndTime.
    /// </summary>
    public DateTime StarCraftEndTime
    {
        get
        {
            return m_StarCraftEndTime;
        }
        set
        {
            this.m_StarCraftEndTime = value;
        }
    }

    /// <summary>
    /// Starts at 69 and is writable.
    /// </summary>
    public int StarCraftActivityId = 69;
    /// <summary>
    /// Copied from the enum at construction and writable afterwards.
    /// </summary>
    public int StarCraftBaseId = (int)EActRankBaseId.ERABId_StarCraft;
    /// <summary>
    /// No initializer, so 0 until assigned.
    /// </summary>
    public int StarCraftGroup;

    /// <summary>
    /// Backing fields for the StarCraft properties above.
    /// </summary>
    private DateTime m_StarCraftStartTime;
    private DateTime m_StarCraftEndTime;

    /// <summary>
    /// Backing fields for the ZhuTianBaoLun properties that follow.
    /// </summary>
    private DateTime m_ZhuTianBaoLunStartTime;
    private DateTime m_ZhuTianBaoLunEndTime;

    /// <summary>
    /// Plain pass-through with no validation.
    /// </summary>
    public DateTime ZhuTianBaoLunStartTime
    {
        get
        {
            return m_ZhuTianBaoLunStartTime;
        }
        set
        {
            this.m_ZhuTianBaoLunStartTime = value;
        }
    }

    public DateTime ZhuTianBaoLunEndTime
    {
        get
        {
            return m_ZhuTianBaoLunEndTime;
        }
        set
        {
            this.m_ZhuTianBaoLunEndTime = value;
        }
    }

    /// <summary>
    /// Wraps m_IsShenYuOpen, which starts false. IsXianYuOpen near the top is a public field
    /// instead of a property.
    /// </summary>
    public bool IsShenYuOpen
    {
        get
        {
            return m_IsShenYuOpen;
        }
        set
        {
            m_IsShenYuOpen = value;
        }
    }

    /// <summary>
    /// Backing field for IsShenYuOpen.
    /// </summary>
    private bool m_IsShenYuOpen;

    /** 天降宝物 */
    public DateTime TreasureHuntStartTime
    {
        get
        {
            return m_TreasureHuntStartTime;
        }
        set
        {
            this.m_TreasureHuntStartTime = value;
        }
    }

    /// <summary>
    /// Independent of ActivityTreasureHuntEnd and CardTreasureHuntEndTime; each has its own
    /// storage.
    /// </summary>
    public DateTime TreasureHuntEndTime
    {
        get
        {
            return m_TreasureHuntEndTime;
        }
        set
        {
            this.m_TreasureHuntEndTime = value;
        }
    }

    /// <summary>
    /// Backing fields for TreasureHuntStartTime and TreasureHuntEndTime.
    /// </summary>
    private DateTime m_TreasureHuntStartTime;
    private DateTime m_TreasureHuntEndTime;

    /// <summary>
    /// 天降宝库活动开始时间
    /// </summary>
    public DateTime TreasurePlaceStartTime;

    /// <summary>
    /// 天降宝库 活动结束时间
    /// </summary>
    public DateTime TreasurePlaceEndTime;

    /// <summary>
    /// 天降宝库 返回奖励数目浮动幅度
    /// </summary>
    public int TreasurePlaceNumOfIndex;
    

    /// <summary>
    /// 天降宝库 激活活动世界等级
    /// </summary>
    public int TreasurePlaceWorldLvl;

    /// <summary>
    /// 星愿祈福 基础编号
    /// </summary>
    public int StarWishId = (int)EActRankBaseId.ERABId_StarWish;

    /// <summary>
    /// 星愿祈福 开始时间
    /// </summary>
    public DateTime StarWishStartTime
    {
        get { return m_StarWishStartTime; }
        set { m_StarWishStartTime = value; }
    }

    /// <summary>
    /// 星愿祈福 结束时间
    /// </summary>
    public DateTime StarWishEndTime
    {
        get { return m_StarWishEndTime; }
        set { m_StarWishEndTime = value; }
    }

    /// <summary>
    /// 星愿祈福 激活活动世界等级
    /// </summary>
    public int StarWishWorldLevel = 2;

    /// <summary>
    /// 星愿祈福 星愿组编号
    /// </summary>
    public int StarWishGroup = 16;

    /// <summary>
    /// Backing fields for the StarWish properties. Its world level (2) and group (16) are plain
    /// public fields.
    /// </summary>
    private DateTime m_StarWishStartTime;
    private DateTime m_StarWishEndTime;


    /// <summary>
    /// 天降宝物活动编号
    /// </summary>
    public int ActivityIdDrop = (int)EActRankBaseId.ERABId_TianXingBaoGe;

    /// <summary>
    /// 签到活动编号
    /// </summary>
    public int ActivityIdSign = 6;

    /// <summary>
    /// 消费累积 基础编号
    /// </summary>
    public int ActivityIdRecharge = (int)EActRankBaseId.ERABId_TotalRecharge;

    /// <summary>
    /// 伤害排行活动 基础编号
    /// </summary>
    public int ActivityIdBoss = (int)EActRankBaseId.ERABId_DengXianShouLing;

    /// <summary>
    /// 兑换活动 基础编号
    /// </summary>
    public int ActivityIdExchange = (int)EActRankBaseId.ERABId_XianShiDaiTi;

    /// <summary>
    /// 经验翻倍活动 基础编号
    /// </summary>
    public int ActivityIdExpAdd = (int)EActRankBaseId.ERABId_ExpADD;

    /// <summary>
    /// 经验翻倍2活动 基础编号
    /// </summary>
    public int ActivityIdExpAdd2 = 9;

    /** 贵族免费领活动基础编号 **/
    public int GreetingCardId = (int)EActRankBaseId.ERABId_SendGreetingCard;

    /// <summary>
    /// Backing fields for GreetingCardStartTime and GreetingCardEndTime.
    /// </summary>
    private DateTime m_GreetingCardStartTime;
    private DateTime m_GreetingCardEndTime;

    public DateTime GreetingCardEndTime
    {
        get { return m_GreetingCardEndTime; }
        set { m_GreetingCardEndTime = value; }
    }

    public DateTime GreetingCardStartTime
    {
        get { return m_GreetingCardStartTime; }
        set { m_GreetingCardStartTime = value; }
    }

    #region 封印功能相关

    /// <summary>
    /// Private seal fields that sit alongside the public SealStart, SealEnd and SealEndlong. They
    /// are distinct storage, so writing the public fields does not change these.
    /// </summary>
    private DateTime m_SealStart;
    private DateTime m_SealEnd;
    private long m_SealEndlong;

    /// <summary>
    /// Public fields written and read directly.
    /// </summary>
    public DateTime SealStart;
    public DateTime SealEnd;
    /// <summary>
    /// Kept next to SealEnd, but nothing in this class converts between them, so a writer must keep
    /// both consistent.
    /// </summary>
    public long SealEndlong;

    #endregion

    /// <summary>
    /// A plain long property over m_LevelSealOneHalfRate; no scaling is applied here.
    /// </summary>
    private long m_LevelSealOneHalfRate;
    public long LevelSealOneHalfRate
    {
        get { return m_LevelSealOneHalfRate; }
        set { m_LevelSealOneHalfRate = value; }
    }

    /// <summary>
    /// Same pattern as LevelSealOneHalfRate.
    /// </summary>
    private long m_LevelSealDoubleRate;
    public long LevelSealDoubleRate
    {
        get { return m_LevelSealDoubleRate; }
        set { m_LevelSealDoubleRate = value; }
    }

    /// <summary>
    ///  龙之宝藏 活动开始时间
    /// </summary>
    public List<SMDActivityTrigger> NewRechargeActivities;

    /// <summary>
    /// Single trigger objects with no initializer, so each is null until assigned.
    /// </summary>
    public SMDActivityTrigger JuBaoPen;
    public SMDActivityTrigger JuBaoFuDaiLottery;
    public SMDActivityTrigger ChongJiActivity;

    /// <summary>
    ///  剧情爆炸 开始时间
    /// </summary>
    public DateTime JianBaoGeStartTime
    {
        get { return m_JianBaoGeStartTime; }
        set
        {
            this.m_JianBaoGeStartTime = value;
        }
    }

    /// <summary>
    ///  剧情爆炸 结束时间
    /// </summary>
    private DateTime m_JianBaoGeStartTime;
    /// <summary>
    /// Its backing field m_JianBaoGeEndTime is declared just below; the property only passes the
    /// value through.
    /// </summary>
    public DateTime JianBaoGeEndTime
    {
        get { return m_JianBaoGeEndTime; }
        set
        {
            this.m_JianBaoGeEndTime = value;
        }
    }
    /// <summary>
    /// Backing field for JianBaoGeEndTime.
    /// </summary>
    private DateTime m_JianBaoGeEndTime;

    /// <summary>
    ///  剧情爆炸基础编号
    /// </summary>
    public int JianActivityBaseId
    {
        get { return m_JianActivityBaseId; }
        set { m_JianActivityBaseId = value; }
    }
    private int m_JianActivityBaseId;

    /// <summary>
    ///  剧情百炼开始时间
    /// </summary>
    private DateTime m_NiuDanJiStartTime;
    public DateTime NiuDanJiStartTime
    {
        get { return m_NiuDanJiStartTime; }
        set
        {
            this.m_NiuDanJiStartTime = value;
        }
    }
    /// <summary>
    ///  剧情百炼结束时间
    /// </summary>
    private DateTime m_NiuDanJiEndTime;
    /// <summary>
    /// Plain property over m_NiuDanJiEndTime.
    /// </summary>
    public DateTime NiuDanJiEndTime
    {
        get { return m_NiuDanJiEndTime; }
        set
        {
            this.m_NiuDanJiEndTime = value;
        }
    }
    /// <summary>
    /// 剧情百炼基础编号
    /// </summary>
    private int m_NiuDanJiActivityBaseId;
    /// <summary>
    /// Wraps m_NiuDanJiActivityBaseId, which is 0 until set.
    /// </summary>
    public int NiuDanJiActivityBaseId
    {
        get { return m_NiuDanJiActivityBaseId; }
        set { m_NiuDanJiActivityBaseId = value; }
    }
    #region 活动

    /// <summary>
    /// Builds a new DateTime at midnight of the given day. Call it before SetPetExpCriticalTime,
    /// SetLingYuanGouData and SetLevelRewardData, because those copy a value derived from the open
    /// date at the time of the call. Changing the open date later does not move them.
    /// </summary>
    public void SetServerOpenDate(int nYear,int nMonth,int nDay)
    {
        // The DateTime constructor throws ArgumentOutOfRangeException for an invalid year, month
        // or day.
        m_ServerOpenDate=new DateTime(nYear, nMonth, nDay);
    }

    /// <summary>
    /// Maps begin to ready, startone to one-round, endtwo to end-two-round and notbegin to
    /// not-begin. The values are stored raw, and the open-date shift happens later on each getter
    /// read.
    /// </summary>
    public void SetGuildBattleTime(int begin, int startone, int endtwo, int  notbegin)
    {
        m_GuildBattleReadyTime = begin;
        m_GuildBattleOneRoundTime = startone;
        m_GuildBattleEndTwoRoundTime = endtwo;
        m_GuildBattleNotBeginTime = notbegin;
    }

    /// <summary>
    /// Example: open date D with nAddDays 2 and nDuration 3 gives a start of D+2 at midnight and an
    /// end of D+5 at midnight. AddDays accepts negatives, so a negative nDuration puts the end
    /// before the start.
    /// </summary>
    public void SetPetExpCriticalTime(int nAddDays, int nDuration)
    {
        // Uses the stored open date, which is DateTime.MinValue until SetServerOpenDate has run.
        m_PetExpCriticalStartTime = m_ServerOpenDate.AddDays(nAddDays);
        // The end is measured from the computed start, not from the open date.
        m_PetExpCriticalEndTime = m_PetExpCriticalStartTime.AddDays(nDuration);
    }


    /// <summary>
    /// Chooses the mirror count for the current scene from how many days the server has been open.
    /// It returns 0 when the scene has no table row or the open-day count matches no threshold.
    /// </summary>
    public int GetCurSceneMirrorCount()
    {
        int result = 0;
        // Looks up the row by the current scene's class id through DataInstance<Tab_SceneMirror>.
        Tab_SceneMirror mTable = DataInstance<Tab_SceneMirror>.Instance.GetDataById(GameManager.Instance.PlayerDataPool.CurSceneClassId);
        // A scene without a table row gets 0 mirrors.
        if (null == mTable)
        {
            return result;
        }
        // TimeSpan.Days counts whole days only, so 2 days and 23 hours gives 2. The result depends
        // on local time, not midnight boundaries.
        int nOpenDays = (int)(System.DateTime.Now - ServerOpenDate).Days;
        // The first entry in list order whose threshold is above nOpenDays wins. With DayGapList
        // [3,7] and MirrorCountList [1,2], 5 days gives 2 and 10 days gives 0. MirrorCountList
        // must be at least as long as DayGapList.
        for (int i = 0; i < mTable.DayGapList.Count; i++ )
        {
            // A strict comparison, so on exactly day 3 the threshold 3 does not match and the next
            // entry is tried.
            if (nOpenDays < mTable.DayGapList[i])
            {
                result = mTable.MirrorCountList[i];
                break;
                }
            }
        // Still 0 when every threshold was at or below the open-day count.
        return result;
    }

    /// <summary>
    /// The World Cup times are get-only; the Set... methods below fill them.
    /// </summary>
    public DateTime WorldCupBeginTime
    {
        get { return m_WorldCupBeginTime; }
    }
    public DateTime WorldCupEndTime
    {
        get { return m_WorldCupEndTime; }
    }
    public DateTime WorldCupPointShopEndTime
    {
        get { return m_WorldCupPointShopEndTime; }
    }
    public DateTime WorldCupNotActiveTime
    {
        get { return m_WorldCupNotActiveTime; }
    }
    /// <summary>
    /// A raw long, not converted to DateTime like the other World Cup times.
    /// </summary>
    public long WorldCupRankRewardTime
    {
        get { return m_WorldCupRankRewardTime; }
    }
    /// <summary>
    /// Each of these setters converts its long with TimeCheckHelp.SetTimeLongToDateTime before
    /// storing it.
    /// </summary>
    public void SetWorldCupBeginTime(long lTime)
    {
        // The stored result is whatever TimeCheckHelp returns for lTime.
        m_WorldCupBeginTime = TimeCheckHelp.SetTimeLongToDateTime(lTime);
    }
    public void SetWorldCupEndTime(long lTime)
    {
        m_WorldCupEndTime = TimeCheckHelp.SetTimeLongToDateTime(lTime);
    }
    public void SetWorldCupPointShopEndTime(long lTime)
    {
        m_WorldCupPointShopEndTime = TimeCheckHelp.SetTimeLongToDateTime(lTime);
    }
    public void SetWorldCupNotActiveTime(long lTime)
    {
        m_WorldCupNotActiveTime = TimeCheckHelp.SetTimeLongToDateTime(lTime);
    }
    /// <summary>
    /// Stores the long unchanged, so readers get it back in whatever unit the caller used.
    /// </summary>
    public void SetWorldCupRankRewardTime(long lTime)
    {
        m_WorldCupRankRewardTime = lTime;
    }

    /// <summary>
    /// Backing fields for the World Cup getters above.
    /// </summary>
    private DateTime m_WorldCupBeginTime;
    private DateTime m_WorldCupEndTime;
    private DateTime m_WorldCupPointShopEndTime;
    private DateTime m_WorldCupNotActiveTime;
    private long m_WorldCupRankRewardTime;
    #endregion

    #region 临时

    /// <summary>
    /// Both fields are written only by SetLingYuanGouData and derive from the open date.
    /// </summary>
    private DateTime m_LingYuanGouStart;
    private DateTime m_LingYuanGouEnd;

    public DateTime LingYuanGouStart
    {
        get { return m_LingYuanGouStart; }
    }

    public DateTime LingYuanGouEnd
    {
        get { return m_LingYuanGouEnd; }
    }

    /// <summary>
    /// Same arithmetic as SetPetExpCriticalTime: the start is the open date plus nAddDays, and the
    /// end is that start plus nDuration.
    /// </summary>
    public void SetLingYuanGouData(int nAddDays, int nDuration)
    {
        // Relies on SetServerOpenDate having been called first.
        m_LingYuanGouStart = m_ServerOpenDate.AddDays(nAddDays);
        m_LingYuanGouEnd = m_LingYuanGouStart.AddDays(nDuration); ;
    }

    /// <summary>
    /// Both fields are written only by SetLevelRewardData.
    /// </summary>
    private DateTime m_LevelRewardStart;
    private DateTime m_LevelRewardEnd;

    public DateTime LevelRewardStart
    {
        get { return m_LevelRewardStart; }
    }

    public DateTime LevelRewardEnd
    {
        get { return m_LevelRewardEnd; }
    }

    /// <summary>
    /// Unlike the other open-date helpers, only the start carries a five-hour offset. Example:
    /// nAddDays 1 and nDuration 2 give a start of D+1 at 05:00 and an end of D+3 at 00:00, a window
    /// five hours shorter than nDuration days.
    /// </summary>
    public void SetLevelRewardData(int nAddDays, int nDuration)
    {
        // Adds the days first, then five hours past that midnight.
        m_LevelRewardStart = m_ServerOpenDate.AddDays(nAddDays).AddHours(5);
        // Computed from the open date, not from the start, so it has no five-hour offset. With
        // nDuration 0 the end falls five hours before the start.
        m_LevelRewardEnd = m_ServerOpenDate.AddDays(nAddDays + nDuration);
    }
    #endregion
}
