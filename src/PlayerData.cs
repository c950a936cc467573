/*
 * Keeps the local player's client-side state in one object: currencies, bags, skills, scene and
 * copy-scene values, red-point flags and dozens of feature data holders, almost all exposed as
 * get/set properties over private or public fields. The constructor runs CleanUp, which builds
 * fresh sub-objects and collections and resets most scalars, so a reset replaces instances rather
 * than emptying them. Fill and Update methods take GC_ message objects; several copy only the
 * fields a message marks as specified. Some setters copy into a kept list or fire a CEventManager
 * event. The nested MONEY class stores 85 balances indexed by MONEYTYPE.
 */
using System;
using System.Collections.Generic;
using Common;
using Shark;
using Games.Chat;
using UnityEngine;
using Games.Fellow;
using Games.Item;
using Games.ImpactModle;
using Games.LogicObj;
using Games.GlobeDefine;
using Games.Mission;
using Games.Pet;

public class PlayerData
{
	/// <summary>
	/// QQGameData has no setter. CleanUp assigns a new QQGameData as its very last step, so any
	/// reference taken before a reset keeps pointing at the old object rather than the one this
	/// property now returns.
	/// </summary>
	public QQGameData QQGameData{get{return m_QQDaTingData;}}

    public int CloseMainUIOnDebugGMModelId { get { return m_CloseMainUIOnDebugGMModelId; } set { m_CloseMainUIOnDebugGMModelId = value; } }

    public int YueKaInvertRMBId { get { return m_YueKaInvertRMBId; } set { m_YueKaInvertRMBId = value; } }
    public int BossInvertRMBId { get { return m_BossInvertRMBId; } set { m_BossInvertRMBId = value; } }
    /// <summary>
    /// CleanUp sets OfflineCompetionData to null, the current rank to -1, and gives the record
    /// list, rank list and user data fresh empty objects. FillOfflineCompetionData is what rebuilds
    /// the opponent data afterwards, so readers of this property must expect null until that has
    /// run.
    /// </summary>
    public OfflineCompetionData OfflineCompetionData { get { return m_OfflineCompetionData; } set { m_OfflineCompetionData = value; } }
    public int OfflineCompetionCurRank { get { return m_OfflineCompetionCurRank; } set { m_OfflineCompetionCurRank = value; } }
    public List<SMDArenaRecord> OfflineCompetionRecordList { get { return m_OfflineCompetionRecordList; } set { m_OfflineCompetionRecordList = value; } }
    public List<SMDArenaRankUnit> OfflineCompetionRankList { get { return m_OfflineCompetionRankList; } set { m_OfflineCompetionRankList = value; } }
    public SMDArenaUserData OfflineCompetionUserData { get { return m_OfflineCompetionUserData; } set { m_OfflineCompetionUserData = value; } }
    public long PlayerCreateTime { get { return m_playerCreateTime; } set { m_playerCreateTime = value;} }

    public MaiDianStarSoulData MaiDianStarSoulPanelData { get { return m_MaiDianStarSoulPanelData; } set { m_MaiDianStarSoulPanelData = value; } }

    public SMDOldGodItemUnit TipOldGodItem { get { return m_TipOldGodItem; } set { m_TipOldGodItem = value; } }

    public SMDOldGodDiamondUnit TipOldGodDiamondItem { get { return m_TipOldGodDiamondItem; } set { m_TipOldGodDiamondItem = value; } }

    /// <summary>
    /// Getter-only from outside. CleanUp builds a new GuShenData and then calls GuShenData.CleanUp
    /// through this property, so it only returns a usable object after the constructor has run. The
    /// same replace-on-reset rule holds for the other getter-only holders such as YuanShenData,
    /// XingHunData and ChangeJobData: a cached reference survives a reset as the old instance.
    /// </summary>
    public GuShenData GuShenData { get { return m_GuShenData; } }
    public GuShenItemCtrl GuShenItemCtrl { get { return m_GuShenItemCtrl; } set { m_GuShenItemCtrl = value; } }
    public GuShenDiamondItemCtrl GuShenDiamondItemCtrl { get { return m_GuShenDiamondItemCtrl; } set { m_GuShenDiamondItemCtrl = value; } }

    public SMDChangeJobEightUserData ChangeJobEightUserData{ get { return m_ChangeJobEightUserData; } set { m_ChangeJobEightUserData = value; }} 

    public bool IsChatRoomShot { get { return m_isChatRoomShot; } set { m_isChatRoomShot = value; } }

    public bool IsClosingAllUIByGM { get { return m_isClosingAllUIByGM; } set { m_isClosingAllUIByGM = value; } }

    public bool IsQuitFromXingYuCopyScene { get { return m_IsQuitFromXingYuCopyScene; } set { m_IsQuitFromXingYuCopyScene = value; } }

    /// <summary>
    /// The XingYu copy-scene item lists and flip-card lists are swapped wholesale by these setters,
    /// with no copying, so the caller's list becomes the stored one. CleanUp resets them to new
    /// empty lists, the asked reward id to -1 and the total damage to 0.
    /// </summary>
    public List<int> XingYuCopySceneItemNumList { get { return m_XingYuCopySceneItemNumList; } set { m_XingYuCopySceneItemNumList = value; } }
    public List<int> XingYuCopySceneItemIDList { get { return m_XingYuCopySceneItemIDList; } set { m_XingYuCopySceneItemIDList = value; } }
    public int XingYuAskRewardID { get { return m_XingYuAskRewardID; } set { m_XingYuAskRewardID = value; } }
    public List<int> XingYuFanPaiItemNumList { get { return m_XingYuFanPaiItemNumList; } set { m_XingYuFanPaiItemNumList = value; } }
    public List<int> XingYuFanPaiItemIDList { get { return m_XingYuFanPaiItemIDList; } set { m_XingYuFanPaiItemIDList = value; } }
    public long XingYuCopySceneTotalDamage { get { return m_XingYuCopySceneTotalDamage; } set { m_XingYuCopySceneTotalDamage = value; } }

    public List<int> BaiWanGetItemList { get { return m_BaiWaiGetItemList; } set { m_BaiWaiGetItemList = value; } }
    public List<int> BaiWanGetItemList2 { get { return m_BaiWanGetItemList2; } set { m_BaiWanGetItemList2 = value; } }

    /// <summary>
    /// Besides storing the value, the setter seeds TianJiBaoGeRedPoint once: on the first
    /// assignment it sets the red point to Confirm &gt; 0 and marks m_TianJiBoxRedPointFirstSet.
    /// Later assignments only replace the data. CleanUp does not reset the first-set flag, so the
    /// seeding happens once per PlayerData instance, not once per reset. The first value must be
    /// non-null because its Confirm is read. Example: a first value with Confirm 2 turns the red
    /// point on; a later value with Confirm 0 leaves it on.
    /// </summary>
    public SMDTianJiBaoGeData TianJiBaoGeData
    {
        get { return m_TianJiBaoGeData; }
        set
        {
            m_TianJiBaoGeData = value;
            if (!m_TianJiBoxRedPointFirstSet)
            {
                m_TianJiBoxRedPointFirstSet = true;
                m_TianJiBoxRedPoint = m_TianJiBaoGeData.Confirm > 0;
            }
        }
    }

    /// <summary>
    /// Plain flag. TianJiBaoGeData writes it only on its first assignment; after that only this
    /// setter changes it, and CleanUp leaves it alone.
    /// </summary>
    public bool TianJiBaoGeRedPoint { get { return m_TianJiBoxRedPoint; } set { m_TianJiBoxRedPoint = value; } }

    public SMDBlackCardData BlackCardData {
        get { return m_BlackCardData; }
        set { m_BlackCardData = value; }
    }

    public ShenWangDianData ShenWangDianData { get { return m_ShenWangDianData; } set { m_ShenWangDianData = value; } }

    public int ChengZhangLiBaoExtraRewardState { get { return m_chengZhangLiBaoExtraRewardState; } set { m_chengZhangLiBaoExtraRewardState = value; } }
    public List<int> ZhanDouLiBaoStateList { get { return m_zhanDouLiBaoStateList; } set { m_zhanDouLiBaoStateList = value; } }
    public List<int> ChengZhangLiBaoStateList { get { return m_chengZhangLiBaoStateList; } set { m_chengZhangLiBaoStateList = value; } }

    public YuanShenData YuanShenData { get { return m_YuanShenData; } }

    public ShenShiData ShenShiData{ get { return m_ShenShiData; } set { m_ShenShiData = value; } }
	public ShenZhuangData ShenZhuangData { get { return m_ShenZhuangData; } }

    /// <summary>
    /// Write-only. The struct is read only by the four treasure free-time properties below, each
    /// pulling one optional field out of it. Until it is assigned those getters all report -1.
    /// </summary>
    public SMDLongTimeTickStruct LongTimeTickStruct
    {
        set { m_LongTimeTickStruct = value; }
    }

    /// <summary>
    /// Returns NewTreasureFreeTime only when a tick struct is present and the field is marked
    /// specified; otherwise -1, so callers can tell an absent value from a real time. The setter
    /// writes through m_LongTimeTickStruct with no check of its own, so LongTimeTickStruct must
    /// already be assigned before setting this.
    /// </summary>
    public long ChaoFanTreasureFreeTime
    {
        get
        {
            if (m_LongTimeTickStruct != null && m_LongTimeTickStruct.NewTreasureFreeTimeSpecified)
                return m_LongTimeTickStruct.NewTreasureFreeTime;
            return -1;
        }
        set
        {
            m_LongTimeTickStruct.NewTreasureFreeTime = value;
        }
    }

    /// <summary>
    /// Same pattern as ChaoFanTreasureFreeTime, paired with NewTreasureHuaShenFreeTime and its own
    /// specified flag; -1 when absent, and the setter likewise needs the tick struct assigned
    /// first.
    /// </summary>
    public long HuaShenTreasureFreeTime
    {
        get
        {
            if (m_LongTimeTickStruct != null && m_LongTimeTickStruct.NewTreasureHuaShenFreeTimeSpecified)
                return m_LongTimeTickStruct.NewTreasureHuaShenFreeTime;
            return -1;
        }
        set
        {
            m_LongTimeTickStruct.NewTreasureHuaShenFreeTime = value;
        }
    }

    /// <summary>
    /// Reads NewTreasureFreeTimeNew under NewTreasureFreeTimeNewSpecified and returns -1 otherwise;
    /// the setter writes into the same tick struct and needs it assigned.
    /// </summary>
    public long LingBaoTreasureFreeTime
    {
        get
        {
            if (m_LongTimeTickStruct != null && m_LongTimeTickStruct.NewTreasureFreeTimeNewSpecified)
                return m_LongTimeTickStruct.NewTreasureFreeTimeNew;
            return -1;
        }
        set
        {
            m_LongTimeTickStruct.NewTreasureFreeTimeNew = value;
        }
    }

    /// <summary>
    /// Reads NewTreasureHuaShenFreeTimeNew under its specified flag, -1 otherwise. Like the other
    /// three, the setter assumes the tick struct exists.
    /// </summary>
    public long ZhanHunTreasureFreeTime
    {
        get
        {
            if (m_LongTimeTickStruct != null && m_LongTimeTickStruct.NewTreasureHuaShenFreeTimeNewSpecified)
                return m_LongTimeTickStruct.NewTreasureHuaShenFreeTimeNew;
            return -1;
        }
        set
        {
            m_LongTimeTickStruct.NewTreasureHuaShenFreeTimeNew = value;
        }
    }

    public int ChaoFanTreasureId { get { return m_ChaoFanTreasureId; } set { m_ChaoFanTreasureId = value; } }

    public bool JilLingWuHunLevelUpIsCheck { get { return m_JilLingWuHunLevelUpIsCheck; } set { m_JilLingWuHunLevelUpIsCheck = value; } }

    public bool JilLingTelvarelJieLevelUpIsCheck { get { return m_JilLingTelvarelJieLevelUpIsCheck; } set { m_JilLingTelvarelJieLevelUpIsCheck = value; } }

    public int JiLingCurSelectMapTip { get { return m_JiLingCurSelectMapTip; } set { m_JiLingCurSelectMapTip = value; } }

    public bool JilLingQiLingGongMingIsCheck { get { return m_JilLingQiLingGongMingIsCheck; } set { m_JilLingQiLingGongMingIsCheck = value; } }

    public long ZhuTianBaoLunShowMoneyCount { get { return m_ZhuTianBaoLunShowMoneyCount; } set { m_ZhuTianBaoLunShowMoneyCount = value; } }

    public List<BaoLunDrawNotice> ZhuTianBaoLunPersonNotice { get { return m_ZhuTianBaoLunPersonNotice; } set { m_ZhuTianBaoLunPersonNotice = value; } }

    public List<BaoLunDrawNotice> ZhuTianBaoLunAllNotice { get { return m_ZhuTianBaoLunAllNotice; } set { m_ZhuTianBaoLunAllNotice = value; } }

    public int ZhuTianBaoLunLuckyNum { get { return m_ZhuTianBaoLunLuckyNum; } set { m_ZhuTianBaoLunLuckyNum = value; } }

    public int ZhuTianBaoLunDrawUseNum { get { return m_ZhuTianBaoLunDrawUseNum; } set { m_ZhuTianBaoLunDrawUseNum = value; } }

    public int ZhuTianBaoLunMoneyNum { get { return m_ZhuTianBaoLunMoneyNum; } set { m_ZhuTianBaoLunMoneyNum = value; } }

    /// <summary>
    /// Auto-property outside CleanUp's reset list, so its value survives a CleanUp, unlike the
    /// other ZhuTianBaoLun counters, which CleanUp sets back to 0.
    /// </summary>
    public int ZhuTianBaoTotalDrawNum { get; set; }

    /// <summary>
    /// The six Diamond properties are private wrappers over fields that start at -1 and that
    /// CleanUp sets back to -1 together.
    /// </summary>
    private int DiamondGuid { get { return m_diamondGuid; } set { m_diamondGuid = value; } }

    private int DiamondCuiLianLevel { get { return m_cuilianLevel; } set { m_cuilianLevel = value; } }

    private int DiamondId { get { return m_diamondId; } set { m_diamondId = value; } }

    private int DiamondEquippoint { get { return m_equipPoint; } set { m_equipPoint = value; } }

    private int DiamondSlotIndex { get { return m_slotIndex; } set { m_slotIndex = value; } }

    private int DiamondCurentLevel { get { return m_curLevel; } set { m_curLevel = value; } }
    
    /// <summary>
    /// Rebuilt from scratch by UpdateMenPaiSkills each time it runs; CleanUp replaces it with an
    /// empty list.
    /// </summary>
    public List<int> m_MenPaiSkills;
    /// <summary>
    /// CleanUp allocates exactly 50 slots and fills each with a cleaned OwnSkillData, so right
    /// after a reset every slot is non-null. GetSkillLevel and CleanUpOwnSkillInfo walk all slots
    /// and rely on that.
    /// </summary>
    public OwnSkillData[] m_OwnSkillInfo;//技能列表
    Dictionary<int, OwnSkillData> m_TmpSkillInfo;//临时技能列表
	List<int> m_PassiveSkillList;//被动技能
	List<int> m_realmAddAttributeId;//境界增加的属性Id列表

    private List<int> m_CopySceneParam;
	
	public bool m_bIsCanPKLegal  = false;
    public bool m_ShenYuGoToShop = false;
    /// <summary>
    /// These public fields share storage with the PkModle, StealthLev and IsCanPKLegal properties
    /// further down. CleanUp puts the PK mode back to -1, the stealth level to 0 and the legal-PK
    /// flag to false.
    /// </summary>
    public int  m_nPkModle       = -1;
    public int  m_nStealthLev    = 0;
    private int m_nVipCost       = -1;
    /// <summary>
    /// Starts null at field level. CleanUp gives it a list holding one seeded entry, and
    /// IsHaveTianQianBuff scans that entry along with any added later.
    /// </summary>
    List<ClientImpactInfo> m_ClientImpactInfo;  //临时保存角色身上状态

    /// <summary>
    /// Replaced by a fresh BaseAttr at the start of CleanUp. ChangeJobId adds its ChangeJobLevel to
    /// AttrData's m_MenPai, so both objects must be in place before reading that property.
    /// </summary>
    public BaseAttr m_MainPlayerBaseAttr;
    public PlayerEnterSceneCache m_EnterSceneCache;

    public long WarPetEquipCurSelectEquipGuid { get { return m_warPetEquipCurSelectEquipGuid; } set { m_warPetEquipCurSelectEquipGuid = value; } }

    public int WarPetEquipCurSelectPetGuid { get { return m_warPetEquipCurSelectPetGuid; } set { m_warPetEquipCurSelectPetGuid = value; } }

    public long ChickenLittleCurGuardTargetGuid { get { return m_chickenLittleCurGuardTargetGuid; } set { m_chickenLittleCurGuardTargetGuid = value; } }

    public int MainPlayerChickenLittleIdentity { get { return m_mainPlayerChickenLittleIdentity; } set { m_mainPlayerChickenLittleIdentity = value; } }

    public bool m_IsUseTwoHoursOffLineCard { get { return m_isUseTwoHoursOffLineCard; } set { m_isUseTwoHoursOffLineCard = value; } } 

    public bool bTianXingBaoGeReward { get { return bTianXingBaoGeFirst; } set { bTianXingBaoGeFirst = value; } }

    public List<int> ChickenLittleObjIdList
    {
        get { return m_chickenLittleObjIdList; }
        set { m_chickenLittleObjIdList = value; }
    }

    public List<int> ChickenLittlePlayerIdentityList
    {
        get{return m_chickenLittlePlayerIdentityList;}
        set{m_chickenLittlePlayerIdentityList = value;}
    }

    public long LittleChickenMaxHp { get { return m_littleChickenMaxHp; } set { m_littleChickenMaxHp = value; } }
    public long FightChickenMaxHp { get { return m_fightChickenMaxHp; } set { m_fightChickenMaxHp = value; } }
    public long EagleMaxHp { get { return m_eagleMaxHp; } set { m_eagleMaxHp = value; } }

    public List<int> BianShenSkillList
    {
        get { return m_bianShenSkillList; }
        set { m_bianShenSkillList = value; }
    }

    public KuaFuActivityData KuaFuActivityData
    {
        get { return m_kuaFuActivityData; }
        set { m_kuaFuActivityData = value; }
    }

    public bool IsChickenLittleGaming
    {
        get { return m_isChickenLittleGaming; }
        set { m_isChickenLittleGaming = value; }
    }

    public GC_ChickenLittlePlayerList ChickenLittleEndUIData
    {
        get { return m_ChickenLittleEndUIData; }
        set { m_ChickenLittleEndUIData = value; }
    }

    public SMDChickenFightReward ChickenLittleMissionData
    {
        get { return m_chickenLittleMissionData; }
        set { m_chickenLittleMissionData = value; }
    }

    public SMDChickenMysteryGift ChickenLittleGiftData
    {
        get { return m_chickenLittleGiftData; }
        set { m_chickenLittleGiftData = value; }
    }

    public bool IsAreadyShowedBindMessageOnEquipCompound { get { return m_isAreadyShowedBindMessageOnEquipCompound; } set { m_isAreadyShowedBindMessageOnEquipCompound = value; } }
    public bool CanCheckUIClickInfo { get { return m_canCheckUIClickInfo; } set { m_canCheckUIClickInfo = value; } }
    //欢迎界面是否已经结束
    public bool IsWelcomePanelClose
    {
        get
        {
            return m_IsHuanYingPanelEnd;
        }
        set { m_IsHuanYingPanelEnd = value; }
    }

    public bool IsShowCombatInTipLayer { get { return m_isShowCombatInTipLayer; } set { m_isShowCombatInTipLayer = value; } }
    public bool IsInDailySignPanel { get { return m_isInDailySignPanel; } set { m_isInDailySignPanel = value; } }
    public bool IsRechargeGiftPanel { get { return m_isInRechargeGiftPanel; } set { m_isInRechargeGiftPanel = value; } }

    public bool IsOverDestinyCopySceneCameraAnim { get { return m_isOverDestinyCopySceneCameraAnim; } set { m_isOverDestinyCopySceneCameraAnim = value; } }
    public bool IsDestinyCopySceneReconnect { get { return m_isDestinyCopySceneReconnect; } set { m_isDestinyCopySceneReconnect = value; } }
    public bool IsFirstEnterDestinyCopyScene { get { return m_isFirstEnterDestinyCopyScene; } set { m_isFirstEnterDestinyCopyScene = value; } }
    public bool IsShowJalsaBexYiBaoRedPoint { get { return m_isShowJalsaBexYiBaoRedPoint; } set { m_isShowJalsaBexYiBaoRedPoint = value; } }

    public long JalsaBexRelicEndTime
    {
        get
        {
            return m_jalsaBexRelicEndTime;
        }
        set
        {
            m_jalsaBexRelicEndTime = value;
        }
    }

    public List<RelicShopData> JalsaBexRelicData
    {
        get
        {
            return m_jalsaBexRelicData;
        }
        set
        {
            m_jalsaBexRelicData = value;
        }
    }

    public List<int> JalsaBexRelicNewList
    {
        get
        {
            return m_jalsaBexRelicNewList;
        }
        set
        {
            m_jalsaBexRelicNewList = value;
        }
    }

    public int JalsaBexRelicRefreshState { get { return m_jalsaBexRelicRefreshState; } set { m_jalsaBexRelicRefreshState = value; } }

    public int CurYunGouPeriod { get { return m_curYunGouPeriod; } set { m_curYunGouPeriod = value; } }

    public GC_YunGou_Ret CacheLastYunGouData
    {
        get { return m_CacheLastYunGouData; }
        set { m_CacheLastYunGouData = value; }

    }

    public List<int> CacheYunGouMyEasterEggsList
    {
        get { return m_cacheYunGouMyEasterEggsList; }
        set { m_cacheYunGouMyEasterEggsList = value; }
    }

    public PlayerStateData StateData { get { return m_StateData; } }

    public bool IsPlayStrengthenEquipTagSound { get { return m_isPlayStrengthenEquipTagSound; } set { m_isPlayStrengthenEquipTagSound = value; } }

    public bool IsSurveyFristOpen { get { return m_IsSurveyFirstOpen; } set { m_IsSurveyFirstOpen = value; } }
    public int SurveyRewardState { get { return m_SurveyRewardState; } set { m_SurveyRewardState = value; } }
    public int SurveyAnswerNum { get { return m_SurveyAnswerNum; } set { m_SurveyAnswerNum = value; } }
    public int SurveyCurId { get { return m_SurveyCurId; } set { m_SurveyCurId = value; } }

    public int JumpToActivityId { get { return m_JumpToActivityId; } set { m_JumpToActivityId = value; } }

    public bool IsAreadyGetNightBox { get { return m_isAreadyGetNightBox; } set { m_isAreadyGetNightBox = value; } }
    public bool IsAreadyGetMondayBox { get { return m_isAreadyGetMondayBox; } set { m_isAreadyGetMondayBox = value; } }

    public CombatUpData CombatUpData { get { return m_CombatUpData; } set { m_CombatUpData = value; } }

    public SMDTeZhiItem TeZhiItem { get { return m_TeZhiItem; } set { m_TeZhiItem = value; } }
    public TeZhiItemCtrl TeZhiItemCtrl { get { return m_TeZhiItemCtrl; } set { m_TeZhiItemCtrl = value; } }

    public XingHunData XingHunData { get { return m_XingHunData; } }
    public ChangeJobData ChangeJobData { get { return m_ChangeJobData; } }

    public OtherWorldData OtherWorldData { get { return m_OtherWorldData; } }
    public FuLiDaTingData FuLiDaTing { get { return m_FuLiDaTingData; } }

    public ChatInfo CacheChatInfo { get { return m_CacheChatInfo; } set { m_CacheChatInfo = value; } }

    /// <summary>
    /// The setters on this and the following list properties copy into the existing list (Clear
    /// then AddRange) instead of replacing it, so a list reference taken from the getter stays
    /// current. Passing null makes AddRange throw after the list has already been cleared, and
    /// passing the very list the getter returned leaves it empty, because Clear runs before the
    /// copy.
    /// </summary>
    public List<SMDTelvarelXiXianGouUnit> TelvarelXiXianGouData
    {
        get { return m_TelvarelXiXianGouData; }
        set
        {
            m_TelvarelXiXianGouData.Clear();
            m_TelvarelXiXianGouData.AddRange(value);
        }
    }

    public WorldCupData WorldCupData
    {
        get { return m_WorldCupData; }
    }

    public List<SMDTianDaoShengYuanRank> TianDaoShengYuanRank
    {
        get { return m_TianDaoShengYuanRank; }
        set
        {
            m_TianDaoShengYuanRank.Clear();
            m_TianDaoShengYuanRank.AddRange(value);
        }
    }

    public List<SMDRandomShopData> RandomShopData
    {
        get { return m_RandomShopData; }
        set
        {
            m_RandomShopData.Clear();
            m_RandomShopData.AddRange(value);
        }
    }

    public List<SMDRandomShopData> LimitShopInfo
    {
        get { return m_LimitShopInfo; }
        set
        {
            m_LimitShopInfo.Clear();
            m_LimitShopInfo.AddRange(value);
        }
    }

    public List<SMDRandomShopData> PurchaseInfo
    {
        get { return m_PurchaseInfo; }
        set
        {
            m_PurchaseInfo.Clear();
            m_PurchaseInfo.AddRange(value);
        }
    }

    public List<int> CurPur
    {
        get { return m_CurPur; }
        set
        {
            m_CurPur.Clear();
            m_CurPur.AddRange(value);
        }
    }

    public bool IsCanFly { get { return m_IsCanFly; } set { m_IsCanFly = value; } }
    public bool IsTowerSuccess { get { return m_IsTowerSuccess; } set { m_IsTowerSuccess = value; } }
    public bool IsBigSkillShow { get { return m_IsBigSkillShow; } set { m_IsBigSkillShow = value; } }
    public float BigSkillTime { get; set; }

    /// <summary>
    /// Copy-on-set like TelvarelXiXianGouData. The World Cup shop, rank-reward, item-use and rank
    /// lists are created at field level and CleanUp never reassigns them, so their instances, and
    /// their contents, last for the object's whole life.
    /// </summary>
    public List<GCWorldCupShopData> WorldCupShopData
    {
        get { return m_WorldCupShopData; }
        set
        {
            m_WorldCupShopData.Clear();
            m_WorldCupShopData.AddRange(value);
        }
    }

    public List<GCWorldCupRankReward> WorldCupRankRewardList
    {
        get { return m_WorldCupRankReward; }
        set
        {
            m_WorldCupRankReward.Clear();
            m_WorldCupRankReward.AddRange(value);
        }
    }

    public List<GCWorldCupRankReward> WorldCupItemUseList
    {
        get { return m_WorldCupItemUseList; }
        set
        {
            m_WorldCupItemUseList.Clear();
            m_WorldCupItemUseList.AddRange(value);
        }
    }

    public List<SMDWorldCupRankUnit> WorldCupRankList
    {
        get { return m_WorldCupRankList; }
        set
        {
            m_WorldCupRankList.Clear();
            m_WorldCupRankList.AddRange(value);
        }
    }

    public int WorldCupRank { get { return m_WorldCupRank; }set { m_WorldCupRank = value; } }
    public int WorldCupRankPoint { get { return m_WorldCupRankPoint; } set{m_WorldCupRankPoint = value;} }
    public bool WorldCupHotGameRedPoint  { get; set; }

    /// <summary>
    /// Null after CleanUp; FillLadderMatchData builds it from a match-complete message, so readers
    /// must expect null before the first match. LadderData, the message-typed counterpart, is also
    /// null after a reset.
    /// </summary>
    public LadderData LadderMatchData { get { return m_LadderMatchData; } }
    public SMDLadderData LadderData { get { return m_LadderData; } set { m_LadderData = value; } }

    public GuiZeLingYuData GuiZeLingYuData { get { return m_GuiZeLingYuData; } }
    public LongHunData LongHunData { get { return m_LongHunData; } }
    public ZhongShenDianData ZhongShenDianData { get { return m_ZhongShenDianData; } }
    public ActivityAvatarData ActivityAvatarData { get { return m_ActivityAvatarData; } }
    public EquipGhostData EquipGhostData { get { return m_EquipGhostData; } }
    public BenYuanData BenYuanData { get { return m_BenYuanData; } }
    public LingBaoData LingBaoData { get { return m_LingBaoData; } }
    public JieYuanData JieYuanData { get { return m_JieYuanData; } }
    public ChiJiData ChiJiData { get { return m_ChiJiData; } }
    public PeiShiDatacs PeiShiData { get { return m_PeiShiData; } }
    public SoulPowerData SoulPowerData { get { return m_SoulPowerData; } }
    public XingYunData XingyunData { get { return m_XingyunData; } }
    public JiLingData JiLingData { get { return m_JiLingData; } }
    public EquipCollectData EquipCollData { get { return m_EquipCollectdata; } }
    public JieSoulStoneData JieSoulStoneData { get { return m_JieSoulStoneData; } set { m_JieSoulStoneData = value; } }

    /// <summary>
    /// CleanUp sets this and CacheLastYunGouData to null; both hold GC_YunGou_Ret message objects,
    /// so readers must handle null until one is stored.
    /// </summary>
    public GC_YunGou_Ret CacheYunGouData
    {
        get { return m_CacheYunGouData; }
        set { m_CacheYunGouData = value; }
    }

	//背包数据
	public CItemContainer EquipPack {
		get { return m_oEquipPack; }
		set { m_oEquipPack = value; }
	}
    public CItem PopItem {
        get { return m_PopItem; }
        set { m_PopItem = value; }
    }
    public CItem TipItem { get { return m_TipItem; } set { m_TipItem = value; } }
    public object TipAuctionItem { get { return m_TipAuctionItem; } set { m_TipAuctionItem = value; } }
	public ShowItem OtherEquip { get { return m_OtherEquip; } set { m_OtherEquip = value; } }
	public Vector3 StrMsgBoxPos { get; set; }
    public string StrMsgToPop { get; set; }
    public Vector3 StarPictureBoxPos { get; set; }
    public int HandMadeLostItemId { get; set; }
    public Vector3 HandMadeLostItemPos { get; set; }
    public List<string> DropListItems { get; set; }
    public Vector3 DropListPos { get; set; }
    public int StarPictureIdToPop { get; set; }

    /// <summary>
    /// Writes the field directly, which has the same effect as the TipItem setter; SetOtherTipEquip
    /// below does the same for OtherEquip.
    /// </summary>
    public void SetTipItemNoPop(CItem item)
    {
        m_TipItem = item;
    }

    public void SetOtherTipEquip(ShowItem item)
    {
        m_OtherEquip = item;
    }
	/// <summary>
	/// The setter swaps the whole container. CleanUp creates a new one sized from TotalBagSize, so
	/// anything holding the old container is detached after a reset.
	/// </summary>
	public CItemContainer BackPack{
		get { return m_oBackPack; }
		set { m_oBackPack = value; }
	}
	public CItemContainer TmpBackPack{
		get { return m_oTmpBackPack; }
		set { m_oTmpBackPack = value; }
	}

    public SMDShenShouItem TipShenShouEquipItem { get { return m_TipShenShouEquipItem; } set { m_TipShenShouEquipItem = value; } }
    public SMDWarPetEquipData TipCombatPetEquipItem { get { return m_TipCombatPetEquipItem; } set { m_TipCombatPetEquipItem = value; } }
    public ShenShouItemCtrl ShenShouEquipItemCtrl { get { return m_ShenShouEquipItemCtrl; } set { m_ShenShouEquipItemCtrl = value; } }
    public CombatPetItemCtrl CombatPetEquipItemCtrl { get { return m_CombatPetEquipItemCtrl; } set { m_CombatPetEquipItemCtrl = value; } }
    public SMDShenWangEquip TipZhanJiaEquipItem { get { return m_TipZhanJiaEquipItem; } set { m_TipZhanJiaEquipItem = value; } }
    public ZhanJiaItemCtrl ZhanJiaEquipItemCtrl { get { return m_ZhanJiaEquipItemCtrl; } set { m_ZhanJiaEquipItemCtrl = value; } }
    public SMDBenYuanItemUnit TipBenYuanItem { get { return m_TipBenYuanItem; } set { m_TipBenYuanItem = value; } }
    public BenYuanItemCtrl BenYuanItemCtrl { get { return m_BenYuanItemCtrl; } set { m_BenYuanItemCtrl = value; } }
    public SMDJieYuanItemUnit TipJieYuanItem { get { return m_TipJieYuanItem; } set { m_TipJieYuanItem = value; } }
    public JieYuanItemCtrl JieYuanItemCtrl { get { return m_JieYuanItenCtrl; } set { m_JieYuanItenCtrl = value; } }

    public ShenYuData ShenYuData { get { return m_ShenYuData; } }
    public TreasureActivityData TreasureActivityData
    {
        get { return m_TreasureActivityData; }
    }

    public UIItemCtrl ItemCtrl { get { return m_ItemCtrl; } set { m_ItemCtrl = value; } }
    public bool IsChiJiZhongDu { get { return m_IsChiJiZhongDu; } set { m_IsChiJiZhongDu = value; } }
    /// <summary>
    /// Money and the public m_Money field are one storage. CleanUp replaces it with a new MONEY
    /// whose 85 balances are all zero, so a cached MONEY reference keeps the old balances.
    /// </summary>
    public MONEY Money { get { return m_Money; } set { m_Money = value; } }

    private CItem m_TipItem;
    private object m_TipAuctionItem;
	private ShowItem m_OtherEquip ;
	private UIItemCtrl m_ItemCtrl;
	private CItem m_PopItem;
	private bool m_IsShowGetPath = false;
	private bool m_TipIsRight = false;
	private bool m_FriendTip = false;
	private int m_WarehouseIndex = -1;
    private SMDShenShouItem m_TipShenShouEquipItem;
    private SMDWarPetEquipData m_TipCombatPetEquipItem;
    private ShenShouItemCtrl m_ShenShouEquipItemCtrl;
    private CombatPetItemCtrl m_CombatPetEquipItemCtrl;
    public int m_ShenShouEquipId;
    public int m_WarPetEquipId; 

    private SMDShenWangEquip m_TipZhanJiaEquipItem;
    private ZhanJiaItemCtrl m_ZhanJiaEquipItemCtrl;
    public int m_ZhanJiaEquipId;

	private SMDBenYuanItemUnit m_TipBenYuanItem;
	private BenYuanItemCtrl m_BenYuanItemCtrl;

    private SMDJieYuanItemUnit m_TipJieYuanItem;
    public JieYuanItemCtrl m_JieYuanItenCtrl;
    public int JumpItemLevel;

    public int m_MountId = -1;
    private FellowContainer m_FellowContainer;
    private bool m_FellowPlayerEffect = false;
    private int m_FellowSkillCDTime = 0;

    public MONEY m_Money = new MONEY();

	public int m_ModelVisualID = -1;
	//记录角色体力下降时间
	private int m_StaminaCountDown = -1;
	//药品
	private long m_LoverGUID = -1;
	private long m_nHpDrugGUID = -1;
    /// <summary>
    /// Created once at field initialisation and not touched by CleanUp, so cooldown data survives a
    /// reset.
    /// </summary>
    public CCoolDownData CoolDownData = new CCoolDownData();
	private float m_fHpItemCDTime = 0.0f;
	private float m_fMpItemCDTime = 0.0f;
	private long m_nMpDrugGUID = -1;
	//玄都宝境时间
	private int m_nCJGSweepCDTime = 0;
	//副本
	private int m_nCopyeSceneSweepCDTime = 0;
	private float m_fCopySceneChange = 0.0f;
	//自动查看任务列表数据
	List<MissionPriority> m_MissionSortList = new List<MissionPriority>();
	//服务忙标记
	int m_ServerFlags;
	//角色习惯数据
	public RoleAttrData m_AttrData = null;
	//记录日常
	private bool m_IsShowMonthMultipleTip = false;

    public bool IsOpenSignInReward = false;
    public bool IsOpenOldLoginReward;

    public CardGameData m_cardGameData;
	public int PkModle { get { return m_nPkModle; } set { m_nPkModle = value; } }
	public int StealthLev { get { return m_nStealthLev; } set { m_nStealthLev = value; } }
	public int VipCost    { get { return m_nVipCost;    } set { m_nVipCost = value;    } }
	public List<ClientImpactInfo> ClientImpactInfo { get {return m_ClientImpactInfo;} set {m_ClientImpactInfo = value;} }

	public int ModelVisualID { get { return m_ModelVisualID; } set { m_ModelVisualID = value; } }
	public RoleAttrData AttrData { get { return m_AttrData; } set { m_AttrData = value; } }

	private int m_DimensionId = 0;
	public int DimensionId { get { return m_DimensionId; } set{ m_DimensionId = value; }}
    //事件id与pponInstId对应关系
    private int m_MissionEventId = -1;
    public int MissionEventId { get { return m_MissionEventId; } set { m_MissionEventId = value; } }

	MiniMapData  m_miniMapData;
    public CardGameData CardGameData { get { return m_cardGameData;} set { m_cardGameData = value;} }
	public CardExpandData m_CardExpandData;
    public CardExpandData CardExpandData { get { return m_CardExpandData; } set { m_CardExpandData = value; } }
    public MiniMapData MiniMapData { get { return m_miniMapData; } set { m_miniMapData = value; } }

    /// <summary>
    /// Replacing OwnSkillInfo through the setter also changes what GetSkillLevel and
    /// CleanUpOwnSkillInfo iterate; CleanUpOwnSkillInfo calls CleanUp on each element, so every
    /// slot of a new array must be non-null.
    /// </summary>
    public OwnSkillData[] OwnSkillInfo { get { return m_OwnSkillInfo; } set { m_OwnSkillInfo = value; } }
    public List<int> MenPaiSkills { get { return m_MenPaiSkills; } set { m_MenPaiSkills = value; } }
    public List<int> PassiveSkillList { get { return m_PassiveSkillList; } set { m_PassiveSkillList = value; } }
    public List<int> RealmAddAttributeID { get { return m_realmAddAttributeId; } set { m_realmAddAttributeId = value; } }
    public Dictionary<int, OwnSkillData> TmpSkillInfo { get { return m_TmpSkillInfo; } set { m_TmpSkillInfo = value; } }
    public bool IsCanPKLegal { get { return m_bIsCanPKLegal; } set { m_bIsCanPKLegal = value; } }
    public bool IsShenYuGoToShop { get { return m_ShenYuGoToShop; } set { m_ShenYuGoToShop = value; } }
    public BaseAttr MainPlayerBaseAttr { get { return m_MainPlayerBaseAttr; } set { m_MainPlayerBaseAttr = value; } }
    public PlayerEnterSceneCache EnterSceneCache { get { return m_EnterSceneCache; } set { m_EnterSceneCache = value; } }

    public RealmData m_realmData;
	SkillLevelUpRedPointManager m_skillRedPointManger;
    public WingData m_wingData;
    LifeSkillData m_lifeSkillData;

    Games.Item.AutoEquipItem m_AutoEquip;
    public StarSoulData m_StarSoulData;
    public MaiDianStarSoul m_MaiDianStarSoulData;
    public WarPetData m_WarPetData;
    public TopRightActivityData m_TopRightActivityData;

    List<SMDRechargeActivityData> m_NewRechareDataList = new List<SMDRechargeActivityData>();

    public RealmData RealmData { get { return m_realmData; } set { m_realmData = value; } }

    public SkillLevelUpRedPointManager SkillRedPointManager { get { return m_skillRedPointManger; } set { m_skillRedPointManger = value; } }
    public LifeSkillData LifeSkillData { get { return m_lifeSkillData; } set { m_lifeSkillData = value; } }

    public StarSoulData StarSoulData { get { return m_StarSoulData; } set { m_StarSoulData = value; } }
    public MaiDianStarSoul MaiDianStarSoulData { get { return m_MaiDianStarSoulData; } set { m_MaiDianStarSoulData = value; } }
    public WarPetData WarPetData { get { return m_WarPetData; } set { m_WarPetData = value; } }
    public TopRightActivityData TopRightActivityData { get { return m_TopRightActivityData; } set { m_TopRightActivityData = value; } }
    public Games.Item.AutoEquipItem AutoEquip { get { return m_AutoEquip; } set { m_AutoEquip = value; } }

    public int HunJiangXunBaoPage { get { return _mHunJiangXunBaoPage; } set { _mHunJiangXunBaoPage = value; } }
    public int XunBaoJifenCount { get { return m_XunBaoJifenCount; } set { m_XunBaoJifenCount = value; } }

    //炼体转和等级
    int m_TatoolLvl = 0;
    int m_CuiTiExp = 0;
    int m_CuiTiLvl = 0;
    public int CuiTiExp { get { return m_CuiTiExp; } set { m_CuiTiExp = value; } }
    public int TattoolLvl { get { return m_TatoolLvl; } set { m_TatoolLvl = value; } }
    public int tmpNewRechargeID { get { return tepNewRechargeID; } set { tepNewRechargeID = value; } }

    public int CuiTiLvl { get { return m_CuiTiLvl; } set { m_CuiTiLvl = value; } }
    //炼体数据
    List<SMDSmeltBody> m_SmeltBodyList;
    List<SMDSmeltBodyElement> m_SmeltBodyElementList;
    List<SMDGodEquipStr> m_GodEquipStrengthenList;
    //铸灵数据
    List<int> m_EquipStrengthenLvl;
    List<int> m_EquipStrengthenExp;
    List<int> m_EquipShenBingLevel;
    List<int> m_EquipBaoShiLevel;

    int tepNewRechargeID = -1;
	Vector3 m_ChatUrlPosition = Vector3.zero;
	//存储特殊聊天地图传送的位置
	public Vector3 ChatUrlPosition
	{
		get { return m_ChatUrlPosition; }
		set { m_ChatUrlPosition = value; }
	}

	private Transform m_ParentTranform = null;
	public InlayData  m_inlayData;

	public float LastRequstPickUpTime{ get; set;}

	public int BianShenId {get;set;}

    public PetData PetData { get { return m_PetData; } set { m_PetData = value; } }
    public PetData m_PetData = new PetData();

    public PetSoulStoneData PetSoulStoneData { get { return m_PetSoulStoneData; } set { m_PetSoulStoneData = value; } }
    public PetSoulStoneData m_PetSoulStoneData = new PetSoulStoneData();

    #region 帮派
    public long m_GuildId;
    private int m_GuildSceneId;
    SMDGuildAlert m_GuildAlert;

    SMDOfflineReward m_OffLineReward;
    #endregion

    #region 活动界面信息
    #region 节日商店
    private List<FestivalShopItemInfo> m_FestivalShopInfo = new List<FestivalShopItemInfo>();
    private List<FestivalShopItemInfo> m_FestivalShopInfo2 = new List<FestivalShopItemInfo>();
    private List<FestivalShopItemInfo> m_FestivalShopInfo3 = new List<FestivalShopItemInfo>();
    private List<FestivalShopItemInfo> m_FestivalShopInfo4 = new List<FestivalShopItemInfo>();
    private List<FestivalShopItemInfo> m_FestivalShopInfo5 = new List<FestivalShopItemInfo>();
    private List<FestivalShopItemInfo> m_FestivalShopInfo6 = new List<FestivalShopItemInfo>();
    #endregion
    #endregion
	
    #region 邮件

    private List<SMDMailData> m_Mails = new List<SMDMailData>();
    public List<SMDMailData> Mails { get { return m_Mails; } set { m_Mails = value; } }

    #endregion

    #region 帮派功能数据
    bool m_guildAlertType;
    private List<int> m_guildGroupRedPoint = new List<int>();
    private int m_CurContribute = 0;
    public int CurrentGuildContribute { get { return m_CurContribute; } set { m_CurContribute = value; } }

    public long GuildId { get { return m_GuildId; } set { m_GuildId = value; } }

    private int m_FrozenContribute = 0;
    public int FrozenContribute { get { return m_FrozenContribute; } set { m_FrozenContribute = value; } }
    #endregion

    public InlayData InlayData
    {
        get { return m_inlayData; }
        set { m_inlayData = value; }
    }

    public WingData WingData
    {
        get { return m_wingData; }
        set { m_wingData = value; }
    }

    #region 副本数据
    //记录死亡信息
    private long m_LastDeathTime = -1;
    public long LastDeathTime { get { return m_LastDeathTime; } set { m_LastDeathTime = value; } }
    private string m_KillerName = null;
    public string KillerName { get { return m_KillerName; } set { m_KillerName = value; } }
    private long m_KillerGuid = 0;
    public long KillerGuid { get { return m_KillerGuid; } set { m_KillerGuid = value; } }

    private int m_CopySceneId = 0;
    public int CopySceneId { get { return m_CopySceneId; } set { m_CopySceneId = value; } }
    private int m_CopySceneStage = 0;
    public int CopySceneStage { get { return m_CopySceneStage; } set { m_CopySceneStage = value; } }
    private int m_CopySceneEvaluetion = -1;
    public int CopySceneEvaluetion { get { return m_CopySceneEvaluetion; } set { m_CopySceneEvaluetion = value; } }
    private int m_CSEvaluetionStage = 0;
    public int CSEvaluetionStage { get { return m_CSEvaluetionStage; } set { m_CSEvaluetionStage = value; } }
    private int m_CopySceneLeftMillSecs = 0;
    public int CopySceneLeftMillSecs { get { return m_CopySceneLeftMillSecs; } set { m_CopySceneLeftMillSecs = value; } }
    private List<int> m_CopySceneUserParam;
    public List<int> CopySceneUserParam { get { return m_CopySceneUserParam; } }
    private bool m_bIsInMoneyCopyScene = false;
    public bool IsInMoneyCopyScene { get { return m_bIsInMoneyCopyScene; } set { m_bIsInMoneyCopyScene = value; } }

	public int WishGoldFreeCount { get { return m_WishGlodFreeCount; }set { m_WishGlodFreeCount = value; } }
	public long NextFreeWishTick { get { return m_NextFreeWishTick; } set { m_NextFreeWishTick = value; } }
	public int WishGoldAllCount { get { return m_WishGoldAllCount; } set { m_WishGoldAllCount = value; } }
	public int WishExpAllCount { get { return m_WishExpAllCount; } set { m_WishExpAllCount = value; } }
	public int WishXHFreeCount { get { return m_WishXHFreeCount; } set { m_WishXHFreeCount = value; } }
	public long NextFreeXHWishTick { get { return m_NextFreeXHWishTick; } set { m_NextFreeXHWishTick = value; } }
	public bool NoMoreWarningYunaBaoBuyCount{get { return m_NoMoreWarningYunaBaoBuyCount; } set { m_NoMoreWarningYunaBaoBuyCount = value; }}

	private bool m_CanPlayDieAnim = true;
	public bool CanPlayDieAnim
	{
		get { return m_CanPlayDieAnim; }
		set { m_CanPlayDieAnim = value; }
	}

	private long m_NextFreeWishTick = 0;
	private long m_NextFreeXHWishTick = 0;
	private int m_WishGlodFreeCount = 0;
	private int m_WishXHFreeCount = 0;
	private int m_WishGoldAllCount = 0;
	private int m_WishExpAllCount = 0;
    private long m_LastReducePkValueTime = 0;
    private long m_CollectActivityEnd = 0;
    public long LastReducePkValueTime { get { return m_LastReducePkValueTime; } set { m_LastReducePkValueTime = value; } }
    public long CollectActivityEnd { get { return m_CollectActivityEnd; } set { m_CollectActivityEnd = value; } }

    public List<int> CopySceneParam { get { return m_CopySceneParam; } set { m_CopySceneParam = value; } }

	#endregion

    public bool m_NoMoreWarningYunaBaoBuyCount = false;
    private long m_CurCopySceneEndTime = 0;//爬塔子或经验副本结束时间
    private int m_CurCopySceneReliveTimes = 0;//功法副本复活次数

    public long CurCopySceneEndTime { get { return m_CurCopySceneEndTime; } set { m_CurCopySceneEndTime = value; } }
    public int CurCopySceneReliveTimes { get { return m_CurCopySceneReliveTimes; } set { m_CurCopySceneReliveTimes = value; } }

    private List<bool> m_ShenWangYouLeChangList;
    public List<bool> ShenWangYouLeChangList { get { return m_ShenWangYouLeChangList; } set { m_ShenWangYouLeChangList = value; } }

    public bool XiLianPanelOpen = false;
    private bool bTianXingBaoGeFirst = false;

    public WorldBossData WorldBossData;
    /// <summary>
    /// 记录装备洗练的属性，存储顺索引10装备的属性，11-20装备的属性，21-30装备的属性，31-40装备属性
    /// </summary>
    private List<long> m_XiLianAttrValue;

    //记录芯神仪的数据
	public List<int> m_GodEngineryLvl;
	public List<int> m_GodEngineryExp;
    
	private SealCSData m_SealCSData;
	private ExpCSData m_ExpCSData;
	private JuHunCSData m_JuHunCSData;
	private QianFaMoKuData m_QianFaMoKuData;

    BrawlCSData m_BrawlCSData;
    
	private int m_WorldBossDropId;
    bool m_IsChangeJobRedPoint = true;

    public ExpCSData ExpCSData { get { return m_ExpCSData; } set { m_ExpCSData = value; } }
    public JuHunCSData JuHunCSData { get { return m_JuHunCSData; } set { m_JuHunCSData = value; } }
    public QianFaMoKuData QianFaMoKuData { get { return m_QianFaMoKuData; } set { m_QianFaMoKuData = value; } }
    public BrawlCSData BrawlCSData { get { return m_BrawlCSData; } set { m_BrawlCSData = value; } }
    public int WorldBossDropNPCId { get { return m_WorldBossDropId; } set { m_WorldBossDropId = value; } }
    public bool IsChangeJobRedPoint { get { return m_IsChangeJobRedPoint; } set { m_IsChangeJobRedPoint = value; } }

    public bool FriendTip { get { return m_FriendTip; } set { m_FriendTip = value; } }
    public int WarehouseIndex { get { return m_WarehouseIndex; } set { m_WarehouseIndex = value; } }

    public ArtifactData m_ArtifactData;
    public ArtifactData ArtifactData { get { return m_ArtifactData; } }

    private int m_CurXiLianStrengthenEquip = -1;

    private int m_CurGodEngineryItemQuality = -1;
    private int m_CurLingGangItemQuality = -1;
    private int m_CurGodEngineryId = -1;
    private int m_CurSkillIndex = -1;
    private int m_CurShenTongIndex = -1;

    public int CurXiLianStrengthenEquip { get { return m_CurXiLianStrengthenEquip; } set { m_CurXiLianStrengthenEquip = value; } }
    public int CurGodEngineryId { get { return m_CurGodEngineryId; } set { m_CurGodEngineryId = value; } }
    public int CurGodEngineryItemQuality { get { return m_CurGodEngineryItemQuality; } set { m_CurGodEngineryItemQuality = value; } }
    public int CurLingGangItemQuality { get { return m_CurLingGangItemQuality; } set { m_CurLingGangItemQuality = value; } }
    public int CurShenTongIndex { get { return m_CurShenTongIndex; } set { m_CurShenTongIndex = value; } }
    public int CurSkillIndex { get { return m_CurSkillIndex; } set { m_CurSkillIndex = value; } }

    public int GuildPosition = 0;
    public string GuildName;
    public string PartnerName;
    public long PartnerGuid = -1;
    public long DivorceCD = 0;
    public long PartnerDate;

    public int PartnerMenPai;

    //该角色伴侣的捏脸数据
    public SMDKneadFaceFinalData PartnerKneadfaceData;
    public int PartnerHairId;
    public AvatarColorInfo PartnerHairInfo;

    public Games.LogicObj.Obj_OtherPlayer FocusOtherPlayer;//侠魄（情缘）信物使用之后，记录主角色与另一半的关系，用于UI点击查看角色界面时用到

    #region 婚礼相关字段
    //记录角色婚戒的有效性和ID
    public string MemMarryName;
    //记录媒人婚礼类型
    public int MemMarryType;
    public int TemporaryMarryType ;
    public long MemMarryTime;
    public int MyHunLiId;
    //婚礼播放新人姓名数据
    public SMDMarryPlayerInfo XinRen_1;

    public SMDMarryPlayerInfo XinRen_2;

    public int HunLiId;

    #endregion

    #region 帮派建设
    public int GuildLevel;
    public List<SMDGuildLuckyPacket> GuildLuckyPacketList;
    public int GuildDinnerQuestionId;
    public string GuildDinnerAnswerPlayerName;
    public int GuildDinnerAnswerPlayerNum;
    public long GuildDinnerQuestionTime;
    public bool GuildDinnerQuestionState;
    public int GuildBossCount;
    public int GuildBossId;
    public int GuildBossItemCount;
    public int GuildBossState;
    public int GuildBossLevel;
    #endregion

    #region 全民送红包活动
    public List<SMDGuildLuckyPacket> GlobalLuckyPacketList;
    private bool m_IsFromGlobalLuckPacket = false;
    public bool IsFromGlobalLuckPacket { get { return m_IsFromGlobalLuckPacket; } set { m_IsFromGlobalLuckPacket = value; } }

    public int FreeAndPersonBossFlag { get { return m_FreeAndPersonBossFlag; } set { m_FreeAndPersonBossFlag = value; } }
    private int m_FreeAndPersonBossFlag = -1;
    #endregion

    #region 婚礼系统

    public List<SMDMarryPlayerInfo> MarryApplyList;
    public List<SMDMarryPlayerInfo> MarryBinKeList;
    public int GuildDuoMaoMaoPoint;
    public long GuildDuoMaoMaoHighTime = 0; //如果上午的时间总和+在场上的时间大于一个小时则不能再入场
    public long GuildDuoMaoMaoLowTime= 0 ;
    public int DuoMaoMaoSceneHighNum=0; 
    public int DuoMaoMaoSceneLowNum=0; 
    public int HunLiPeopleMaxNum=0;
    #endregion

    //福利吧数据
    SMDFanLiFuData m_CollectSuitData;

    public SMDFanLiFuData CollectSuitData { get { return m_CollectSuitData; } set { m_CollectSuitData = value; } }

    List<SMDWuShuangSuit> m_RongYaoAwakeData = new List<SMDWuShuangSuit>();
    public int ActiveChangeShenTongId;
    public UIEventListener.VoidDelegate DropListItemOnClick;
    public List<SMDWuShuangSuit> RongYaoAwakeData { get { return m_RongYaoAwakeData; } set { m_RongYaoAwakeData = value; } }

    /// 打开指定场景UI
    public int GuildSceneInstId { get { return m_GuildSceneId; } set { m_GuildSceneId = value; } }

    public SMDGuildAlert GuildAlert { get { return m_GuildAlert; } set { m_GuildAlert = value; } }

    public SMDOfflineReward OffLineReward{ get { return m_OffLineReward; } set { m_OffLineReward = value; } }
    #region 节日商店
    public List<FestivalShopItemInfo> FestivalShopInfo { get { return m_FestivalShopInfo; } set { m_FestivalShopInfo = value; } }
    public List<FestivalShopItemInfo> FestivalShopInfo2 { get { return m_FestivalShopInfo2; } set { m_FestivalShopInfo2 = value; } }
    public List<FestivalShopItemInfo> FestivalShopInfo3 { get { return m_FestivalShopInfo3; } set { m_FestivalShopInfo3 = value; } }
    public List<FestivalShopItemInfo> FestivalShopInfo4 { get { return m_FestivalShopInfo4; } set { m_FestivalShopInfo4 = value; } }
    public List<FestivalShopItemInfo> FestivalShopInfo5 { get { return m_FestivalShopInfo5; } set { m_FestivalShopInfo5 = value; } }
    public List<FestivalShopItemInfo> FestivalShopInfo6 { get { return m_FestivalShopInfo6; } set { m_FestivalShopInfo6 = value; } }
    #endregion

    public bool GuildAlertType { get { return m_guildAlertType; } set { m_guildAlertType = value; } }
    public List<int> GuildGroupRedPoint { get { return m_guildGroupRedPoint; } set { m_guildGroupRedPoint = value; } }

	private List<long> m_ApplyGuildId = new List<long>();
	public List<long> ApplyGuildId { get { return m_ApplyGuildId; } set { m_ApplyGuildId = value; } }

	private List<long> m_InviteGuildId = new List<long>();
	public List<long> InviteGuildId { get { return m_InviteGuildId; } set { m_InviteGuildId = value; } }
    //飞行数据
    public FlyData FlyData{get; set;}
	//拍卖数据
	AuctionData m_AuctionData = null;
    public AuctionData AuctionData { get { return m_AuctionData; } }
    private int m_AuctionItemType = 0;
    public int AuctionItemType { get { return m_AuctionItemType; } set { m_AuctionItemType = value; } }
    private int m_AuctionUIControl = 0;
    public int AuctionUIControl { get { return m_AuctionUIControl; } set { m_AuctionUIControl = value; } }
	//星辰阵法
	private int m_SelStarSkyIndex = -1;
    public int SelStarSkyIndex { get { return m_SelStarSkyIndex; } set { m_SelStarSkyIndex = value; } }

    //荣誉数据
    HonorData m_honorData;
    public HonorData HonorData { get { return m_honorData; } set { m_honorData = value; } }

    PvPContestData m_pvpContestData;
    public PvPContestData PvPContestData { get { return m_pvpContestData; } set { m_pvpContestData = value; } }

    private int m_PvpCamp;
    private int m_BattleCamp;
    private int m_QXSubmitType;
    public int PvpCamp { get { return m_PvpCamp; } set { m_PvpCamp = value; } }
    public int BattleCamp { get { return m_BattleCamp; } set { m_BattleCamp = value; } }
    public int QXSubmitType { get { return m_QXSubmitType; } set { m_QXSubmitType = value; } }
	  
    //阵法数据
    ZhenFaData m_ZhenFaData;
	public long Poses { get;set;}

    public ZhenFaData ZhenFaData
    {
        get { return m_ZhenFaData; }
        set { m_ZhenFaData = value; }
    }

    private int m_CurStorySceneId = -1;
    public int CurStorySceneId { get { return m_CurStorySceneId; } set { m_CurStorySceneId = value; } }

    private long m_CopyScenePass;
    public long CopyScenePass { get { return m_CopyScenePass; } set { m_CopyScenePass = value; } }

    private CopySceneEndData m_copySceneEndData;
    public CopySceneEndData CopySceneEndData { get { return m_copySceneEndData; } set { m_copySceneEndData = value; } }

    #region 组队内存数据
    TeamShipData m_TeamShipData;
    public TeamShipData TeamShipData { get { return m_TeamShipData; } set { m_TeamShipData = value; } }
    #endregion

    #region 商店数据

    private int m_ShopRefreshType = -1;
    private int m_ShopRefreshTime = -1;
    private bool m_ShopCanRefreshByHand = false;
    private int m_ShopRefreshByHandMoneyType = -1;
    private int m_ShopRefreshByHandMoneyNum = 0;

    List<SMDFreeGiftUnit> m_FreeGiftList = new List<SMDFreeGiftUnit>();

    public int ShopRefreshType { get { return m_ShopRefreshType; } set { m_ShopRefreshType = value; } }

    public int ShopRefreshTime { get { return m_ShopRefreshTime; } set { m_ShopRefreshTime = value; } }

    public bool ShopCanRefreshByHand { get { return m_ShopCanRefreshByHand; } set { m_ShopCanRefreshByHand = value; } }

    public int ShopRefreshByHandMoneyType { get { return m_ShopRefreshByHandMoneyType; } set { m_ShopRefreshByHandMoneyType = value; } }

    public int ShopRefreshByHandMoneyNum { get { return m_ShopRefreshByHandMoneyNum; } set { m_ShopRefreshByHandMoneyNum = value; } }

    public List<SMDFreeGiftUnit> FreeGiftList { get { return m_FreeGiftList; } set { m_FreeGiftList = value; } }

    #endregion

    #region 活动数据

    private int m_TotalActivityNum = 0;
    /// <summary>
    /// The getter reads ActivityTotalNum from the mission manager on every call. The setter, and
    /// CleanUp, only store into m_TotalActivityNum, which this getter does not read.
    /// </summary>
    public int TotalActivityNum { get { return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.ActivityTotalNum); } set { m_TotalActivityNum = value; } }

    private Tab_ActivityBase m_SelectActivityItem = null;
    public Tab_ActivityBase SelectActivityItem { get { return m_SelectActivityItem; } set { m_SelectActivityItem = value; } }

    #endregion

    #region 血脉数据

    Games.Blood.BloodData m_BloodData = null;
    public Games.Blood.BloodData BloodData { get { return m_BloodData; } set { m_BloodData = value; } }

    #endregion

    /// <summary>
    /// 256 bytes, replaced by a new zeroed array in CleanUp. Because the field is public, code that
    /// changes bytes in place or assigns the field directly fires no Event_OnChangeFunctionOpen;
    /// only the FunctionOpen setter does.
    /// </summary>
    public byte[] m_FunctionOpen = new byte[256];
    /// <summary>
    /// Assigning a whole array stores it first and then fires Event_OnChangeFunctionOpen with a
    /// null argument, so the event fires only once the new array is already in place.
    /// </summary>
    public byte[] FunctionOpen
    {
        get { return m_FunctionOpen; }
        set
        {
            m_FunctionOpen = value;
            CEventManager.Instance.FireEvent(EEventType.Event_OnChangeFunctionOpen, null);
        }
    }

    public AvatarData m_AvatarData = null;

    public AvatarData AvatarData { get { return m_AvatarData; } set { m_AvatarData = value; } }

    #region VIP
    //VIP等级
   public int m_VipLvl = 0;
    //VIP经验
	private int m_VipExp;
    //VIP有效时间
	private long m_VipTime;
    private int m_OldVipLvl;
    public long m_LoginTime;
    public int VipLvl { get { return m_VipLvl; } set { m_VipLvl = value; } }

    public int OldVipLvl{ get { return m_OldVipLvl; } set { m_OldVipLvl = value; } }
    
    public int VipExp { get { return m_VipExp; } set { m_VipExp = value; } }

    public long LoginTime { get { return m_LoginTime; } set { m_LoginTime = value; } }

    public long VipTime { get { return m_VipTime; } set { m_VipTime = value; } }
    #endregion

    #region 副本
    private long m_MaxExpCS;
    public long MaxExpCS { get { return m_MaxExpCS; } set { m_MaxExpCS = value; } }
    #endregion

    public int m_nCurSceneInstId = -1;
    public int CurSceneInstId { get { return m_nCurSceneInstId; } }
    private int m_ServerLevel;
    public int ServerLevel { get { return m_ServerLevel; } set { m_ServerLevel = value; } }
    /// <summary>
    /// Updates the scene class id and instance id together. CurSceneClassId is a public field
    /// declared near the end of the class, and CurSceneInstId exposes the instance id read-only.
    /// CleanUp resets neither, so both keep the last scene passed in; before any call they are -1.
    /// </summary>
    public void SetSceneId(int nClassId, int nInstId)
    {
		CurSceneClassId = nClassId;
		m_nCurSceneInstId = nInstId;
    }

    private long m_SilenceTime;
    public long SilenceTime { get { return m_SilenceTime; } set { m_SilenceTime = value; } }

    #region 背包仓库
    public Games.Item.CItemContainer m_oBackPack;
    private Games.Item.CItemContainer m_oTmpBackPack;
    private int m_oBagSizeYBUnLocked;
    private int m_nWarehouseSizeUnLocked;
    public Games.Item.CItemContainer m_oEquipPack;
    Games.Item.WarehouseData m_WarehouseData;
    Games.Item.TreasureWarehouseData m_TreasureWarehouseData;
    private int m_BagSizeDefault;
    public Games.Item.WarehouseData WarehouseData { get { return m_WarehouseData; } set { m_WarehouseData = value; } }
    public Games.Item.TreasureWarehouseData TreasureWarehouseData { get { return m_TreasureWarehouseData; } set { m_TreasureWarehouseData = value; } }
    /// <summary>
    /// The setter always stores the new value. When the value shrinks it first logs a warning; an
    /// equal value is stored silently. Example: current 20, setting 30 stores 30; setting 10 logs
    /// and then stores 10. TotalBagSize adds BagSizeDefault to this value.
    /// </summary>
    public int BagSizeYBUnlock
    {
        get { return m_oBagSizeYBUnLocked; }
        set
        {
            if (m_oBagSizeYBUnLocked < value)
                m_oBagSizeYBUnLocked = value;
            else
            {
                if (m_oBagSizeYBUnLocked > value)
                    LogModule.WarningLog("PlayerData.BagSizeYBUnlock is Less than value .");
                m_oBagSizeYBUnLocked = value;
            }
        }
    }
    public int WarehouseSizeUnLocked { get { return m_nWarehouseSizeUnLocked; } set { m_nWarehouseSizeUnLocked = value; } }
    /// <summary>
    /// Derived, not stored: BagSizeYBUnlock + BagSizeDefault. Example: default 40 and 20 unlocked
    /// give 60. CleanUp reads it to size the new backpack after zeroing the unlocked count, and
    /// since BagSizeDefault is not reset, the backpack gets whatever default was last set, which is
    /// 0 on the first construction.
    /// </summary>
    public int TotalBagSize { get { return BagSizeYBUnlock + BagSizeDefault; } }

    public long RechargeGiftTime { get { return m_RechargeGiftTime; } set { m_RechargeGiftTime = value; } }

    /// <summary>
    /// A fixed base of 60 plus WarehouseSizeUnLocked; for example 12 unlocked gives 72. CleanUp
    /// sets the unlocked part to 0, leaving 60.
    /// </summary>
    public int TotalWarehouseSize { get { return WarehouseSizeUnLocked + 60; } }
    public int BagSizeDefault { get { return m_BagSizeDefault; } set { m_BagSizeDefault = value; } }
    #endregion

    #region 离线挂机奖励
    public GC_OfflineReward OfflineRewardMsg { get; set; }
    /// <summary>
    /// Each assignment stores the minutes and then fires Event_UpdateOCTime, even when the value is
    /// unchanged. CleanUp writes m_OCMinutes directly, so a reset fires no event.
    /// </summary>
    public int OCMinutes {
        get { return m_OCMinutes; }
        set { m_OCMinutes = value; CEventManager.Instance.FireEvent(EEventType.Event_UpdateOCTime, null); }
    }
    public float ExpRate { get; set; }
    #endregion

    public int ProcessingChangeJobLevel { get; set; }
    public int ProcessingChangeJobStage { get; set; }

    private GC_YunGou_Ret m_CacheYunGouData;

    private int m_OCMinutes = 0;

    private bool m_GuildWarehouseIsShowMyEquip;
    public bool GuildWarehouseIsShowMyEquip { get { return m_GuildWarehouseIsShowMyEquip; } set { m_GuildWarehouseIsShowMyEquip = value; } }

    #region 提升
    VIPInvestData m_VIPInvestData = new VIPInvestData();
    public VIPInvestData VIPInvestData
    {
        get { return m_VIPInvestData; }
    }
    RealPayInvestData m_RealPayInvestData;
    public RealPayInvestData RealPayInvestData{get { return m_RealPayInvestData; } }
    #endregion

    #region 高爆返利
    /// <summary>
    /// Maps Tab_RMB ids to red-point flags. CleanUp replaces it with an empty dictionary and
    /// InitRMBRedDic fills it lazily on first use.
    /// </summary>
    Dictionary<int, bool> m_RMBGiftRedPointDic;
    /// <summary>
    /// Runs only while the dictionary is empty: it scans Tab_RMB and adds each row whose ShopId is
    /// 2 with its red point on. Once filled it returns at once, so only CleanUp, by swapping in an
    /// empty dictionary, makes it scan again. If no row matches, the dictionary stays empty and
    /// each call repeats the scan. An ID repeated among matching rows would make Add throw.
    /// </summary>
    public void InitRMBRedDic()
    {
        if (m_RMBGiftRedPointDic.Count > 0)
            return;
        var list = DataInstance<Tab_RMB>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].ShopId != 2)
                continue;
            m_RMBGiftRedPointDic.Add(list[i].ID, true);
        }
    }

    /// <summary>
    /// Fills the dictionary first if needed, then returns the stored flag. Ids not in the
    /// dictionary, because they are not shop 2 rows or not in Tab_RMB at all, read as false.
    /// </summary>
    public bool GetRMBRedPoint(int nRmbId)
    {
        InitRMBRedDic();
        bool bRedPoint = false;
        if (m_RMBGiftRedPointDic.TryGetValue(nRmbId, out bRedPoint))
            return bRedPoint;
        return false;
    }

    /// <summary>
    /// Changes only ids already present and does not call InitRMBRedDic, so calling it before the
    /// dictionary has been filled, or with an unknown id, has no effect.
    /// </summary>
    public void SetRMBRedPoint(int nRmbId, bool bShow)
    {
        if (m_RMBGiftRedPointDic.ContainsKey(nRmbId))
            m_RMBGiftRedPointDic[nRmbId] = bShow;
    }

    /// <summary>
    /// Sets every known flag to false but keeps the keys, so InitRMBRedDic will not refill them
    /// with true. Keys are copied to a list first so the loop can write through the indexer without
    /// enumerating the dictionary it is changing.
    /// </summary>
    public void ClearAllRMBRedPoint()
    {
        List<int> nKeyList = new List<int>();
        nKeyList.AddRange(m_RMBGiftRedPointDic.Keys);
        for (int i = 0; i < nKeyList.Count; i++)
        {
            m_RMBGiftRedPointDic[nKeyList[i]] = false;
        }
    }
    List<RMBGiftCD> m_RMBGiftCDList;
    public List<RMBGiftCD> RMBGiftCDList { get { return m_RMBGiftCDList; } set { m_RMBGiftCDList = value; } }
    #endregion

    #region 道具寻宝
    private int m_FlowerCount;
    private int m_BombCount;
    private long m_LastFlowerUseTime;
    private long m_LastBombUseTime;
    public long LastFlowerUseTime { get { return m_LastFlowerUseTime; } set { m_LastFlowerUseTime = value; } }
    public long LastBombUseTime { get { return m_LastBombUseTime; } set { m_LastBombUseTime = value; } }
    public int FlowerCount { get { return m_FlowerCount; } set { m_FlowerCount = value; } }
    #endregion
    public bool IsOpenLevelPanel { get { return m_OpenLevelPanel; } set { m_OpenLevelPanel = value; } }
    private bool m_IsGetEquipByGuildWarehouse;
    public bool IsGetEquipByGuildWarehouse { get { return m_IsGetEquipByGuildWarehouse; } set { m_IsGetEquipByGuildWarehouse = value; } }
    public int BombCount { get { return m_BombCount; } set { m_BombCount = value; } }

    #region 精彩活动推送
    /// <summary>
    /// CleanUp replaces this field-level list. CacheActivityIds is getter-only and hands out the
    /// list itself, so changes made through it land in this object until the next reset.
    /// </summary>
    List<int> m_CacheActivityIds = new List<int>();
    public List<int> CacheActivityIds { get { return m_CacheActivityIds; } }
    #endregion

    bool m_isTopRightAutoExitOnShow = false;
    public bool IsTopRightAutoExitOnShow { get { return m_isTopRightAutoExitOnShow; } set { m_isTopRightAutoExitOnShow = value; } }
    #region 试练塔副本
    public int CurTowerId { get { return m_curTowerId; } set { m_curTowerId = value; } }
    #endregion
    #region 世界BOSS副本
    public int SLBossAllTime { get { return m_SLBossAllTime; } set { m_SLBossAllTime = value; } }
    #endregion
    #region　副本结算数据

    bool m_bIsCopySceneUI = false;
    public bool IsCopySceneUI { get { return m_bIsCopySceneUI; } set { m_bIsCopySceneUI = value; } }
    #endregion

    public bool IsAuctionTip { get { return m_IsAuctionTip; } set { m_IsAuctionTip = value; } }
    public bool IsGuildWarehouse { get { return m_IsGuildWarehouse; } set { m_IsGuildWarehouse = value; } }
    public bool IsComareSelf { get { return m_IsCompareSelf; } set { m_IsCompareSelf = value; } }

    #region 角色pk属性
    private List<int> m_GuildFormationList;
    private int m_PkValue;
	private long m_ReducePkValueTime;
    public int PkValue { get { return m_PkValue; } set { m_PkValue = value; } }

    public List<int> GuildFormationList { get { return m_GuildFormationList; } set { m_GuildFormationList = value; } }
    public long ReducePkValueTime { get { return m_ReducePkValueTime; } set { m_ReducePkValueTime = value; } }
    
    #endregion

    #region 角色创建时间
    private long m_CreateTime = 0;

    public long CreateTime { get { return m_CreateTime; } set { m_CreateTime = value; } }
    #endregion
    #region 角色升级时间
    private long m_levelupTime = 0;

    public long LevelUpTime { get { return m_levelupTime; } set {
            m_levelupTime = value;
        } }

    #endregion

    #region 高铺活动红点状态位
    /// <summary>
    /// The monthly-card red point starts true and CleanUp restores it to true; the
    /// equipment-treasure and tower red points reset to false.
    /// </summary>
    bool m_IsYueKaRedPoint = true;
    public bool IsYueKaRedPoint { get { return m_IsYueKaRedPoint; } set { m_IsYueKaRedPoint = value; } }
    bool m_IsEquipTreasurePoint = false;
    public bool IsEquipTreasurePoint { get { return m_IsEquipTreasurePoint; } set { m_IsEquipTreasurePoint = value; } }
    bool m_IsTowerRedPoint = false;
    public bool IsTowerRedPoint { get { return m_IsTowerRedPoint; } set { m_IsTowerRedPoint = value; } }
    #endregion

    bool m_IsShowGuildwarehouse = false;
    public bool IsShowGuildwarehouse { get { return m_IsShowGuildwarehouse; } set { m_IsShowGuildwarehouse = value; } }
    bool m_IsOfflineRewardRedPoint = false;
    public bool IsOfflineRewardRedPoint { get { return m_IsOfflineRewardRedPoint; } set { m_IsOfflineRewardRedPoint = value; } }
    bool m_IsFirstChar = false;
    public bool IsFirstChar { get { return m_IsFirstChar; } set { m_IsFirstChar = value; } }

    bool m_IsFindReward;
    public bool IsFindReward { get { return m_IsFindReward; } set { m_IsFindReward = value; } }
    int m_RechargeAndConsume;
    public int RechargeAndConsume { get { return m_RechargeAndConsume; } set { m_RechargeAndConsume = value; } }

    bool m_IsAvaterShop;
    public bool IsAvaterShop { get { return m_IsAvaterShop; } set { m_IsAvaterShop = value; } }
    bool m_IsHunLiAdd;
    public bool IsHunLiAdd { get { return m_IsHunLiAdd; } set { m_IsHunLiAdd = value; } }

    #region 福利开关
    private long m_RechargeGiftTime;
    private bool m_IsOpenFuLi;
    private bool m_IsOpenRecharge;
    private bool m_IsOpenRecharge2;
    private bool m_IsOpenYuanBaoTouZi;
    private bool m_IsOpenYuanBaoTouZiPlus;
    private bool m_IsOpenZhanJia;
    private bool m_IsOpenRechargeNew;
    private bool m_IsOpenBOSSTouZi;
    private int bShowXingHunZhuanTelvarelId;
    private bool IsGuildBlessTab;
    private bool m_IsSLbossRecomm;
    public bool m_bIsGotoCopySceneShop;
    private bool m_IsOpenKaiFuPaiHang;

    public bool IsOpenKaiFuPaiHang { get { return m_IsOpenKaiFuPaiHang; } set { m_IsOpenKaiFuPaiHang = value; } }
    public bool IsOpenRecharge { get { return m_IsOpenRecharge; } set { m_IsOpenRecharge = value; } }
    public bool IsOpenRecharge2 { get { return m_IsOpenRecharge2; } set { m_IsOpenRecharge2 = value; } }
    public bool IsOpenYuanBaoTouZi { get { return m_IsOpenYuanBaoTouZi; } set { m_IsOpenYuanBaoTouZi = value; } }
    public bool IsOpenRechargeNew { get { return m_IsOpenRechargeNew; } set { m_IsOpenRechargeNew = value; } }
    public bool IsOpenYuanBaoTouZiPlus { get { return m_IsOpenYuanBaoTouZiPlus; } set { m_IsOpenYuanBaoTouZiPlus = value; } }
    public bool IsOpenZhanJia { get { return m_IsOpenZhanJia; } set { m_IsOpenZhanJia = value; } }
    public bool IsOpenBOSSTouZi { get { return m_IsOpenBOSSTouZi; } set { m_IsOpenBOSSTouZi = value; } }
    public int ShowXingHunZhuanTelvarelId { get { return bShowXingHunZhuanTelvarelId; } set { bShowXingHunZhuanTelvarelId = value; } }
    public bool bIsGuildBlessTab { get { return IsGuildBlessTab; } set { IsGuildBlessTab = value; } }
    public bool IsSLbossRecomm { get { return m_IsSLbossRecomm; } set { m_IsSLbossRecomm = value; } }
    public bool IsGotoCopySceneShops { get { return m_bIsGotoCopySceneShop; } set { m_bIsGotoCopySceneShop = value; } }
    public bool IsOpenFuLi { get { return m_IsOpenFuLi; } set { m_IsOpenFuLi = value; } }
    #endregion

    #region 武器熔炼
    public List<SMDRechargeActivityData> NewRechareDataList
    {
        get { return m_NewRechareDataList; }
        set { m_NewRechareDataList=value; }
    }

    public List<SMDSmeltBody> SmeltBodyList
    {
        get { return m_SmeltBodyList; }
        set { m_SmeltBodyList = value; }
    }

    public List<SMDSmeltBodyElement> SmeltBodyElementList
    {
        get { return m_SmeltBodyElementList; }
        set { m_SmeltBodyElementList = value; }
    }

    public List<SMDGodEquipStr> GodEquipStrengthenList
    {
        get { return m_GodEquipStrengthenList; }
        set { m_GodEquipStrengthenList = value; }
    }

    public List<int> EquipStrengthenLvl
    {
        get { return m_EquipStrengthenLvl; }
        set { m_EquipStrengthenLvl = value; }
    }

    public List<int> EquipStrengthenExp
    {
        get { return m_EquipStrengthenExp; }
        set { m_EquipStrengthenExp = value; }
    }

    public List<int> EquipShenBingLevel
    {
        get { return m_EquipShenBingLevel; }
        set { m_EquipShenBingLevel = value; }
    }

    public List<int> EquipBaoShiLevel
    {
        get { return m_EquipBaoShiLevel; }
        set { m_EquipBaoShiLevel = value; }
    }

    public List<long> EquipXiLianAttrAndValue { get { return m_XiLianAttrValue; } set { m_XiLianAttrValue = value; } }
    public List<int> GodEngineryLvl { get { return m_GodEngineryLvl; } set { m_GodEngineryLvl = value; } }
    public List<int> GodEngineryExp { get { return m_GodEngineryExp; } set { m_GodEngineryExp = value; } }
    #endregion

    #region 充值标签
    private List<SMDGoldenBadgeData> m_HuiJiDataList;
    public List<SMDGoldenBadgeData> HuiJiData { get { return m_HuiJiDataList; } set { m_HuiJiDataList = value; } }

    private int m_ChongJiGiftID;
    private int m_BiChongID;
    private int m_NewFirstID;
    private int m_zeroPurchaseID;
    private int m_RMBRechargeID;
    private int m_BossGaoBaoID;
    public int ChongJiGiftTABID { get { return m_ChongJiGiftID; } set { m_ChongJiGiftID = value; } }
    public int BiChongTabID { get { return m_BiChongID; } set { m_BiChongID = value; } }
    public int NewFirstTabID { get { return m_NewFirstID; } set { m_NewFirstID = value; } }
    public int ZeroPurchaseTabID { get { return m_zeroPurchaseID; } set { m_zeroPurchaseID = value; } }
    public int RMBRechargeTabID { get { return m_RMBRechargeID; } set { m_RMBRechargeID = value; } }
    public int BOSSGaoBaoID { get { return m_BossGaoBaoID; } set { m_BossGaoBaoID = value; } }

    private JuBaoData m_jubaoData;
    public JuBaoData JubaoData { get {return m_jubaoData; }}
    #endregion

    /// <summary>
    /// All initial state comes from CleanUp. Field initialisers run before it, so where both set a
    /// field, for example m_Money or m_PetSoulStoneData, CleanUp's new instance is the one that
    /// stands.
    /// </summary>
    public PlayerData()
	{
		CleanUp();
	}
	//清除数据-UI行数据必须先CleanUp 到LuaObject
	public void CleanUp()
	{
		//重置玩家基本属性
		m_MainPlayerBaseAttr = new BaseAttr();
		//背包
		m_oBagSizeYBUnLocked = 0;
		m_nWarehouseSizeUnLocked = 0;
		// Order matters here: the unlocked bag count is zeroed first, so TotalBagSize equals
		// BagSizeDefault when the new backpack is built. The equipment pack and the temporary bag
		// that follow get fixed sizes of 8 and 20.
		m_oBackPack = new Games.Item.CItemContainer(TotalBagSize);	
		m_oEquipPack = new Games.Item.CItemContainer(8);
        m_TipItem = null;
        m_TipAuctionItem = null;
        m_OtherEquip = null;
        m_oTmpBackPack = new Games.Item.CItemContainer(20);
        m_ItemCtrl = null;
        m_EnterSceneCache = new PlayerEnterSceneCache();
       
        m_MountId = -1;
        m_FellowContainer = new Games.Fellow.FellowContainer();
        m_FellowPlayerEffect = false;
        m_FellowSkillCDTime = 0;

        // Allocates the fixed 50 skill slots and cleans each, so later code can index any slot
        // without a null check.
        m_OwnSkillInfo = new OwnSkillData[50];
        for (int i = 0; i < 50; i++)
        {
            m_OwnSkillInfo[i] = new OwnSkillData();
            m_OwnSkillInfo[i].CleanUp();
        }
        m_MenPaiSkills = new List<int>();
		//被动技能 - 临时技能
        m_PassiveSkillList = new List<int>();
		m_realmAddAttributeId = new List<int>();
        m_CopySceneParam = new List<int>();
        m_TmpSkillInfo = new Dictionary<int, OwnSkillData>();
        
        m_bIsCanPKLegal = false;
        m_ShenYuGoToShop = false;
        // 角色金钱
        m_Money = new MONEY();
        m_nVipCost = -1;
        //角色状态
        m_ClientImpactInfo = new List<ClientImpactInfo>();
		// After every reset the impact list starts with this one entry built from the constants
		// shown; IsHaveTianQianBuff searches the same list.
		m_ClientImpactInfo.Add(new ClientImpactInfo(11100, -1, true));

        // 角色外形
        m_ModelVisualID = -1;
        // PK模式
        m_nPkModle = -1;
        //记录角色体力下降时间  
        m_StaminaCountDown = -1;
        //记录角色隐身等级
        m_nStealthLev = 0;
        //下次自动任务查看时间
        m_MissionSortList = new List<MissionPriority>();
        m_AttrData = new RoleAttrData();
        m_AttrData.CleanUp();

        m_cardGameData = new CardGameData();
        m_cardGameData.CleanUp();

        m_miniMapData = new MiniMapData();
        m_miniMapData.CleanUp();
        m_CardExpandData = new CardExpandData();
        m_CardExpandData.CleanUp();
        
        m_realmData = new RealmData();

        m_skillRedPointManger = new SkillLevelUpRedPointManager();
        m_realmData.CleanUp();

        m_wingData = new WingData();
        m_wingData.CleanUp();
        m_lifeSkillData = new LifeSkillData();
        m_lifeSkillData.CleanUp();
        m_inlayData = new InlayData();
        m_inlayData.CleanUp();

        m_AutoEquip = new AutoEquipItem();

        m_StarSoulData = new StarSoulData();

        m_MaiDianStarSoulData = new MaiDianStarSoul();

        m_WarPetData = new WarPetData();

        // Goes through the PetData property, which assigns m_PetData, so the instance from the
        // field initialiser is replaced.
        PetData = new PetData();
        m_PetSoulStoneData = new PetSoulStoneData();
        LastRequstPickUpTime = 0;
        m_CuiTiExp = 0;
        m_CuiTiLvl = 0;
        m_TatoolLvl = 0;
        tepNewRechargeID = -1;
        m_SmeltBodyList = new List<SMDSmeltBody>();
        m_SmeltBodyElementList = new List<SMDSmeltBodyElement>();
        m_GodEquipStrengthenList = new List<SMDGodEquipStr>();
        //角色地图传送位置
        m_ChatUrlPosition = Vector3.zero;
        m_ParentTranform = null;
		this.FlyData = new FlyData();

        #region 拍卖数据
        m_AuctionData = new AuctionData();
        m_AuctionItemType = 0;
        m_AuctionUIControl = 0;
        #endregion
        //星辰阵法
        m_SelStarSkyIndex = -1;

        m_honorData = new HonorData();
        m_honorData.CleanUp();

        m_pvpContestData = new PvPContestData();
        m_pvpContestData.CleanUp();

        #region 系统商店ui打开请求参数数据
        m_ShopRefreshType = -1;
        m_ShopRefreshTime = -1;
        m_ShopCanRefreshByHand = false;
        m_ShopRefreshByHandMoneyType = -1;
        m_ShopRefreshByHandMoneyNum = 0;
        m_DimensionId = 0;
        m_MissionEventId = -1;
        #endregion

        m_ZhenFaData = new ZhenFaData();

        Poses = 0;
        m_CopySceneStage = 0;
        m_CurStorySceneId = -1;

        #region 组队内存数据
        m_TeamShipData = new TeamShipData();
        #endregion

        #region 活动数据
        m_TotalActivityNum = 0;
        m_SelectActivityItem = null;
        #endregion

        m_BloodData = new Games.Blood.BloodData();

        m_IsShowGetPath = false;
        m_TipIsRight = false;
        m_WarehouseIndex = -1;
        m_CopyScenePass = 0;
        // Replaces the function-open bytes through the field, not the FunctionOpen setter, so a
        // reset does not fire Event_OnChangeFunctionOpen.
        m_FunctionOpen = new byte[256];

        // MissionSectionData is created only here and cleared at once; its getter exposes the
        // instance with no setter.
        m_missionSectionData = new MissionSectionData();
        m_missionSectionData.ClearData();

        m_AvatarData = new AvatarData();

        m_VipLvl = 0;
        m_OldVipLvl = 0;

        #region 角色pk属性
        m_PkValue = 0;
        m_ReducePkValueTime = 0;
        GuildFormationList = new List<int>();

        #endregion

        #region 死亡记录
        m_LastDeathTime = -1;
        m_KillerName = null;
        m_KillerGuid = 0;
        #endregion

        #region 副本数据
        m_CopySceneId = 0;
        m_CopySceneLeftMillSecs = 0;
        m_CopySceneEvaluetion = -1;
        m_CopySceneUserParam = new List<int>();
        m_CSEvaluetionStage = 0;
        m_CurCopySceneEndTime = 0;
        m_CurCopySceneReliveTimes = 0;
        #endregion
        m_IsCompareSelf = false;
        #region 拍卖
        m_IsAuctionTip = false;
        #endregion

        #region 帮派
        m_IsGuildWarehouse = false;
        #endregion
        m_ServerLevel = 0;

        m_WarehouseData = new Games.Item.WarehouseData();
        m_TreasureWarehouseData = new Games.Item.TreasureWarehouseData();
        m_PvpCamp = 1;

        m_IsChangeJobRedPoint = true;

        m_FriendTip = false;

        m_SilenceTime = 0;

        m_bIsCopySceneUI = false;
        //炼器数据
        m_EquipStrengthenLvl = new List<int>();
        m_EquipStrengthenExp = new List<int>();
        m_EquipShenBingLevel = new List<int>();
        m_EquipBaoShiLevel = new List<int>();

        m_CacheActivityIds = new List<int>();
        m_copySceneEndData = new CopySceneEndData();
        m_copySceneEndData.CleanUp();

        WorldBossData = new WorldBossData();
        //芯神仪数据
        m_XiLianAttrValue = new List<long>();
        m_GodEngineryLvl = new List<int>();
        m_GodEngineryExp = new List<int>();
        m_bIsInMoneyCopyScene = false;
        m_ExpCSData = new ExpCSData();
        m_JuHunCSData = new JuHunCSData();
        m_QianFaMoKuData = new QianFaMoKuData();
        m_OpenLevelPanel = false;
        m_BrawlCSData = new BrawlCSData();

        ProcessingChangeJobLevel = 0;
        ProcessingChangeJobStage = 0;

        m_OCMinutes = 0;

        m_ArtifactData = new ArtifactData();

        // ClearEquipSuitStoneData already stores the new dictionary in m_EquipSuitStoneData and
        // returns it, so assigning its result again leaves the same instance in place.
        m_EquipSuitStoneData = ClearEquipSuitStoneData();
        m_EquipFusionData = new List<SMDEquipFusionData>();
        m_StarWishBottlesData = new List<SMDStarWishBottleData>();

        m_GreetingCardList = new List<SMDGreetingCard>();

        RuneData = new RuneData();
        m_CurXiLianStrengthenEquip = -1;
        m_CurGodEngineryItemQuality = -1;
        m_CurLingGangItemQuality = -1;
        m_CurGodEngineryId = -1;
        m_CurShenTongIndex = -1;
        m_CurSkillIndex = -1;

        GuildDinnerQuestionId = 0;
        GuildDinnerAnswerPlayerName = null;
        GuildDinnerAnswerPlayerNum = 0;

        m_curTowerId = -1;

        m_SLBossAllTime = 1;

        m_isTopRightAutoExitOnShow = false;

        m_LvlGiftLimit = new List<int>();
        m_RankActData = new List<SMDRankActPlayerData>();
        m_BossInfo = new List<SMDSceneBossInfo>();
        ScenePoint = 0;

        // A bare Obj_OtherPlayer is created so FocusOtherPlayer is non-null right after a reset.
        FocusOtherPlayer = new Games.LogicObj.Obj_OtherPlayer();
        GuildLuckyPacketList = new List<SMDGuildLuckyPacket>();
        GlobalLuckyPacketList = new List<SMDGuildLuckyPacket>();
        m_FlowerCount = 0;
        m_BombCount = 0;
        m_LastFlowerUseTime = 0;
        m_LastBombUseTime = 0;
        m_ShenTongId = new List<int>();
        m_VIPInvestData = new VIPInvestData();
        // Resets the RMB red-point map to empty; the next GetRMBRedPoint repopulates it from
        // Tab_RMB with every flag on again.
        m_RMBGiftRedPointDic = new Dictionary<int,bool>();
        m_RMBGiftCDList = new List<RMBGiftCD>();

        m_CreatePlayerRandomId = -1;

        m_YueKaStage = 0;

        m_bIsOnTowerGuide = false;
        
        m_CurKaiFuPaiHangIndex = -1;
        m_KaiFuPaiHang = new List<SMDKaiFuPaiHangRankData>();
        m_FreeGiftList = new List<SMDFreeGiftUnit>();
        m_CardRank = new SMDKaiFuPaiHangRankData();

        m_JuHunData = new JuHunData();

        m_CreateTime = 0;
        m_levelupTime = 0;
        m_RechargeGiftTime = 0;
        m_IsOpenFuLi = false;
        m_IsOpenRecharge = false;
        m_IsOpenRecharge2 = false;
        m_IsOpenKaiFuPaiHang = false;

        m_IsOpenYuanBaoTouZi = false;
        m_IsOpenYuanBaoTouZiPlus = false;

        m_IsOpenZhanJia = false;
        m_IsOpenBOSSTouZi = false;
        m_IsOpenRechargeNew = false;

        bShowXingHunZhuanTelvarelId = -1;

        IsGuildBlessTab = false;
        m_IsSLbossRecomm = false;
        m_bIsGotoCopySceneShop = false;

        // GetShenTongList and GetShenTongListByPlanId return null until InitChangeShenTongInfo
        // fills this list, since both bounds-check against its count.
        m_ChangeShenTongInfo = new List<SMDChangeShenTongInfo>();
        m_OffLineReward = new SMDOfflineReward();

        m_ActiveChangeShenTongId = 0;
        m_CacheYunGouData = null;
        m_CacheLastYunGouData = null;

        m_TianFuData = new TianFuData();

        m_OldStarCount = 0;
        NoMoreWarningYunaBaoBuyCount = false;

        m_GuildWarehouseIsShowMyEquip = false;

        m_TodayConsumption = 0;

        m_LingGangData = new LingGangData();

        m_ShenShouData = new ShenShouData();
        m_ZhanJiaData = new ZhanJiaData();
        m_ShenWangZhanLingData = new ShenWangZhanLingData();
        m_LuckyRollNewData = new LuckyRollNewData();

        m_TipShenShouEquipItem = null;
        m_TipCombatPetEquipItem = null;
        m_ShenShouEquipItemCtrl = null;
        m_CombatPetEquipItemCtrl = null;
        m_TipZhanJiaEquipItem = null;
        m_ZhanJiaEquipItemCtrl = null;
        m_TipBenYuanItem = null;
        m_BenYuanItemCtrl = null;
        m_TipJieYuanItem = null;
        m_JieYuanItenCtrl = null;

        m_IsYueKaRedPoint = true;
        m_IsEquipTreasurePoint = false;
        m_IsTowerRedPoint = false;
        m_IsFromGlobalLuckPacket = false;
        m_FreeAndPersonBossFlag = -1;
        m_IsShowGuildwarehouse = false;
        m_IsOfflineRewardRedPoint = false;
        m_IsFindReward = true;
        m_RechargeAndConsume = 101;
        m_ActivityAvatarData = new ActivityAvatarData();
        m_ActivityAvatarData.Clear();

        m_EquipGhostData = new EquipGhostData();

        m_BenYuanData = new BenYuanData();

        m_LoginTime = 0;
        m_IsAvaterShop = false;

        m_IsHunLiAdd = false;

        // Both ladder objects are null after a reset, unlike most data holders here, which get
        // fresh instances.
        m_LadderData = null;
        m_LadderMatchData = null;

        m_showTodayRechargeRedPoint = true;
        m_IsFirstChar = false;
        m_GuildWarehouseMoney = 0;

        m_LingBaoData = new LingBaoData();

        m_JieYuanData = new JieYuanData();

        m_JieSoulStoneData = new JieSoulStoneData();

        m_GuiZeLingYuData = new GuiZeLingYuData();
        m_LongHunData = new LongHunData();
        m_CacheChatInfo = null;

        // These CleanUp calls go through the getters, so they must stay after the assignments
        // above that create the objects; placed earlier they would clean the previous instances,
        // or dereference null on first construction.
        BenYuanData.CleanUp();
        GuiZeLingYuData.CleanUp();
        LongHunData.CleanUp();
        m_FuLiDaTingData = new FuLiDaTingData();
        m_OtherWorldData = new OtherWorldData();
        MemMarryName = "";
        MemMarryTime = -1;
        MemMarryType = -1;
        MyHunLiId = -1;
        HunLiId = -1;
        // Each wedding newcomer record gets Guid -1 and an empty name rather than null, so right
        // after a reset its fields can be read without a null check.
        XinRen_1 = new SMDMarryPlayerInfo();
        XinRen_1.Guid = -1;
        XinRen_1.Name = "";
        XinRen_2 = new SMDMarryPlayerInfo();
        XinRen_2.Guid = -1;
        XinRen_2.Name = "";
        // This is the public field that GetShenTongList indexes with; m_ActiveChangeShenTongId,
        // reset earlier, is a separate private field.
        ActiveChangeShenTongId = 0;
        MarryApplyList = new List<SMDMarryPlayerInfo>();
        HunLiPeopleMaxNum = 0;
        MarryBinKeList = new List<SMDMarryPlayerInfo>();
        PartnerDate = 0;
        PartnerGuid = -1;
        PartnerName = "";
        DivorceCD = 0;
        PartnerMenPai = 0;
        DuoMaoMaoSceneLowNum = 0;
        DuoMaoMaoSceneHighNum = 0;
        GuildDuoMaoMaoPoint = 0;
        GuildDuoMaoMaoLowTime = 0;
        GuildDuoMaoMaoHighTime = 0;
        BlessingExp = 0;
        BlessingLevel = 0;
        curBlessingExp = 0;
        Seal = false;
        SealCSData = new SealCSData();
        m_buyDailyProductStartTime = 0;
        // The field initialiser gives 0 but CleanUp sets 1, so a freshly constructed object
        // reports WorldSealLevel 1.
        WorldSealLevel = 1;

        m_PeiShiData = new PeiShiDatacs();

        m_ShenWangYouLeChangList = new List<bool>();
        m_XingHunData = new XingHunData();
        KneadFaceData = new KneadFaceData();
        m_ChangeJobData = new ChangeJobData();
        m_TeZhiItemCtrl = null;
        m_TeZhiItem = null;
        m_ChiJiData = new ChiJiData();
        m_ChiJiPlayerList = new List<ChiJiPlayerInfo>();
        m_ChiJiNextQuanId = -1;
        m_ChiJiNowQuanId = -1;
        m_ChiJiQuanTime = -1;
        m_ChiJiStageTime = -1;
        m_IsChiJiZhongDu = false;
        m_IsCanFly = false;
        m_IsTowerSuccess = false;
        m_IsBigSkillShow = false;
        m_isAreadyGetNightBox = false;
        m_isAreadyGetMondayBox = false;

        m_EmotionData = new EmotionData();

        m_SuitEquipData = new SuitEquipData();
        m_ZhongShenDianData = new ZhongShenDianData();
        m_ZheKouShangDianUnit = new List<SMDZheKouShangDianUnit>();
        m_inheritData = null;
        m_TotalOnlineBeforeRecharge = 0;
        m_FirstRechargeTime = 0;
        m_CombatUpData = new CombatUpData();

        firstRechargeData = new List<SMDFirstRechargeData>();


        m_cacheYunGouMyEasterEggsList = new List<int>();

        m_JumpToActivityId = -1;

        lingYuanGouData = new List<SMDLingYuanGou>();

        m_StateData = new PlayerStateData();
        _mHunJiangXunBaoPage = -1;
        m_curYunGouPeriod = -1;
        m_jalsaBexRelicData = new List<RelicShopData>();
        m_jalsaBexRelicNewList = new List<int>();
        m_jalsaBexRelicEndTime = -1;
        m_isShowJalsaBexYiBaoRedPoint = false;
        m_isFirstEnterDestinyCopyScene = false;
        // Unlike the other Destiny copy-scene flags, the reconnect flag resets to true.
        m_isDestinyCopySceneReconnect = true;
        m_isOverDestinyCopySceneCameraAnim = false;
        m_isInDailySignPanel = false;
        m_isInRechargeGiftPanel = false;
       
        m_isShowCombatInTipLayer = false;
        m_canCheckUIClickInfo = false;
        // The welcome-panel flag resets to true, so IsWelcomePanelClose reads true until something
        // sets it false.
        m_IsHuanYingPanelEnd = true;
        m_isAreadyShowedBindMessageOnEquipCompound = false;

        m_ActivityTimeManager = new ActivityTimeManager();

        m_qianKunDuoBaoData = null;
        m_gmhaoliData = null;
        m_GMHaoLiIndex = -1;
        m_MarryBaseData = new MarryBaseData();
        AcTreasureHuntDataList = new AcTreasureHuntDataList();
        AcRedBagData = new AcRedBagData();
        AcWGQiBaoDataList = new AcWGQiBaoDataList();
        CSQingXuanData = new CSQingXuanData();


        MarryAskFubenTime = -1;
        MarryAskGiftBoxTime = -1;

        m_chickenLittleGiftData = null;
        m_chickenLittleMissionData = null;
        m_ChickenLittleEndUIData = null;

        m_isChickenLittleGaming = false;

        m_kuaFuActivityData = new KuaFuActivityData();
        m_bianShenSkillList = new List<int>();

        m_FindExpBallData = new FindExpBallData();

        m_littleChickenMaxHp = 0;
        m_fightChickenMaxHp = 0;
        m_eagleMaxHp = 0;

        m_chickenLittlePlayerIdentityList = new List<int>();
        m_chickenLittleObjIdList = new List<int>();

        m_isUseTwoHoursOffLineCard = false;

        m_mainPlayerChickenLittleIdentity = -1;
        m_chickenLittleCurGuardTargetGuid = -1;

        m_warPetEquipCurSelectEquipGuid = -1;
        m_combatPetData = new CombatPetData();
        m_jalsaBexRelicRefreshState = -1;

        m_SoulPowerData = new SoulPowerData();
        m_XingyunData = new XingYunData();
        m_JiLingData = new JiLingData();

        m_warPetEquipCurSelectPetGuid = -1;
        bTianXingBaoGeFirst = false;
        m_ZhuTianBaoLunMoneyNum = 0;
        m_ZhuTianBaoLunDrawUseNum = 0;
        m_ZhuTianBaoLunLuckyNum = 0;
        m_ZhuTianBaoLunAllNotice = new List<BaoLunDrawNotice>();
        m_ZhuTianBaoLunPersonNotice = new List<BaoLunDrawNotice>();
        m_ZhuTianBaoLunShowMoneyCount = 0;
        m_BagSetUp = new List<int>();
        m_JiLingCurSelectMapTip = 0;
        m_JilLingTelvarelJieLevelUpIsCheck = false;
        m_JilLingWuHunLevelUpIsCheck = false;
        m_JilLingQiLingGongMingIsCheck = false;
        
        m_diamondGuid = -1;
        m_cuilianLevel = -1;
        m_diamondId = -1;
        m_equipPoint = -1;
        m_slotIndex = -1;
        m_curLevel = -1;

        m_YuanShenData = new YuanShenData();

        m_ShenShiData = new ShenShiData();

        m_ShenZhuangData = new ShenZhuangData();

        m_ShenYuData = new ShenYuData();

        m_TreasureActivityData = new TreasureActivityData();

        m_chengZhangLiBaoStateList = new List<int>();
        m_zhanDouLiBaoStateList = new List<int>();
        m_chengZhangLiBaoExtraRewardState = 0;

        m_ShenWangDianData = new ShenWangDianData();

        m_XingYuCopySceneTotalDamage = 0;

        m_XingYuFanPaiItemIDList = new List<int>();
        m_XingYuFanPaiItemNumList = new List<int>();
        m_XingYuAskRewardID = -1;
        m_XingYuCopySceneItemIDList = new List<int>();
        m_XingYuCopySceneItemNumList = new List<int>();

        m_IsQuitFromXingYuCopyScene = false;

        m_ChangeJobEightUserData = new SMDChangeJobEightUserData();

        m_GuShenData = new GuShenData();
        // Called through the getter, so it must follow the assignment on the line above.
        GuShenData.CleanUp();
        m_GuShenItemCtrl = null;
        m_GuShenDiamondItemCtrl = null;

        m_ActivityPrayData = new ActivityPrayData();

        m_ActivityDaZhiGouData = new ActivityDaZhiGouData();

        m_XianShiMiaoShaData = new XianShiMiaoShaData();

        m_isClosingAllUIByGM = false;

        m_isChatRoomShot = false;

        m_MaiDianStarSoulPanelData = new MaiDianStarSoulData();

        m_JianBaoGeOption = false;

        m_DAGDrawOption = false;

        m_playerCreateTime = 0;

        m_NewRechData = new NewRechargeData();

        m_RealPayTotalRechargeData = new RealPayTotalRechargeData();

        m_NewRechareDataList = new List<SMDRechargeActivityData>();

        m_MergeConsumeRankData = new MergeConsumeRankData();
        m_jubaoData = new JuBaoData();
        m_HuiJiDataList = new List<SMDGoldenBadgeData>();
        m_ChongJiGiftID = -1;
        m_BiChongID = -1;
        m_NewFirstID = -1;
        m_zeroPurchaseID = -1;
        m_RMBRechargeID = -1;
        m_BossGaoBaoID = -1;
        m_BaiWaiGetItemList = new System.Collections.Generic.List<int>();

        m_ActivityZaDanData = new ActivityZaDanData();

        m_CollectSuitData = new SMDFanLiFuData();

        m_RongYaoAwakeData = new List<SMDWuShuangSuit>();

        m_OfflineCompetionUserData = new SMDArenaUserData();
        m_OfflineCompetionRankList = new List<SMDArenaRankUnit>();
        m_OfflineCompetionRecordList = new List<SMDArenaRecord>();
        m_OfflineCompetionCurRank = -1;
        m_OfflineCompetionData = null;

        m_BossInvertRMBId = -1;

        m_YueKaInvertRMBId = -1;

        m_BaiWanGetItemList2 = new List<int>();

        m_KaiFuActivityData = new KaiFuActivityData();
        m_XunBaoJifenCount = -1;

        m_EquipCollectdata = new EquipCollectData();

        m_BaiWanHaoLiRewardList = new List<int>();
        GlobalRewardRecord = new List<SMDBaiWanHaoLiRewardData>();
        m_BaiWanHaoLiTabID = -1;

        m_CloseMainUIOnDebugGMModelId = -1;

        m_TopRightActivityData = new TopRightActivityData();
        m_TopRightActivityData.CleanUp();

        m_RealPayInvestData = new RealPayInvestData();

        m_QQDaTingData = new QQGameData();
    }
    public long BuyDailyProductStartTime
    {
        get { return m_buyDailyProductStartTime; }
        set { m_buyDailyProductStartTime = value; }
    }

    /// <summary>
    /// The backing flag starts false at field level but CleanUp sets it to true, so after
    /// construction the today-recharge red point reads true.
    /// </summary>
    public bool ShowTodayRechargeRedPoint
    {
        get { return m_showTodayRechargeRedPoint; }
        set { m_showTodayRechargeRedPoint = value; }
    }


    private bool m_showTodayRechargeRedPoint;
    private long m_buyDailyProductStartTime;

    /// <summary>
    /// Replaces the ladder opponent snapshot with a new LadderData built from the message's target
    /// fields on every call; references taken earlier keep the old snapshot.
    /// </summary>
    public void FillLadderMatchData(LGC_LadderMatchComplete vMsg)
    {
        m_LadderMatchData = new LadderData(vMsg.TargetServerName, vMsg.TargetName, vMsg.TargetProfession, vMsg.TargetHp, vMsg.TargetPlatformName,
                                            vMsg.TargetLvl, vMsg.TargetCombatPower, vMsg.TargetHeadPeiShiId, vMsg.TargetSex);
    }

    /// <summary>
    /// Same for the arena opponent: a new OfflineCompetionData on each call, built from the
    /// message's target fields; unlike the ladder version it takes no server or platform name.
    /// </summary>
    public void FillOfflineCompetionData(GC_ArenaMatchTarget vMsg)
    {
        m_OfflineCompetionData = new OfflineCompetionData(vMsg.TargetName, vMsg.TargetProfession, vMsg.TargetHp, vMsg.TargetLvl, vMsg.TargetCombatPower, vMsg.TargetHeadPeiShiId, vMsg.TargetSex);
    }

    /// <summary>
    /// The first message builds WorldCupData; later ones overwrite its fields in place, so
    /// references taken from the WorldCupData getter see the update. The message's
    /// BetTeam1PlayerCount, BetTeam2PlayerCount and BetDrawPlayerCount map to Team1PlayerCount,
    /// Team2PlayerCount and DrawPlayerCount, and LastMatchInfo to LastMatchData. CleanUp does not
    /// touch m_WorldCupData, so the instance outlives resets.
    /// </summary>
    public void FillWorldCupData(GC_WorldCupData_Ret vMsg)
    {
        if (m_WorldCupData == null)
        {
            m_WorldCupData = new WorldCupData(vMsg.MatchId, vMsg.Team1Id, vMsg.Team2Id, vMsg.BetTeam1PlayerCount, vMsg.BetTeam2PlayerCount,
                vMsg.BetDrawPlayerCount, vMsg.BetTeam1Rate, vMsg.BetTeam2Rate, vMsg.BetDrawRate, vMsg.BetTeam1WorldCupPoint,
                vMsg.BetTeam2WorldCupPoint, vMsg.BetDrawWorldCupPoint, vMsg.MatchBeginTime, vMsg.MaxBetPoint, vMsg.IsCanDraw, vMsg.LastMatchInfo);
        }
        else
        {
            m_WorldCupData.MatchId = vMsg.MatchId;
            m_WorldCupData.Team1Id = vMsg.Team1Id;
            m_WorldCupData.Team2Id = vMsg.Team2Id;
            m_WorldCupData.Team1PlayerCount = vMsg.BetTeam1PlayerCount;
            m_WorldCupData.Team2PlayerCount = vMsg.BetTeam2PlayerCount;
            m_WorldCupData.DrawPlayerCount = vMsg.BetDrawPlayerCount;
            m_WorldCupData.BetTeam1Rate = vMsg.BetTeam1Rate;
            m_WorldCupData.BetTeam2Rate = vMsg.BetTeam2Rate;
            m_WorldCupData.BetDrawRate = vMsg.BetDrawRate;
            m_WorldCupData.BetTeam1WorldCupPoint = vMsg.BetTeam1WorldCupPoint;
            m_WorldCupData.BetTeam2WorldCupPoint = vMsg.BetTeam2WorldCupPoint;
            m_WorldCupData.BetDrawWorldCupPoint = vMsg.BetDrawWorldCupPoint;
            m_WorldCupData.MatchBeginTime = vMsg.MatchBeginTime;
            m_WorldCupData.MaxBetPoint = vMsg.MaxBetPoint;
            m_WorldCupData.IsCanDraw = vMsg.IsCanDraw;
            m_WorldCupData.LastMatchData = vMsg.LastMatchInfo;
        }
    }

    public bool IsOnTowerGuide { get { return m_bIsOnTowerGuide; } set { m_bIsOnTowerGuide = value; } }

    public List<ChiJiPlayerInfo> ChiJiPlayerList { get { return m_ChiJiPlayerList; } set { m_ChiJiPlayerList = value; } }

    public int ChiJiNextQuanId { get { return m_ChiJiNextQuanId; } set { m_ChiJiNextQuanId = value; } }

    public int ChiJiNowQuanId { get { return m_ChiJiNowQuanId; } set { m_ChiJiNowQuanId = value; } }

    public long ChiJiStageTime { get { return m_ChiJiStageTime; } set { m_ChiJiStageTime = value; } }

    public int ChiJiStageId { get { return m_ChiJiStageId; } set { m_ChiJiStageId = value; } }

    public long ChiJiQuanTime { get { return m_ChiJiQuanTime; } set { m_ChiJiQuanTime = value; } }
    /// <summary>
    /// Copies only the fields the message marks as specified and leaves the rest of m_VIPInvestData
    /// as it was, so a partial message updates just what it carries.
    /// </summary>
    public void UpdateVIPInvestData(GC_VIPInvest_Ret vMsg)
    {
        if (vMsg.VIPInvestStartTimeSpecified)
        {
            m_VIPInvestData.VIPInvestStartTime = vMsg.VIPInvestStartTime;
        }
        if (vMsg.VIPInvestTypeSpecified)
        {
            m_VIPInvestData.VIPInvestType = vMsg.VIPInvestType;
        }
        if (vMsg.InvestTagsSpecified)
        {
            m_VIPInvestData.InvestTags = vMsg.InvestTags;
        }
        if (vMsg.RefreshTypeSpecified)
        {
            m_VIPInvestData.RefreshType = vMsg.RefreshType;
        }
        if (vMsg.ResidueInvestDaysSpecified)
        {
            m_VIPInvestData.ResidueInvestDays = vMsg.ResidueInvestDays;
        }
    }

    /// <summary>
    /// Same partial-update rule for the real-pay investment: start time, tags and remaining days
    /// are copied only when specified; this message carries no type field.
    /// </summary>
    public void UpdateRealPayInvestData(GC_RealPayInvest_Ret vMsg)
    {
        if (vMsg.RealPayInvestStartTimeSpecified)
        {
            m_RealPayInvestData.RealPayInvestStartTime = vMsg.RealPayInvestStartTime;
        }
        if (vMsg.RealPayInvestTagsSpecified)
        {
            m_RealPayInvestData.InvestTags = vMsg.RealPayInvestTags;
        }
        if (vMsg.RealPayResidueInvestDaysSpecified)
        {
            m_RealPayInvestData.ResidueInvestDays = vMsg.RealPayResidueInvestDays;
        }
    }

    public MissionSectionData MissionSectionData { get { return m_missionSectionData; } }
    /// <summary>
    /// Rebuilds the suit-stone table: keys 0 to 10, each with two EquipSetStone entries constructed
    /// from zeros, 22 stones in all. It both stores and returns the dictionary.
    /// FillEquipSuiStoneData and UpdateEquipSuitData write into these entries and rely on the
    /// two-per-component layout for their flat slot index.
    /// </summary>
    public Dictionary<int, List<EquipSetStone>> ClearEquipSuitStoneData()
    {
        m_EquipSuitStoneData = new Dictionary<int, List<EquipSetStone>>();
        for (int i = 0; i < 11; i++)
        {
            List<EquipSetStone> itemList = new List<EquipSetStone>();
            for (int j = 0; j < 2; j++)
            {
                itemList.Add(new EquipSetStone(0, 0, 0));
            }
            m_EquipSuitStoneData.Add(i, itemList);
        }
        return m_EquipSuitStoneData;
    }

    /// <summary>
    /// Cleans every existing slot in place instead of reallocating, so OwnSkillData references held
    /// elsewhere are reset too; every slot must be non-null, as CleanUp leaves them.
    /// </summary>
    public void CleanUpOwnSkillInfo()
    {
        for (int i = 0; i < OwnSkillInfo.Length; i++)
            OwnSkillInfo[i].CleanUp();
    }

    public void UpdateMiniMapAutoPathing()
    {
        m_miniMapData.Update();
    }

    /// <summary>
    /// Walks the impact list for the first entry whose ImpactId is 9998; an empty list returns
    /// false, and so does a list without that id.
    /// </summary>
    public bool IsHaveTianQianBuff()
    {
        if (m_ClientImpactInfo.Count > 0)
        {
            for (int i = 0; i < m_ClientImpactInfo.Count; i++)
            {
                ClientImpactInfo impactInfo = m_ClientImpactInfo[i];
                if (impactInfo.ImpactId == 9998)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Gives the bonus experience rate for a player level measured against the server level. Levels
    /// below 110 and players at or above the server level get false with nRate 0. Otherwise the
    /// level gap selects a Tab_ServerLevelExpExtra row; its limit and rate lists are walked in
    /// parallel up to the shorter one, limits of 0 or less are skipped, and the first limit the
    /// server level reaches sets the rate.
    /// </summary>
    public bool GetExtraExpRate(int nLevel, ref int nRate)
    {
        nRate = 0;
        // Server level is read through GameManager.gameManager.PlayerDataPool rather than this
        // object's own m_ServerLevel, which matters only when this object is not the pooled one.
        int nServerLevel = GameManager.gameManager.PlayerDataPool.ServerLevel;
        bool bRet = false;
        if (nLevel < 110)
            return bRet;
        // The gap, not the level, is the table key: a level-120 player on a level-150 server reads
        // row 30, and a missing row leaves the rate at 0 and returns false.
        int nLevelDiff = nServerLevel - nLevel;
        if (nLevelDiff <= 0)
            return bRet;
        Tab_ServerLevelExpExtra proData = DataInstance<Tab_ServerLevelExpExtra>.Instance.GetDataById(nLevelDiff);
        if (null != proData)
        {
            for (int i = 0; i < proData.ServerLevelLimitList.Count; i++)
            {
                if (i >= proData.ExtarRateList.Count)
                    break;
                if (proData.ServerLevelLimitList[i] <= 0)
                    continue;
                // Because the first hit wins, list order decides which rate applies when several
                // limits are reached. Example with hypothetical data: server 150, limits [200,
                // 140], rates [50, 20] skips 200 and picks 20.
                if (nServerLevel >= proData.ServerLevelLimitList[i])
                {
                    nRate = proData.ExtarRateList[i];
                    bRet = true;
                    break;
                }
            }
        }
        return bRet;
    }

    /// <summary>
    /// Same shape for the YuanShen rate, with three differences: the minimum level is Param of
    /// client config row 20101 (0 if the row is missing), the server level is YuanShenServerLevel,
    /// and the HuaShen lists are used, skipping entries whose rate, not whose limit, is 0 or less.
    /// Example: minimum 100, server 180, level 150 gives gap 30; limits [200, 170], rates [0, 15]
    /// skips the first and picks 15.
    /// </summary>
    public bool GetYuanShenExtraExpRate(int nLevel, ref int nRate)
    {
        nRate = 0;
        int nServerLevel = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenServerLevel;
        bool bRet = false;
        int level = 0;

        var clientConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(20101);
        if (null != clientConfig)
        {
            level = clientConfig.Param;
        }

        if (nLevel < level)
            return bRet;
        int nLevelDiff = nServerLevel - nLevel;
        if (nLevelDiff <= 0)
            return bRet;
        Tab_ServerLevelExpExtra proData = DataInstance<Tab_ServerLevelExpExtra>.Instance.GetDataById(nLevelDiff);
        if (null != proData)
        {
            for (int i = 0; i < proData.HuaShenServerLevelLimitList.Count; i++)
            {
                if (i >= proData.HuaShenExtarRateList.Count)
                    break;
                if (proData.HuaShenExtarRateList[i] <= 0)
                    continue;
                if (nServerLevel >= proData.HuaShenServerLevelLimitList[i])
                {
                    nRate = proData.HuaShenExtarRateList[i];
                    bRet = true;
                    break;
                }
            }
        }
        return bRet;
    }

    private long m_YueKaStage;
    public long YueKaStage { get { return m_YueKaStage; } set { m_YueKaStage = value; } }

    private List<int> m_ShenTongId;
    /// <summary>
    /// Appends without checking for duplicates; CleanUp gives m_ShenTongId a new empty list.
    /// </summary>
    public void AddShenTongId(int ShenTongId)
    {
        m_ShenTongId.Add(ShenTongId);
    }

    /// <summary>
    /// Returns the ActiveSkill list of the plan at ActiveChangeShenTongId, the public field, or
    /// null when that index is not below the plan count, as before InitChangeShenTongInfo has run.
    /// </summary>
    public List<int> GetShenTongList()
    {
        return (m_ChangeShenTongInfo.Count > ActiveChangeShenTongId) ? m_ChangeShenTongInfo[ActiveChangeShenTongId].ActiveSkill : null;
    }

    /// <summary>
    /// Same lookup with an explicit plan index: null when id is not below the number of plans.
    /// </summary>
    public List<int> GetShenTongListByPlanId(int id)
    {
        return (m_ChangeShenTongInfo.Count > id) ? m_ChangeShenTongInfo[id].ActiveSkill : null;
    }

    /// <summary>
    /// Writes suit stones from a message list whose index i is the component key; entries past the
    /// dictionary's keys are skipped. Each stone j gets the flat slot i * 2 + j, so component 3,
    /// stone 1 gives slot 7. The lists built by ClearEquipSuitStoneData hold two stones, so a
    /// SuitStoneList longer than two would index past them.
    /// </summary>
    public void FillEquipSuiStoneData(List<SMDSuitData> vData)
    {
        for (int i = 0; i < vData.Count; i++)
        {
            SMDSuitData tmpData = vData[i];
            List<EquipSetStone> eqStoneList;
            if (m_EquipSuitStoneData.TryGetValue(i, out eqStoneList))
            {
                for (int j = 0; j < tmpData.SuitStoneList.Count; j++)
                {
                    SMDSuitStone tmpStone = tmpData.SuitStoneList[j];
                    eqStoneList[j].SetStoneData(tmpStone.ItemId, tmpStone.Level, i * 2 + j);
                }
            }
        }
    }

    #region 装备合成

    /// <summary>
    /// Public field as well as the read-only EquipSuitStoneData property; ClearEquipSuitStoneData
    /// builds it during CleanUp.
    /// </summary>
    public Dictionary<int, List<EquipSetStone>> m_EquipSuitStoneData;
    private List<SMDEquipFusionData> m_EquipFusionData;
    private List<SMDStarWishBottleData> m_StarWishBottlesData;
    public Dictionary<int, List<EquipSetStone>> EquipSuitStoneData { get { return m_EquipSuitStoneData; } }
    public List<SMDEquipFusionData> EquipFusionData { get { return m_EquipFusionData; } }
    public List<SMDStarWishBottleData> StarWishBottlesData { get { return m_StarWishBottlesData; } }
    #endregion


    private List<SMDGreetingCard> m_GreetingCardList;
    public List<SMDGreetingCard> GreetingCardList { get { return m_GreetingCardList; } }
    /// <summary>
    /// Replaces the card list's contents while keeping the same list instance that GreetingCardList
    /// returns.
    /// </summary>
    public void FillGreetingCardList(List<SMDGreetingCard> vData)
    {
        m_GreetingCardList.Clear();
        m_GreetingCardList.AddRange(vData);
    }

    /// <summary>
    /// Removes the first card whose Guid matches and stops; unknown guids leave the list unchanged.
    /// </summary>
    public void DeleteGreetingCard(int guid)
    {
        for (int i = 0; i < m_GreetingCardList.Count; i++)
        {
            if (m_GreetingCardList[i].Guid == guid)
            {
                m_GreetingCardList.Remove(m_GreetingCardList[i]);
                break;
            }
        }
    }

    /// <summary>
    /// Marks the first matching card as opened; unknown guids are a no-op.
    /// </summary>
    public void OpenGreetingCard(int guid)
    {
        for (int i = 0; i < m_GreetingCardList.Count; i++)
        {
            if (m_GreetingCardList[i].Guid == guid)
            {
                m_GreetingCardList[i].IsOpened = true;
                return;
            }
        }
    }

    #region 星愿瓶
    /// <summary>
    /// Replaces contents in place, so the instance StarWishBottlesData returns stays the same.
    /// </summary>
    public void FillStarWishBottleData(List<SMDStarWishBottleData> vData)
    {
        m_StarWishBottlesData.Clear();
        m_StarWishBottlesData.AddRange(vData);
    }

    /// <summary>
    /// Upserts by bottle id: an unknown id appends the message object itself; a known one copies
    /// only StarWishBottleRate onto the stored entry, leaving its other fields as they were.
    /// </summary>
    public void UpdateStarWishBottleData(SMDStarWishBottleData vData)
    {
        SMDStarWishBottleData tmpData = GetSMDStarWishBottleData(vData.StarWishBottleId);
        if(tmpData == null)
        {
            AddSMDStarWishBottleData(vData);
        }
        else 
        {
            tmpData.StarWishBottleRate = vData.StarWishBottleRate;
        }
    }

    /// <summary>
    /// Linear search returning the first entry with the id, or null when none matches.
    /// </summary>
    public SMDStarWishBottleData GetSMDStarWishBottleData(int nBottleId)
    {
        for(int i=0;i< m_StarWishBottlesData.Count;i++)
        {
            if(m_StarWishBottlesData[i].StarWishBottleId == nBottleId)
            {
                return m_StarWishBottlesData[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Null entries are ignored, so the list holds no null items added through here.
    /// </summary>
    public void AddSMDStarWishBottleData(SMDStarWishBottleData nData)
    {
        if(nData != null)
        {
            m_StarWishBottlesData.Add(nData);
        }
    }

    #endregion

    #region 装备融合

    public void FillEquipFusionData(List<SMDEquipFusionData> vData)
    {
        m_EquipFusionData.Clear();
        m_EquipFusionData.AddRange(vData);
    }

    /// <summary>
    /// Upserts by FustionBaseId: new ids append the message object; known ids have their
    /// EquipFusionIdList cleared and refilled from the message, keeping the stored list instance.
    /// </summary>
    public void UpdateEquipFusionData(SMDEquipFusionData vData)
    {
        SMDEquipFusionData tmpData = GetSMDEquipFusionData(vData.FustionBaseId);
        if (tmpData == null)
        {
            AddSMDEquipFusionData(vData);
        }
        else
        {
            tmpData.EquipFusionIdList.Clear();
            tmpData.EquipFusionIdList.AddRange(vData.EquipFusionIdList);
        }
    }

    public SMDEquipFusionData GetSMDEquipFusionData(int nFusionBaseId)
    {
        for (int i = 0; i < m_EquipFusionData.Count; i++)
        {
            if (m_EquipFusionData[i].FustionBaseId == nFusionBaseId)
            {
                return m_EquipFusionData[i];
            }
        }
        return null;
    }

    public void AddSMDEquipFusionData(SMDEquipFusionData nData)
    {
        if (nData != null)
        {
            m_EquipFusionData.Add(nData);
        }
    }

    #endregion

    /// <summary>
    /// Updates one stone addressed by component and index; an unknown component or an index outside
    /// that component's list is ignored. The flat slot is nComponent * 2 + nIndex, so component 4,
    /// index 1 gives 9.
    /// </summary>
    public void UpdateEquipSuitData(int nComponent, int nIndex, SMDSuitStone vStone)
    {
        List<EquipSetStone> eqStoneList;
        if (m_EquipSuitStoneData.TryGetValue(nComponent, out eqStoneList))
        {
            if (nIndex >= 0 && nIndex < eqStoneList.Count)
            {
                eqStoneList[nIndex].SetStoneData(vStone.ItemId, vStone.Level, nComponent * 2 + nIndex);
            }
        }
    }
    /// <summary>
    /// 根据部件id查询装备是否有宝石，如果没有返回null
    /// </summary>
    public List<EquipSetStone> GetEquipSuitStone(int nComponent)
    {
        // Returns the component's list whenever the key exists, so for keys 0 to 10 set up by
        // ClearEquipSuitStoneData a component without gems still yields its two zeroed entries;
        // null comes back only for other keys.
        List<EquipSetStone> eqStoneList;
        if (m_EquipSuitStoneData.TryGetValue(nComponent, out eqStoneList))
        {
            return eqStoneList;
        }
        else
            return null;
    }

    /// <summary>
    /// 根据部件查询装备是否有洗练
    /// </summary>
    /// <param name="nComponent">装备部件</param>
    /// <returns></returns>
    public List<long> GetXiLianAttr(int nComponent)
    {
        // Gathers four values for one equipment component from the flat m_XiLianAttrValue list,
        // stepping by 11: component 3 reads indices 3, 14, 25 and 36. The list must hold at least
        // nComponent + 34 entries or the indexer throws ArgumentOutOfRangeException; CleanUp
        // leaves it empty until it is assigned.
        List<long> attrList = new List<long>();

        for (int i = 0; i < 4; i++)
        {
            long tmpAttrVal = m_XiLianAttrValue[nComponent + i * 11];
            attrList.Add(tmpAttrVal);
        }

        return attrList;
    }

    List<int> m_LvlGiftLimit;
    /// <summary>
    /// Returns the live list; SetLvlGiftLimit refills this same instance.
    /// </summary>
    public List<int> GetLvlGiftLimitList()
    {
        return m_LvlGiftLimit;
    }

    /// <summary>
    /// Returns -1 for an index outside the list.
    /// </summary>
    public int GetLvlGiftLimit(int nIndex)
    {
        if (nIndex >= 0 && nIndex < m_LvlGiftLimit.Count)
            return m_LvlGiftLimit[nIndex];
        return -1;
    }

    /// <summary>
    /// Copies into the existing list so references from GetLvlGiftLimitList stay current.
    /// </summary>
    public void SetLvlGiftLimit(List<int> LvlGiftLimit)
    {
        m_LvlGiftLimit.Clear();
        m_LvlGiftLimit.AddRange(LvlGiftLimit);
    }

    List<SMDSceneBossInfo> m_BossInfo;
    /// <summary>
    /// Copies into the existing list, which GetSceneBoss returns directly.
    /// </summary>
    public void SetBossInfo(List<SMDSceneBossInfo> SceneBossData)
    {
        m_BossInfo.Clear();
        m_BossInfo.AddRange(SceneBossData);
    }

    public List<SMDSceneBossInfo> GetSceneBoss()
    {
        return m_BossInfo;
    }

    List<SMDRankActPlayerData> m_RankActData;
    /// <summary>
    /// Copies into the kept list; GetActRankData reads it by position.
    /// </summary>
    public void SetActRankData(List<SMDRankActPlayerData> RankActData)
    {
        m_RankActData.Clear();
        m_RankActData.AddRange(RankActData);
    }

    /// <summary>
    /// Null for any index outside the list.
    /// </summary>
    public SMDRankActPlayerData GetActRankData(int nIndex)
    {
        if (nIndex >= 0 && nIndex < m_RankActData.Count)
            return m_RankActData[nIndex];
        return null;
    }

    public long FreeRunesTreasureTime { get; set; }

    #region 副本数据
    public RuneData RuneData;

    public int ScenePoint { get; set; }
    #endregion
    #region 主线任务
    private int m_curTowerId;
    MissionSectionData m_missionSectionData;
    #endregion

    #region 世界BOSS
    int m_SLBossAllTime = 1;
    #endregion

    #region 烟花数据

    private bool m_OpenLevelPanel;
    #endregion

    #region 拍卖
    bool m_IsAuctionTip = false;
    #endregion

    #region 帮派
    bool m_IsGuildWarehouse = false;
    #endregion
    bool m_IsCompareSelf = false;

    #region 离线竞技
    SMDArenaUserData m_OfflineCompetionUserData;
    List<SMDArenaRankUnit> m_OfflineCompetionRankList;
    List<SMDArenaRecord> m_OfflineCompetionRecordList; 
    int m_OfflineCompetionCurRank = -1;
    OfflineCompetionData m_OfflineCompetionData=null;
    #endregion

    private int m_CurKaiFuPaiHangIndex;
    private List<SMDKaiFuPaiHangRankData> m_KaiFuPaiHang;
    public int CurKaiFuPaiHangIndex { get { return m_CurKaiFuPaiHangIndex; } set { m_CurKaiFuPaiHangIndex = value; } }
    /// <summary>
    /// Live list; SetKaiFuPaiHangRank refills it in place and UpdateKaiFuPaiHangRank swaps single
    /// entries.
    /// </summary>
    public List<SMDKaiFuPaiHangRankData> GetKaiFuPaiHangRank()
    {
        return m_KaiFuPaiHang;
    }
    public void SetKaiFuPaiHangRank(List<SMDKaiFuPaiHangRankData> vAllRank)
    {
        m_KaiFuPaiHang.Clear();
        m_KaiFuPaiHang.AddRange(vAllRank);
    }

    private SMDKaiFuPaiHangRankData m_CardRank;
    public SMDKaiFuPaiHangRankData GetCardRank()
    {
        return m_CardRank;
    }
    public void SetCardRankData(SMDKaiFuPaiHangRankData rank)
    {
        m_CardRank = rank;
    }
    /// <summary>
    /// Replaces the entry at nIndex; out-of-range indices are ignored, so it never grows the list.
    /// </summary>
    public void UpdateKaiFuPaiHangRank(SMDKaiFuPaiHangRankData vRank, int nIndex)
    {
        if (nIndex >= 0 && nIndex < m_KaiFuPaiHang.Count)
        {
            m_KaiFuPaiHang[nIndex] = vRank;
        }
    }

    private int m_CreatePlayerRandomId;
    public int CreatePlayerRandomId { get { return m_CreatePlayerRandomId; } set { m_CreatePlayerRandomId = value; } }

    private bool m_bIsOnTowerGuide;

    public JuHunData m_JuHunData;
    public JuHunData JuHunData { get { return m_JuHunData; } set { m_JuHunData = value; } }

    MaiDianStarSoulData m_MaiDianStarSoulPanelData;
    private SMDOldGodItemUnit m_TipOldGodItem;
    private SMDOldGodDiamondUnit m_TipOldGodDiamondItem;

    #region 古神装备数据
    GuShenData m_GuShenData;

    GuShenItemCtrl m_GuShenItemCtrl;

    GuShenDiamondItemCtrl m_GuShenDiamondItemCtrl;
    #endregion

    private int m_OldStarCount = 0;
    public int OldStarCount { get { return m_OldStarCount; } set { m_OldStarCount = value; } }

    List<SMDChangeShenTongInfo> m_ChangeShenTongInfo;
    private int m_ActiveChangeShenTongId;
    public List<SMDChangeShenTongInfo> ChangeShenTong
    {
        get { return m_ChangeShenTongInfo; }
    }
    /// <summary>
    /// Copies the plans into the kept list that GetShenTongList indexes into.
    /// </summary>
    public void InitChangeShenTongInfo(List<SMDChangeShenTongInfo> vList)
    {
        m_ChangeShenTongInfo.Clear();
        m_ChangeShenTongInfo.AddRange(vList);
    }

    #region 职业改换

    private SMDChangeJobEightUserData m_ChangeJobEightUserData;

    /// <summary>
    /// Rebuilds the skill list from scratch. When BianShenId is positive it uses the pooled
    /// BianShenSkillList if that has entries, otherwise the SkillIdList of the RoleBaseAttr row
    /// named by the Tab_Vehicle row; in both cases only ids above 0 are kept. With no BianShenId it
    /// maps each occupation skill for AttrData.MenPai through GetChangeJobBaseSkill and keeps them
    /// all. A missing table row leaves the list empty.
    /// </summary>
    public void UpdateMenPaiSkills()
    {
        m_MenPaiSkills.Clear();
        if (BianShenId > 0)
        {
            List<int> bianShenSkillList = GameManager.gameManager.PlayerDataPool.BianShenSkillList;
            if (bianShenSkillList.Count > 0)
            {
                for (int i = 0; i < bianShenSkillList.Count; i++)
                {
                    int nSkillId = bianShenSkillList[i];
                    if (nSkillId > 0)
                        m_MenPaiSkills.Add(nSkillId);
                }
            }
            else
            {
                Tab_Vehicle vehicle = DataInstance<Tab_Vehicle>.Instance.GetDataById(BianShenId);
                if (vehicle != null)
                {
                    Tab_RoleBaseAttr roleBase = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vehicle.RoleBaseId);
                    if (roleBase != null)
                    {
                        for (int i = 0; i < roleBase.SkillIdList.Count; i++)
                        {
                            int nSkillId = roleBase.SkillIdList[i];
                            if (nSkillId > 0)
                                m_MenPaiSkills.Add(nSkillId);
                        }
                    }
                }
            }
        }
        else
        {
            Tab_OccupationBase occupation = DataInstance<Tab_OccupationBase>.Instance.GetDataById(AttrData.MenPai);
            if (occupation != null)
            {
                m_MenPaiSkills.Clear();
                for (int i = 0; i < occupation.SkillList.Count; i++)
                {
                    m_MenPaiSkills.Add(GetChangeJobBaseSkill(occupation.SkillList[i]));
                }
            }
        }
    }

    /// <summary>
    /// Maps a skill id through the main player's job changes. For each job id from MenPai + 1 to
    /// MenPai + ChangeJobLevel, a Tab_ChangeJobBase row of Type 1 whose first parameter equals the
    /// original id replaces the result with its second parameter. Matches compare against the
    /// original id, so the last matching job wins. Example: MenPai 10, level 2 checks rows 11 and
    /// 12. With no main player, or level 0, the id comes back unchanged.
    /// </summary>
    public int GetChangeJobBaseSkill(int nSkillExId)
    {
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null)
            return nSkillExId;
        int nChangeJobLevel = mainPlayer.BaseAttr.ChangeJobLevel;
        int nResult = nSkillExId;
        for (int nJobId = mainPlayer.MenPai + 1; nJobId <= mainPlayer.MenPai + nChangeJobLevel; nJobId++)
        {
            Tab_ChangeJobBase changeJob = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(nJobId);
            if (changeJob != null && changeJob.Type == 1 && changeJob.ParamList[0] == nSkillExId)
                nResult = changeJob.ParamList[1];
        }
        return nResult;
    }

    /// <summary>
    /// Derived from this object's own base attribute and AttrData: change-job level plus m_MenPai,
    /// so 2 + 10 gives 12, the last job id GetChangeJobBaseSkill visits for the same values.
    /// </summary>
    public int ChangeJobId { get { return m_MainPlayerBaseAttr.ChangeJobLevel + m_AttrData.m_MenPai; } }

    #endregion

    private SMDInheritData m_inheritData;
    public SMDInheritData InheritData { get { return m_inheritData; } set { m_inheritData = value; } }

    #region 家族
    long m_GuildWarehouseMoney;
    public long GuildWarehouseMoney { get { return m_GuildWarehouseMoney; } set { m_GuildWarehouseMoney = value; } }
    #endregion

    private TianFuData m_TianFuData;
    public TianFuData TianFuData { get { return m_TianFuData; } set { m_TianFuData = value; } }

    #region 幸运转盘
    public long TodayConsumption { get { return m_TodayConsumption; } set { m_TodayConsumption = value; } }

    private long m_TodayConsumption = 0;

    private List<FestivalShopItemInfo> m_XingWenShopInfo = new List<FestivalShopItemInfo>();
    private List<LuckyRollItem> m_LowRollItem = new List<LuckyRollItem>();
    private List<LuckyRollItem> m_HighRollItem = new List<LuckyRollItem>();
    public List<FestivalShopItemInfo> XingWenShopInfo { get { return m_XingWenShopInfo; } set { m_XingWenShopInfo = value; } }
    public List<LuckyRollItem> LowLuckyRollInfo { get { return m_LowRollItem; } set { m_LowRollItem = value; } }
    public List<LuckyRollItem> HighLuckyRollInfo { get { return m_HighRollItem; } set { m_HighRollItem = value; } }
    #endregion

    #region 聊天
    Games.Chat.EmotionData m_EmotionData;
    public Games.Chat.EmotionData EmotionData { get { return m_EmotionData; } }
    #endregion

    #region 临时连接地址消息数据

    private ChatInfo m_CacheChatInfo;
    #endregion

    #region 福利大厅
    FuLiDaTingData m_FuLiDaTingData;
    OtherWorldData m_OtherWorldData;
    #endregion
    #region 婚礼系统
    private int m_BlessingLevel = 0;

    public int BlessingLevel
    {
        get { return m_BlessingLevel; }
        set { m_BlessingLevel = value; }
    }

    private long m_curBlessingExp = 0;
    public long curBlessingExp
    {
        get { return m_curBlessingExp; }
        set { m_curBlessingExp = value; }
    }

    private long m_BlessingExp=0;
    public long BlessingExp
	{
        get { return m_BlessingExp; }
        set { m_BlessingExp = value; }
	}
    #endregion

    public ActivityTimeManager ActivityTimeManager { get { return m_ActivityTimeManager; } set { m_ActivityTimeManager = value; } }

    bool m_Seal = false;
    public bool Seal 
    {
        get { return m_Seal; }
        set { m_Seal = value;}
    }
    private int m_WorldSealLevel = 0;
    public int WorldSealLevel
    {
        get { return m_WorldSealLevel; }
        set { m_WorldSealLevel = value; }
    }
    public SealCSData SealCSData
    {
        get { return m_SealCSData; }
        set { m_SealCSData = value; }
    }

    #region 套装
    private SuitEquipData m_SuitEquipData;
    public SuitEquipData SuitEquipData { get { return m_SuitEquipData; } }
    #endregion

    #region 折扣商店
    private List<SMDZheKouShangDianUnit> m_ZheKouShangDianUnit;
    public List<SMDZheKouShangDianUnit> ZheKouShangDianData { get { return m_ZheKouShangDianUnit; } }

    /// <summary>
    /// Linear search returning the first unit with the id, or null.
    /// </summary>
    public SMDZheKouShangDianUnit GetZheKouShangDianUnit(int nId)
    {
        SMDZheKouShangDianUnit unit = null;
        for (int i = 0; i < m_ZheKouShangDianUnit.Count; i++)
        {
            if (m_ZheKouShangDianUnit[i].Id == nId)
            {
                unit = m_ZheKouShangDianUnit[i];
                break;
            }
        }
        return unit;
    }
    #endregion

    private bool m_JianBaoGeOption;
    private bool m_DAGDrawOption;
    public bool JianBaoGeOption { get { return m_JianBaoGeOption; } set { m_JianBaoGeOption = value; } }
    public bool DZGDrawOption { get { return m_DAGDrawOption; } set { m_DAGDrawOption = value; } }

    private NewRechargeData m_NewRechData;
    private RealPayTotalRechargeData m_RealPayTotalRechargeData;
    public NewRechargeData NewRechargeDate { get { return m_NewRechData; } }
    public RealPayTotalRechargeData RealPayTotalRechargeData { get { return m_RealPayTotalRechargeData; } }

    #region 百万豪礼
    private List<int> m_BaiWaiGetItemList;
    private List<int> m_BaiWanGetItemList2;
    private List<int> m_BaiWanHaoLiRewardList;
    private List<SMDBaiWanHaoLiRewardData> GlobalRewardRecord;
    private int m_BaiWanHaoLiTabID;
    public List<int> BaiWanHaoLiRewardList { get { return m_BaiWanHaoLiRewardList; } set { m_BaiWanHaoLiRewardList = value; } }
    public List<SMDBaiWanHaoLiRewardData> BaiWanHaoLiRecordList { get { return GlobalRewardRecord; } set { GlobalRewardRecord = value; } }
    public int BaiWanHaoLiTabID { get { return m_BaiWanHaoLiTabID; } set { m_BaiWanHaoLiTabID = value; } }
    #endregion

    #region 灵鳍   麒麟
    public ShenShouData m_ShenShouData;
    public ZhanJiaData m_ZhanJiaData;
    public ShenShouData ShenShouData
    {
        get { return m_ShenShouData; }
        set { m_ShenShouData = value; }
    }
    public ZhanJiaData ZhanJiaData
    {
        get { return m_ZhanJiaData; }
        set { m_ZhanJiaData = value; }
    }

    private ShenWangZhanLingData m_ShenWangZhanLingData;
    public ShenWangZhanLingData ShenWangZhanLingData
    {
        get { return m_ShenWangZhanLingData; }
        set { m_ShenWangZhanLingData = value; }
    }

    private LuckyRollNewData m_LuckyRollNewData;
    public LuckyRollNewData LuckyRollNewData
    {
        get { return m_LuckyRollNewData; }
        set { m_LuckyRollNewData = value; }
    }
    #endregion

    /// <summary>
    /// Partial update: level, exp and current avatar id are copied only when the message marks them
    /// specified.
    /// </summary>
    public void FillActivityAvatarData(GC_ActivityAvatar_Ret vMsg)
    {
        if (vMsg.LevelSpecified)
        {
            m_ActivityAvatarData.ActivityAvatarLevel = vMsg.Level;
        }
        if (vMsg.ExpSpecified)
        {
            m_ActivityAvatarData.ActivityAvatarExp = vMsg.Exp;
        }
        if (vMsg.CurActiveAvatarIDSpecified)
        {
            m_ActivityAvatarData.CurActiveActivityAvatarId = vMsg.CurActiveAvatarID;
        }
    }

    /// <summary>
    /// Scans the skill slots for the first one with the id; a skill that is not found reports level
    /// 0.
    /// </summary>
    public int GetSkillLevel(int skillId)
    {
        for (int i = 0; i < m_OwnSkillInfo.Length; i++)
        {
            if (m_OwnSkillInfo[i].m_nSkillId == skillId)
                return m_OwnSkillInfo[i].SkillLevel;
        }
        return 0;
    }

    private long m_Level2PwdForceCancelTime;
    public long Level2PwdForceCancelTime { get { return m_Level2PwdForceCancelTime; } set { m_Level2PwdForceCancelTime = value; } }

    /// <summary>
    /// Starts true and is not reset by CleanUp, so once set false it stays false across resets.
    /// </summary>
    private bool m_VipEnjoyGiftRedPoint = true;
    public bool VipEnjoyGiftRedPoint { get { return m_VipEnjoyGiftRedPoint; } set { m_VipEnjoyGiftRedPoint = value; } }

    #region 首充
    private long m_TotalOnlineBeforeRecharge;
    private long m_FirstRechargeTime;
    private List<SMDFirstRechargeData> firstRechargeData;
    private List<SMDLingYuanGou> lingYuanGouData;
    public long TotalOnlineBeforeRecharge { get { return m_TotalOnlineBeforeRecharge; } set { m_TotalOnlineBeforeRecharge = value; } }
    public long FirstRechargeTime { get { return m_FirstRechargeTime; } set { m_FirstRechargeTime = value; } }
    public List<SMDFirstRechargeData> FirstRechargeData { get { return firstRechargeData; } set { firstRechargeData = value; } }
    public List<SMDLingYuanGou> LingYuanGouData { get { return lingYuanGouData; } set { lingYuanGouData = value; } }
    #endregion

    public LingGangData m_LingGangData;
    public LingGangData LingGangData { get { return m_LingGangData; } }

    private bool m_bShowLevelRewardUI;
    public bool bShowLevelRewardUI { get { return m_bShowLevelRewardUI; } set { m_bShowLevelRewardUI = value; } }

    #region 圣诞袜子数据
    public GC_QianKunDuoBao QianKunDuoBaoData
    {
        get { return m_qianKunDuoBaoData; }
        set { m_qianKunDuoBaoData = value; }
    }
    public GC_QianKunDuoBao GMHaoLiData
    {
        get { return m_gmhaoliData; }
        set { m_gmhaoliData = value; }
    }

    public int GMHaoLiIndex
    {
        get { return m_GMHaoLiIndex; }
        set { m_GMHaoLiIndex = value; }
    }

    GC_QianKunDuoBao m_qianKunDuoBaoData;
    GC_QianKunDuoBao m_gmhaoliData;
    #endregion

    #region 婚姻
    public MarryBaseData MarryBaseData
    {
        get
        {
            return m_MarryBaseData;
        }
        set
        {
            m_MarryBaseData = value;
        }
    }

    public float CombatPowerDelayTime { get { return m_CombatPowerDelayTime; } set { m_CombatPowerDelayTime = value; } }
    private float m_CombatPowerDelayTime = 0f;
    public float PropertyShowDelayTime { get { return m_PropertyShowDelayTime; } set { m_PropertyShowDelayTime = value; } }
    private float m_PropertyShowDelayTime = 0f;
    public float LevelUpEffectShowDelayTime { get { return m_LevelUpEffectShowDelayTime; } set { m_LevelUpEffectShowDelayTime = value; } }
    private float m_LevelUpEffectShowDelayTime = 0;

    MarryBaseData m_MarryBaseData;
    #endregion

    #region 活动存储数据

    public AcTreasureHuntDataList AcTreasureHuntDataList { get; private set; }
    public AcRedBagData AcRedBagData { get; private set; }
    public AcWGQiBaoDataList AcWGQiBaoDataList { get; private set; }
    public CSQingXuanData CSQingXuanData { get; private set; }

    #endregion

    //宝箱数据相关
    private FindExpBallData m_FindExpBallData;
    public FindExpBallData FindExpBallData { get { return m_FindExpBallData; } set { m_FindExpBallData = value; } }

    /// <summary>
    /// Red point for blessing exp, computed from the pooled PlayerData rather than this object's
    /// fields. Below GameDefines.BlessingMax it is on when the backpack holds any of three
    /// consecutive item data ids starting at 103000710, or when BlessingExp + curBlessingExp
    /// reaches the Exp of the Tab_LevelSealAttr row for the current BlessingLevel; that row's Exp
    /// is read without a null check, so the row must exist. At or above the maximum it is off.
    /// </summary>
    public bool IsShowExpBlessingRedPoint()
    {
        int nItemId = 103000710;
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        if (playerData.BlessingLevel < GameDefines.BlessingMax)
        {
            for (int i = 0; i < 3; i++)
            {
                if (playerData.BackPack.GetItemCountByDataId(nItemId) > 0)
                    return true;
                nItemId++;
            }
            Tab_LevelSealAttr sealAttr = DataInstance<Tab_LevelSealAttr>.Instance.GetDataById(playerData.BlessingLevel);
            if (playerData.BlessingExp + playerData.curBlessingExp >= sealAttr.Exp)
                return true;
        }
        return false;
    }

    #region 合服活动
    MergeConsumeRankData m_MergeConsumeRankData;

    public MergeConsumeRankData MergeConsumeRankData
    {
        get { return m_MergeConsumeRankData; }
        set { m_MergeConsumeRankData = value; }
    }
    #endregion
    #region 虎符祈福
    ActivityPrayData m_ActivityPrayData;

    public ActivityPrayData ActivityPrayData
    {
        get { return m_ActivityPrayData; }
        set { m_ActivityPrayData = value; }
    }
    #endregion

    #region 砸蛋活动
    ActivityZaDanData m_ActivityZaDanData;

    public ActivityZaDanData ActivityZaDanData
    {
        get { return m_ActivityZaDanData; }
        set { m_ActivityZaDanData = value; }
    }
    #endregion


    #region 打折礼包
    ActivityDaZhiGouData m_ActivityDaZhiGouData;

    public ActivityDaZhiGouData ActivityDaZhiGouData
    {
        get { return m_ActivityDaZhiGouData; }
        set { m_ActivityDaZhiGouData = value; }
    }
    #endregion

    #region 限时秒杀
    XianShiMiaoShaData m_XianShiMiaoShaData;

    public XianShiMiaoShaData XianShiMiaoShaData
    {
        get { return m_XianShiMiaoShaData; }
        set { m_XianShiMiaoShaData = value; }
    }
    #endregion

    #region 开服活动
    KaiFuActivityData m_KaiFuActivityData;
    public KaiFuActivityData KaiFuActivityData{
        get{ return m_KaiFuActivityData;}
        set { m_KaiFuActivityData = value;}
    }
    #endregion

    #region 功能数据
    private ActivityAvatarData m_ActivityAvatarData;
    private EquipGhostData m_EquipGhostData;
    private BenYuanData m_BenYuanData;
    private LingBaoData m_LingBaoData;
    private JieYuanData m_JieYuanData;
    private JieSoulStoneData m_JieSoulStoneData;
    private SMDLadderData m_LadderData;
    private ZhongShenDianData m_ZhongShenDianData;
    private PeiShiDatacs m_PeiShiData;
    private ChiJiData m_ChiJiData;
    private LadderData m_LadderMatchData;
    private SoulPowerData m_SoulPowerData;
    private XingYunData m_XingyunData;
    private JiLingData m_JiLingData;
    private ActivityTimeManager m_ActivityTimeManager;
    private GuiZeLingYuData m_GuiZeLingYuData;
    private LongHunData m_LongHunData;
    private WorldCupData m_WorldCupData;
    private int m_WorldCupRank;
    private int m_WorldCupRankPoint;
    private XingHunData m_XingHunData;
    public KneadFaceData KneadFaceData;
    private ChangeJobData m_ChangeJobData;
    private TeZhiItemCtrl m_TeZhiItemCtrl;
    private SMDTeZhiItem m_TeZhiItem;
    private int m_ChiJiNowQuanId;
    private int m_ChiJiNextQuanId;
    private long m_ChiJiQuanTime;
    private long m_ChiJiStageTime;
    private bool m_IsChiJiZhongDu;
    private int m_ChiJiStageId;
    private bool m_IsCanFly;
    private bool m_IsTowerSuccess;
    private bool m_IsBigSkillShow;
    private CombatUpData m_CombatUpData;
    private int m_JumpToActivityId;
    private int m_SurveyRewardState;
    private PlayerStateData m_StateData;
    private int _mHunJiangXunBaoPage;
    private int m_XunBaoJifenCount;
    private List<int> m_cacheYunGouMyEasterEggsList;
    private GC_YunGou_Ret m_CacheLastYunGouData;
    private EquipCollectData m_EquipCollectdata;
    #endregion

    #region 小鸡吃吃吃
    SMDChickenMysteryGift m_chickenLittleGiftData;
    SMDChickenFightReward m_chickenLittleMissionData;
    GC_ChickenLittlePlayerList m_ChickenLittleEndUIData;
    bool m_isChickenLittleGaming = false;

    KuaFuActivityData m_kuaFuActivityData;

    List<int> m_bianShenSkillList;

    long m_littleChickenMaxHp = 0;
    long m_fightChickenMaxHp = 0;
    long m_eagleMaxHp = 0;

    List<int> m_chickenLittlePlayerIdentityList;
    List<int> m_chickenLittleObjIdList;

    private bool m_isUseTwoHoursOffLineCard = false;
    private int m_mainPlayerChickenLittleIdentity;
    private long m_chickenLittleCurGuardTargetGuid;
    #endregion

    public CombatPetData m_combatPetData;
    private int m_warPetEquipCurSelectPetGuid;
    private long m_warPetEquipCurSelectEquipGuid;

    //端游大厅相关
    QQGameData m_QQDaTingData;

    #region 太古遗宝

    private bool m_isShowJalsaBexYiBaoRedPoint = false;//是否显示太古遗宝小红点
    private bool m_isFirstEnterDestinyCopyScene = false;//是否为第一天打开太古遗宝界面
    private bool m_isDestinyCopySceneReconnect = true;//用于第一次打开太古遗宝时强制构建ScrollView,以后不需要
    private bool m_isOverDestinyCopySceneCameraAnim = false;//是否允许关闭太古遗宝镜头动画
    private List<RelicShopData> m_jalsaBexRelicData;//太古遗宝数据列表
    private List<int> m_jalsaBexRelicNewList;//太古遗宝新商品列表
    private long m_jalsaBexRelicEndTime;//太古遗宝活动结束时间
    private int m_jalsaBexRelicRefreshState;//太古遗宝商品刷新状态，用于记录手动选择了刷新选项再弹界面选择
    #endregion

    private int m_curYunGouPeriod = -1;
    #region 每日签到界面
    bool m_isInDailySignPanel = false;
    #endregion
    #region 成长特惠界面
    bool m_isInRechargeGiftPanel = false;
    #endregion
    int m_GMHaoLiIndex = -1;

    bool m_isShowCombatInTipLayer = false;
    /// <summary>
    /// 客户端连续点击界面检测开关
    /// </summary>
    bool m_canCheckUIClickInfo = false;

    bool m_IsHuanYingPanelEnd = true;
    /// <summary>
    /// 标记是否已经显示过装备合成界面非绑定装备提示
    /// </summary>
    bool m_isAreadyShowedBindMessageOnEquipCompound = false;

    private List<int> m_XingYuFanPaiItemIDList;
    private List<int> m_XingYuFanPaiItemNumList;
    private int m_XingYuAskRewardID;
    private List<int> m_XingYuCopySceneItemIDList;
    private List<int> m_XingYuCopySceneItemNumList;

    private bool m_IsQuitFromXingYuCopyScene;

    private bool m_isClosingAllUIByGM = false;

    private bool m_TianJiBoxRedPoint = false;
    private bool m_TianJiBoxRedPointFirstSet = false;
    private SMDTianJiBaoGeData m_TianJiBaoGeData;
    private bool m_isChatRoomShot = false;
    /// <summary>
    /// 角色创建时间
    /// </summary>
    private long m_playerCreateTime = 0;

    private int m_CloseMainUIOnDebugGMModelId = -1;

    public bool LogInFirstRechargeRedPoint = false;

    private int m_YueKaInvertRMBId;
    private int m_BossInvertRMBId;

    public bool LogInBiMaiRedPoint = false;

    public bool LogInZhenChongQuanRedPoint = false;

    public bool CheckPhoneBind = false;

    public bool IsPhoneBinded = false;

    public float SendVerifyCodeTime = -1;

	SMDBlackCardData m_BlackCardData;

	public AreaCodeInfo AreaCodeList;

	/// <summary>
	/// Public flag that starts true and is not reset by CleanUp.
	/// </summary>
	public bool WorldCupShopRedPoint = true;

    #region 活动列表数据
    /// <summary>
    /// Of the lists in this region only m_ChiJiPlayerList is replaced by CleanUp; the others keep
    /// their instances and contents across a reset, and their properties refill them in place.
    /// </summary>
    private List<SMDTelvarelXiXianGouUnit> m_TelvarelXiXianGouData = new List<SMDTelvarelXiXianGouUnit>();
    private List<SMDTianDaoShengYuanRank> m_TianDaoShengYuanRank = new List<SMDTianDaoShengYuanRank>();
    private List<SMDRandomShopData> m_RandomShopData = new List<SMDRandomShopData>();
    private List<SMDRandomShopData> m_PurchaseInfo = new List<SMDRandomShopData>();
    private List<SMDRandomShopData> m_LimitShopInfo = new List<SMDRandomShopData>();
    private List<int> m_CurPur = new List<int>();
    private List<GCWorldCupShopData> m_WorldCupShopData = new List<GCWorldCupShopData>();
    private List<SMDWorldCupRankUnit> m_WorldCupRankList = new List<SMDWorldCupRankUnit>();
    private List<GCWorldCupRankReward> m_WorldCupRankReward = new List<GCWorldCupRankReward>();
    private List<GCWorldCupRankReward> m_WorldCupItemUseList = new List<GCWorldCupRankReward>();
    private List<ChiJiPlayerInfo> m_ChiJiPlayerList = new List<ChiJiPlayerInfo>();
    private bool m_isAreadyGetNightBox = false;
    private bool m_isAreadyGetMondayBox = false;
    private int m_SurveyCurId = -1;
    private int m_SurveyAnswerNum = -1;
    /// <summary>
    /// The survey-first-open and strengthen-sound flags start true and, like the other survey
    /// fields here, are not reset by CleanUp.
    /// </summary>
    private bool m_IsSurveyFirstOpen = true;
    private bool m_isPlayStrengthenEquipTagSound = true;
    #endregion

    #region 祝天宝轮
    private int m_ZhuTianBaoLunMoneyNum = 0;
    private int m_ZhuTianBaoLunDrawUseNum = 0;
    private int m_ZhuTianBaoLunLuckyNum = 0;
    private long m_ZhuTianBaoLunShowMoneyCount = 0;
    private List<BaoLunDrawNotice> m_ZhuTianBaoLunAllNotice;
    private List<BaoLunDrawNotice> m_ZhuTianBaoLunPersonNotice;
    #endregion

    #region 集灵
    private int m_JiLingCurSelectMapTip = 0;
    private bool m_JilLingTelvarelJieLevelUpIsCheck = false;
    private bool m_JilLingWuHunLevelUpIsCheck = false;
    private bool m_JilLingQiLingGongMingIsCheck = false;
    #endregion

    #region 特权数据
    public List<SMDPrivilegeUnit> PrivilegeUnitList;
    public List<SMDDirectPurchaseDailyGift> TianZunCardDailyGift;
    public SMDVipHaoliData VipHaoliData;
    public int MarryAskGiftBoxTime;
    public int MarryAskFubenTime;
    public bool FinishSpecMission;
    public bool SetCameraDisByMission;
    public long QiYuanBaoGeFreeEndTime;
    public SMDJuBaoPenData JuBaoPenData;
    public bool QiYuanBaoGeBuyNotice = false;
    public long JuBaoPenShowMoneyCount = 0;
    #endregion

    /// <summary>
    /// Created in CleanUp; the BagSetUpData setter copies into it, so the list must exist before
    /// the first assignment, which the constructor provides.
    /// </summary>
    List<int> m_BagSetUp;
    public List<int> BagSetUpData
    {
        get { return m_BagSetUp; }
        set
        {
            m_BagSetUp.Clear();
            m_BagSetUp.AddRange(value);
        }
    }

    public int CurSceneClassId = -1;
	#region 圣艺神文

	YuanShenData m_YuanShenData;

    ShenShiData m_ShenShiData;
	#endregion

	#region 神装

	ShenZhuangData m_ShenZhuangData;
	#endregion

    #region 神域
    ShenYuData m_ShenYuData;
    #endregion

    #region 活动夺宝
    TreasureActivityData m_TreasureActivityData;
    SMDLongTimeTickStruct m_LongTimeTickStruct;
    int m_ChaoFanTreasureId;
    #endregion

    #region 成长礼包
    List<int> m_chengZhangLiBaoStateList;
    List<int> m_zhanDouLiBaoStateList;

    int m_chengZhangLiBaoExtraRewardState;
    #endregion

    #region 神王殿
    ShenWangDianData m_ShenWangDianData;
    #endregion

    #region 钻石系统数据

    int m_diamondGuid = -1;
    int m_cuilianLevel = -1;
    int m_diamondId = -1;
    int m_equipPoint = -1;
    int m_slotIndex = -1;
    int m_curLevel = -1;
    #endregion
    #region 烽火战场数据

    long m_XingYuCopySceneTotalDamage = 0;

    #endregion

    /// <summary>
    /// Holds the player's currency balances in a fixed array of 85 longs indexed by the integer
    /// value of MONEYTYPE. Reads outside 0 to 84 return 0 and writes there are dropped, so an
    /// out-of-range type neither throws nor stores. Most typed getters narrow the long to int;
    /// Money and BindMoney stay long.
    /// </summary>
    public class MONEY
    {
        private long[] m_nMoney;

        public MONEY()
        {
            // 85 slots, one per MONEYTYPE index from 0 to 84, all starting at zero.
            m_nMoney = new long[85];
            for (int i = 0; i < 85; i++)
            {
                m_nMoney[i] = 0;
            }
        }

        /// <summary>
        /// Each typed getter is a shortcut over GetMoneyByType; the int ones cast the long balance,
        /// so only values within int range come back intact.
        /// </summary>
        public long GetMoney_Money() { return GetMoneyByType(MONEYTYPE.MONEYTYPE_MONEY); }
        public int GetMoney_Chivalrous() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_CHIVALROUS); }
        public int GetMoney_TeamMoney() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_TEAMMONEY); }
        public int GetMoney_YuanBao() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_YUANBAO); }
        public int GetMoney_TianYu() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_TIANYU); }
        public int GetMoney_CopySceneScore() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_COPYSCENESCORE); }
        public long GetMoney_BindMoney() { return GetMoneyByType(MONEYTYPE.MONEYTYPE_BINDMONEY); }
        public int GetMoney_Sense() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_SENSE); }
        public int GetMoney_Vitality() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_VITALITY); }
        public int GetMoney_CardScore() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_CARDSCORE); }

        /// <summary>
        /// Not a stored balance: looks up Tab_PlayerLevelAttr by MenPai * 100 + Level from the
        /// pooled AttrData, so MenPai 2 at level 45 reads row 245, and returns its MaxVitality, or
        /// 0 when the row is missing.
        /// </summary>
        public int GetMoney_MaxVitality()
        {
            int nLevelAttrId = GameManager.gameManager.PlayerDataPool.AttrData.MenPai * 100 + GameManager.gameManager.PlayerDataPool.AttrData.Level;
            Tab_PlayerLevelAttr levelAttr = DataInstance<Tab_PlayerLevelAttr>.Instance.GetDataById(nLevelAttrId);
            if (levelAttr != null)
                return levelAttr.MaxVitality;
            return 0;
        }

        public int GetMoney_Arena() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_ARENA); }
        public int GetMoney_Pvp() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_PVP); }
        public int GetMoney_PetPoint() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_PETPOINT); }
        public int GetMoney_GuildContribution() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_GUILDCONTRIBUTION); }
        public int GetMoney_BindYuanBao() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_BINDYUANBAO); }
        public int GetMoney_RuneSpar() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_RUNESPAR); }
        public int GetMoney_RuneExp() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_RUNEEXP); }
        public int GetMoney_JuHunExp() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JUHUNEXP); }
        public int GetMoney_JuHunStone() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JUHUNSTONE); }
        public int GetMoney_JuHunSpar() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JUHUNSPAR); }
        public int GetMoney_WuHunNewPoint() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_WUHUNNEWPOINT); }
        public int GetMoney_WorldCupPoint() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_WORLDCUPPOINT); }
        public int GetMoney_LingGong() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_LINGGONG); }
        public int GetMoney_LingYu() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_LINGYU); }
        public int GetMoney_LingBaoPointPurple() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_LINGBAOPOINTPURPLE); }
        public int GetMoney_LingBaoPointOrange() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_LINGBAOPOINTORANGE); }
        public int GetMoney_LingBaoPointRed() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_LINGBAOPOINTRED); }
        public int GetMoney_LingBaoPointGold() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_LINGBAOPOINTGOLD); }
        public int GetMoney_CangLingTelvarelShi() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_CANGLINGJINGSHI); }
        public int GetMoney_JieYuanPoint() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JIEYUANPOINT); }
        public int GetMoney_GongChengPoint() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_GONGCHENGPOINT); }
        public int GetMoney_ChiJiPoint() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_CHIJIPOINT); }
        public int GetMoney_GuildPoint() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_GUILDPOINT); }
        public int GetMoney_ShenKuPoint() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_SHENKUPOINT); }
        public int GetMoney_HomeBoss() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_HOMEBOSS); }
        public int GetMoney_YiLuoZhanTelvarelPoint() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_YILUOZHANJINGPOINT); }
        public int GetMoney_ZhanJiaMoney() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_ZHANJIAMONEY); }
        public int GetMoney_BattlefieldMoney() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_BATTLEFIELDMONEY); }
        public int GetMoney_WarPetExp() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_WARPETEXP); }
        public int GetMoney_SoulPowerGold() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_SOULPOWERGOLD); }
        public int GetMoney_SoulPowerWood() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_SOULPOWERWOOD); }
        public int GetMoney_SoulPowerWater() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_SOULPOWERWATER); }
        public int GetMoney_SoulPowerFire() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_SOULPOWERFIRE); }
        public int GetMoney_SoulPowerSoil() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_SOULPOWERSOIL); }
        public int GetMoney_ShenZhuangFenJieMoney() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_SHENZHUANGFENJIE); }
        public int GetXianYuZhiYi1() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_XIANYUZHIYI1); }
        public int GetXianYuZhiYi2() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_XIANYUZHIYI2); }
        public int GetXianYuZhiYi3() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_XIANYUZHIYI3); }
        public int GetXianYuZhiYi4() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_XIANYUZHIYI4); }
        public int JLWuHunLevelUp() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JLWUHUNLEVELUP); }
        public int JLWuHunNingHun() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JLWUHUNNINGHUN); }
        public int JLQiLingWeapon() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JLQILINGWEAPON); }
        public int JLQiLingArmor() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JLQILINGARMOR); }
        public int JLQiLingJew() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JLQILINGJEW); }
        public int JLJiLingDestiny() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JLJILINGDESTINY); }
        public int JLTelvarelJie() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_JLJINGJIE); }
        public int ShenYuMoney() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_SHENYUMONEY); }
        public int GetMoney_OldGodItemPoint() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_OLDGODITEMPOINT); }
        public int GetMoney_OldGodDiamondPoint() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_OLDGODDIAMONDPOINT); }
        public int GetMoney_PrayPoint() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_PRAYPOINT); }
        public int GetMoney_VoucherLimit() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_VOUCHERLIMIT); }
        public int GetMoney_MoYuPoint() { return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_MOYUPOINT); }

        /// <summary>
        /// Stores the balance and fires Event_CheckAllRedPoint, but only for types in 0 to 84;
        /// other types change nothing and fire no event. The event fires even when the value is
        /// unchanged.
        /// </summary>
        public void SetMoney(MONEYTYPE nType, long nValue)
        {
            if ((int)nType > -1 && (int)nType < 85)
            {
                m_nMoney[(int)nType] = nValue;
                CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
            }
        }

        /// <summary>
        /// Returns 0 for any type outside the array, the same as an empty balance, so callers
        /// cannot tell the two apart.
        /// </summary>
        public long GetMoneyByType(MONEYTYPE nType)
        {
            if ((int)nType > -1 && (int)nType < 85)
                return m_nMoney[(int)nType];
            return 0;
        }

        /// <summary>
        /// Integer overload with the same bounds rule, for callers holding a raw type number.
        /// </summary>
        public long GetMoneyByType(int nType)
        {
            if (nType > -1 && nType < 85)
                return m_nMoney[nType];
            return 0;
        }

        /// <summary>
        /// Only checks and never deducts. Amounts of 0 or less are refused, and every type except
        /// bound yuanbao must be covered by its own balance.
        /// </summary>
        public bool CanDelMoney(MONEYTYPE eType, long nDel)
        {
            if (nDel <= 0)
                return false;
            if (eType != MONEYTYPE.MONEYTYPE_BINDYUANBAO)
            {
                if (nDel > GetMoneyByType((int)eType))
                    return false;
            }
            else
            {
                //绑定元宝不足时由元宝补足
                long nLeftBind = GetMoneyByType((int)MONEYTYPE.MONEYTYPE_BINDYUANBAO) - nDel;
                // Example: bound 30, yuanbao 50, cost 70 leaves -40 bound, and 50 - 40 = 10 is not
                // negative, so true; cost 100 leaves -70 and 50 - 70 is negative, so false.
                if (nLeftBind >= 0)
                    return true;
                long nYuanBao = GetMoneyByType((int)MONEYTYPE.MONEYTYPE_YUANBAO);
                if (nYuanBao + nLeftBind < 0)
                    return false;
                return true;
            }
            return true;
        }
    }
}
