/*
 * Holds one user's saved state as a ProtoBuf contract, built from two kinds of member. A
 * single-value member has a public backing field, a private HasVal flag, a numbered property whose
 * setter stores the value and then raises the flag, and a <Name>Specified getter that reports the
 * flag. For strings, byte arrays and object types that getter also requires a non-null value.
 * Repeated data lives in List fields that are created empty with the object. No member reads
 * another member, so each value and its own flag are the only state that is shared. Nothing in the
 * class lowers a flag once it is raised.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// The class has no constructor and no methods besides accessors. A new instance therefore
	/// starts with 0, false or null in its scalar fields, empty lists, and each HasVal flag false.
	/// Every Specified getter reports false on a fresh object until the matching property setter
	/// runs. The numbers in the ProtoMember attributes identify the members in the encoded data, so
	/// changing or reusing one changes how data that is already stored gets matched to members.
	/// </summary>
	[ProtoContract]
	[global::MessageAttribute(1849)]
	public class SMDUserBinaryData
	{
		/// <summary>
		/// Private flag paired with _ShowStarSoulIndex. The ShowStarSoulIndex setter raises it and
		/// ShowStarSoulIndexSpecified returns it. It separates a 0 that was assigned from a 0 that
		/// was never touched, which the int alone cannot do.
		/// </summary>
		private bool ShowStarSoulIndexHasVal = false;

		/// <summary>
		/// The backing field is public, so code that writes it directly changes the value without
		/// raising ShowStarSoulIndexHasVal. For example, after _ShowStarSoulIndex = 3 the property
		/// reads 3 but ShowStarSoulIndexSpecified still reports false. Write through the property
		/// when the change must count as set.
		/// </summary>
		public int _ShowStarSoulIndex;

		private bool StarSoulAndHunJiangDataHasVal = false;

		/// <summary>
		/// Object-typed backing field that is null on a new instance.
		/// StarSoulAndHunJiangDataSpecified needs this reference to be non-null and its flag to be
		/// raised; either one alone is not enough.
		/// </summary>
		public SMDStarSoulAndHunJiangData _StarSoulAndHunJiangData;

		private bool VitalityHasVal = false;

		public int _Vitality;

		private bool PetNameHasVal = false;

		/// <summary>
		/// String backing field, null until something assigns it. Because it is public, writing it
		/// directly leaves PetNameHasVal false, so PetNameSpecified stays false even when the field
		/// holds text.
		/// </summary>
		public string _PetName;

		private bool PetBigLevelHasVal = false;

		public int _PetBigLevel;

		private bool PetSmallLevelHasVal = false;

		public int _PetSmallLevel;

		private bool PetCurExpHasVal = false;

		public int _PetCurExp;

		private bool SelMountIdxHasVal = false;

		public int _SelMountIdx;

		private bool SelSkillIdxHasVal = false;

		public int _SelSkillIdx;

		private bool PetDataHasVal = false;

		public SMDPetData _PetData;

		private bool GuildAlertHasVal = false;

		public SMDGuildAlert _GuildAlert;

		private bool GuildSceneInstIdHasVal = false;

		public int _GuildSceneInstId;

		private bool PvpButtonHasVal = false;

		public bool _PvpButton;

		private bool PetTreasureDataHasVal = false;

		public SMDPetTreasureData _PetTreasureData;

		private bool BloodDataHasVal = false;

		public SMDBloodData _BloodData;

		private bool LastLogoutTimeHasVal = false;

		public long _LastLogoutTime;

		private bool CopyScenePassHasVal = false;

		public long _CopyScenePass;

		private bool FunctionOpenHasVal = false;

		/// <summary>
		/// Explicitly initialised to null, which is also what an array field would hold without the
		/// initializer. FunctionOpenSpecified stays false until FunctionOpen is given a non-null
		/// array through the property.
		/// </summary>
		public byte[] _FunctionOpen = null;

		private bool SelStarSkyIndexHasVal = false;

		public int _SelStarSkyIndex;

		private bool AvatarDataHasVal = false;

		public SMDAvatarData _AvatarData;

		private bool HelpMoneyHasVal = false;

		public int _HelpMoney;

		private bool VipLvlHasVal = false;

		public int _VipLvl;

		private bool GuideGrowUpDataHasVal = false;

		public SMDGuideGrowUpData _GuideGrowUpData;

		private bool PetPointHasVal = false;

		public int _PetPoint;

		private bool LastDeathTimeHasVal = false;

		public long _LastDeathTime;

		private bool WardhouseDataHasVal = false;

		public SMDWarehouseData _WardhouseData;

		private bool PvpPunishTimeHasVal = false;

		public long _PvpPunishTime;

		private bool BanStartTimeHasVal = false;

		public long _BanStartTime;

		private bool BanEndTimeHasVal = false;

		public long _BanEndTime;

		private bool TeamIdHasVal = false;

		public int _TeamId;

		private bool BanOptTimeHasVal = false;

		public long _BanOptTime;

		private bool BanStatusHasVal = false;

		public int _BanStatus;

		private bool BanReasonHasVal = false;

		public string _BanReason;

		private bool PartnerNameHasVal = false;

		public string _PartnerName;

		private bool PartnerGuidHasVal = false;

		/// <summary>
		/// Stored as a 64-bit value, unlike the string _PartnerName beside it. The two have
		/// separate flags, so one can report Specified while the other does not.
		/// </summary>
		public long _PartnerGuid;

		private bool MarriageDateHasVal = false;

		public long _MarriageDate;

		private bool NextFreeWishTimeHasVal = false;

		public long _NextFreeWishTime;

		private bool StarSoulLevelHasVal = false;

		public int _StarSoulLevel;

		private bool StarSoulCurExpHasVal = false;

		public long _StarSoulCurExp;

		private bool ChangeJobLevelHasVal = false;

		public int _ChangeJobLevel;

		private bool ChangeJobStageHasVal = false;

		public int _ChangeJobStage;

		private bool TreasureValueHasVal = false;

		public int _TreasureValue;

		private bool TreasureMoneyHasVal = false;

		public int _TreasureMoney;

		private bool ExpCSBestRecordHasVal = false;

		public long _ExpCSBestRecord;

		private bool RuneDataHasVal = false;

		public SMDRuneData _RuneData;

		private bool KillerNameHasVal = false;

		public string _KillerName;

		private bool KillerGuidHasVal = false;

		public long _KillerGuid;

		private bool MissionSectionRewardHasVal = false;

		/// <summary>
		/// Starts as null like _FunctionOpen. A zero-length array assigned through the property
		/// counts as present, because the Specified test checks only for null and not for length.
		/// </summary>
		public byte[] _MissionSectionReward = null;

		private bool MissionSectionProcHasVal = false;

		public int _MissionSectionProc;

		private bool RunesTreasureValueHasVal = false;

		public int _RunesTreasureValue;

		private bool FreeRunesTreasureTimeHasVal = false;

		public long _FreeRunesTreasureTime;

		private bool VIPInfoHasVal = false;

		public SMDVIPInfo _VIPInfo;

		private bool ExpCSMonsterKillHasVal = false;

		public int _ExpCSMonsterKill;

		private bool ExpCSExpGainHasVal = false;

		public long _ExpCSExpGain;

		private bool PushSettingHasVal = false;

		public SMDPushSettingUnit _PushSetting;

		private bool TodayConsumptionHasVal = false;

		public long _TodayConsumption;

		private bool ScenePointHasVal = false;

		public int _ScenePoint;

		private bool YueKaStageHasVal = false;

		public long _YueKaStage;

		private bool CollectActivityEndHasVal = false;

		public long _CollectActivityEnd;

		private bool JuHunDataHasVal = false;

		public SMDJuHunData _JuHunData;

		private bool ArtifactDataHasVal = false;

		public SMDArtifactData _ArtifactData;

		private bool RechargeGiftTimeHasVal = false;

		public long _RechargeGiftTime;

		private bool ClearPkValueTimeHasVal = false;

		public long _ClearPkValueTime;

		private bool TianFuDataHasVal = false;

		public SMDTianFuData _TianFuData;

		private bool OfflineDataHasVal = false;

		public SMDOfflineReward _OfflineData;

		private bool ExpCSExpLostHasVal = false;

		public long _ExpCSExpLost;

		private bool ShenShouDataHasVal = false;

		public SMDShenShouData _ShenShouData;

		private bool ActivityAvatarDataHasVal = false;

		public SMDActivityAvatarData _ActivityAvatarData;

		private bool LadderData1v1HasVal = false;

		public SMDLadderData _LadderData1v1;

		private bool MonitorDataHasVal = false;

		public SMDMonitorData _MonitorData;

		private bool WorldCupDataHasVal = false;

		public SMDWorldCupUserData _WorldCupData;

		private bool EquipFuLingDataHasVal = false;

		public SMDEquipFuLingData _EquipFuLingData;

		private bool BenYuanDataHasVal = false;

		public SMDBenYuanData _BenYuanData;

		private bool ChannelGiftListHasVal = false;

		public SMDUCGiftInfo _ChannelGiftList;

		private bool LingBaoDataHasVal = false;

		public SMDLingBaoData _LingBaoData;

		private bool LockActionPasswordTimeHasVal = false;

		public long _LockActionPasswordTime;

		private bool MarryStageHasVal = false;

		public int _MarryStage;

		private bool MarryCDHasVal = false;

		public long _MarryCD;

		private bool DicorceTimeHasVal = false;

		public long _DicorceTime;

		private bool BanFuncStageHasVal = false;

		public int _BanFuncStage;

		private bool CombatPowerHasVal = false;

		public long _CombatPower;

		private bool TotalRechargeMoneyHasVal = false;

		public int _TotalRechargeMoney;

		private bool JieYuanDataHasVal = false;

		public SMDJieYuanData _JieYuanData;

		private bool RandomShopInfoHasVal = false;

		public SMDRandomShopInfo _RandomShopInfo;

		private bool LevelSealDataHasVal = false;

		public SMDLevelSealData _LevelSealData;

		private bool PeiShiDataHasVal = false;

		public SMDPeiShiData _PeiShiData;

		private bool XingHunDataHasVal = false;

		public SMDXingHunData _XingHunData;

		private bool ZhuanTelvarelDataHasVal = false;

		public SMDZhuanTelvarelData _ZhuanTelvarelData;

		private bool TeZhiDataHasVal = false;

		public SMDTeZhiData _TeZhiData;

		private bool GongChengPointHasVal = false;

		public int _GongChengPoint;

		private bool NextFreeXHWishTimeHasVal = false;

		public long _NextFreeXHWishTime;

		private bool ChiJiPointHasVal = false;

		public int _ChiJiPoint;

		private bool EmotionDataHasVal = false;

		public SMDEmotionData _EmotionData;

		private bool KneadFaceFinalDataHasVal = false;

		public SMDKneadFaceFinalData _KneadFaceFinalData;

		private bool Level2PasswordHasVal = false;

		/// <summary>
		/// Plain string backing field with no transformation on the way in or out. Whatever string
		/// the property is given is stored and returned as the same reference.
		/// </summary>
		public string _Level2Password;

		private bool Level2QuestionHasVal = false;

		public int _Level2Question;

		private bool Level2AnswerHasVal = false;

		public string _Level2Answer;

		private bool Level2PwdErrorCDHasVal = false;

		public long _Level2PwdErrorCD;

		private bool Level2PwdErrorTimeHasVal = false;

		public int _Level2PwdErrorTime;

		private bool Level2PwdForceCancelTimeHasVal = false;

		public long _Level2PwdForceCancelTime;

		private bool WeatherMgrStateHasVal = false;

		public int _WeatherMgrState;

		private bool CurrentEquipIndexHasVal = false;

		public int _CurrentEquipIndex;

		private bool PuzzleDataHasVal = false;

		public SMDPuzzleData _PuzzleData;

		private bool WitCompeteDataHasVal = false;

		public SMDWitCompeteData _WitCompeteData;

		private bool InheritDataHasVal = false;

		public SMDInheritData _InheritData;

		private bool PartnerKneadfaceDataHasVal = false;

		/// <summary>
		/// Has the same type as _KneadFaceFinalData but is a separate member with its own flag.
		/// Only references are stored, so assigning one instance to both makes later changes to
		/// that instance visible through both.
		/// </summary>
		public SMDKneadFaceFinalData _PartnerKneadfaceData;

		private bool PartnerHairHasVal = false;

		public int _PartnerHair;

		private bool TotalOnlineBeforeRechargeHasVal = false;

		public long _TotalOnlineBeforeRecharge;

		private bool FirstRechargeDateHasVal = false;

		public long _FirstRechargeDate;

		private bool EquipTreasureValueHasVal = false;

		public int _EquipTreasureValue;

		private bool PeelFruitsDataHasVal = false;

		public SMDPeelFruitsData _PeelFruitsData;

		private bool LingGangDataHasVal = false;

		public SMDLingGangData _LingGangData;

		private bool LingYuanGouDataHasVal = false;

		public SMDLingYuanGouData _LingYuanGouData;

		private bool PartnerHairColorInfoHasVal = false;

		public AvatarColorInfo _PartnerHairColorInfo;

		private bool DestinyDataHasVal = false;

		public SMDDestinyData _DestinyData;

		private bool JalsaBexRelicDataHasVal = false;

		public SMDJalsaBexRelicData _JalsaBexRelicData;

		private bool RebateRmbDaysHasVal = false;

		public int _RebateRmbDays;

		private bool RebateRmbHasVal = false;

		public int _RebateRmb;

		private bool SevenStartDataHasVal = false;

		public SMDSevenStartData _SevenStartData;

		private bool ShiLiShopHasVal = false;

		public int _ShiLiShop;

		private bool QianKunDuoBaoDataHasVal = false;

		public SMDQianKunDuoBaoData _QianKunDuoBaoData;

		private bool CardActivityDataHasVal = false;

		public SMDCardActivityData _CardActivityData;

		private bool MarryXinWuInfoHasVal = false;

		public SMDMarryXinWuInfo _MarryXinWuInfo;

		private bool MarryGiftInfoHasVal = false;

		public SMDMarryGiftInfo _MarryGiftInfo;

		private bool MarryGiftPatInfoHasVal = false;

		public SMDMarryGiftInfo _MarryGiftPatInfo;

		private bool MarryShopDataHasVal = false;

		public SMDMarryActivityShopData _MarryShopData;

		private bool ExtraFieldHasVal = false;

		public SMDExtraField _ExtraField;

		private bool MarryDailyMissionHasVal = false;

		public SMDMarryDailyMission _MarryDailyMission;

		private bool MarryRewardDataHasVal = false;

		public SMDMarryRewardData _MarryRewardData;

		private bool AncientSealDataHasVal = false;

		public SMDAncientSealData _AncientSealData;

		private bool AncientSealShopDataHasVal = false;

		public SMDAncientSealShopData _AncientSealShopData;

		private bool BossMoneyHasVal = false;

		public int _BossMoney;

		private bool ChickenFightRewardHasVal = false;

		public SMDChickenFightReward _ChickenFightReward;

		private bool ChickenMysteryGiftHasVal = false;

		public SMDChickenMysteryGift _ChickenMysteryGift;

		private bool ChickenLittleDataHasVal = false;

		public SMDChickenLittleData _ChickenLittleData;

		private bool StarWishValueHasVal = false;

		public int _StarWishValue;

		private bool ExpGlobeHasVal = false;

		public SMDExpGlobe _ExpGlobe;

		private bool YiLuoZhanTelvarelPointHasVal = false;

		public int _YiLuoZhanTelvarelPoint;

		private bool GreetingCardSerialHasVal = false;

		public int _GreetingCardSerial;

		private bool ShenWangZhanTelvarelDataHasVal = false;

		public SMDShenWangZhanTelvarelData _ShenWangZhanTelvarelData;

		private bool WarPetBaseDataHasVal = false;

		public SMDWarPetBaseData _WarPetBaseData;

		private bool CombatPetUnitsHasVal = false;

		public SMDCombatPetSceneData _CombatPetUnits;

		private bool WanGuQiBaoMissionDataHasVal = false;

		public SMDWanGuQiBaoMissionData _WanGuQiBaoMissionData;

		private bool WanGuQiBaoPropDataHasVal = false;

		public SMDWanGuQiBaoPropData _WanGuQiBaoPropData;

		private bool ZhanJiaMoneyHasVal = false;

		public int _ZhanJiaMoney;

		private bool BattlefieldDataHasVal = false;

		public SMDBattlefieldData _BattlefieldData;

		private bool BattlefieldMoneyHasVal = false;

		public int _BattlefieldMoney;

		private bool SoulPowerDataHasVal = false;

		public SMDSoulPowerData _SoulPowerData;

		private bool SoulPowerGoldHasVal = false;

		public int _SoulPowerGold;

		private bool SoulPowerWoodHasVal = false;

		public int _SoulPowerWood;

		private bool SoulPowerWaterHasVal = false;

		public int _SoulPowerWater;

		private bool SoulPowerFireHasVal = false;

		public int _SoulPowerFire;

		private bool SoulPowerSoilHasVal = false;

		public int _SoulPowerSoil;

		private bool XingYunUserDataHasVal = false;

		public SMDXingYunUserData _XingYunUserData;

		private bool ChangeJobSixUserDataHasVal = false;

		public SMDChangeJobSixUserData _ChangeJobSixUserData;

		private bool XianYuZhiYi1HasVal = false;

		public int _XianYuZhiYi1;

		private bool XianYuZhiYi2HasVal = false;

		public int _XianYuZhiYi2;

		private bool XianYuZhiYi3HasVal = false;

		public int _XianYuZhiYi3;

		private bool XianYuZhiYi4HasVal = false;

		public int _XianYuZhiYi4;

		private bool ZhuTianBaoLunDataHasVal = false;

		public SMDZhuTianBaoLunData _ZhuTianBaoLunData;

		private bool LingGangXuLingHasVal = false;

		public SMDLingGangXuLing _LingGangXuLing;

		private bool JiLingDataHasVal = false;

		public SMDJiLingData _JiLingData;

		private bool JiLingWuHunLevelUpPointHasVal = false;

		public int _JiLingWuHunLevelUpPoint;

		private bool JiLingWuHunNingHunPointHasVal = false;

		public int _JiLingWuHunNingHunPoint;

		private bool JiLingQiLingWuQiHasVal = false;

		public int _JiLingQiLingWuQi;

		private bool JiLingQiLingFangJuHasVal = false;

		public int _JiLingQiLingFangJu;

		private bool JiLingQiLingShouShiHasVal = false;

		public int _JiLingQiLingShouShi;

		private bool JiLingDestinyHasVal = false;

		public int _JiLingDestiny;

		private bool JiLingTelvarelJieHasVal = false;

		public int _JiLingTelvarelJie;

		private bool ShouHuangXiDataHasVal = false;

		public SMDShouHuanXiData _ShouHuangXiData;

		private bool itemCreatLimitHasVal = false;

		public SMDItemCreatLimitList _itemCreatLimit;

		private bool LastGetItemGuidHasVal = false;

		public long _LastGetItemGuid;

		private bool ShenZhiTelvarelDataHasVal = false;

		public SMDShenZhiTelvarelData _ShenZhiTelvarelData;

		private bool YuanShenDataHasVal = false;

		public SMDYuanShenData _YuanShenData;

		private bool ShenShiDataHasVal = false;

		public SMDShenShiData _ShenShiData;

		private bool ShenZhuangDataHasVal = false;

		public SMDShenZhuangData _ShenZhuangData;

		private bool CurrentFavIndexHasVal = false;

		public int _CurrentFavIndex;

		private bool ItemAddYuanShenExpRateHasVal = false;

		/// <summary>
		/// The only float backing field in the class. Any float assigned through the property
		/// raises ItemAddYuanShenExpRateHasVal, including 0 and NaN.
		/// </summary>
		public float _ItemAddYuanShenExpRate;

		private bool ItemAddYuanShenExpRateSecsHasVal = false;

		public int _ItemAddYuanShenExpRateSecs;

		private bool ShenKuMoneyHasVal = false;

		public int _ShenKuMoney;

		private bool JiLingWuHunNewPointHasVal = false;

		public int _JiLingWuHunNewPoint;

		private bool LongTimeTickStructHasVal = false;

		public SMDLongTimeTickStruct _LongTimeTickStruct;

		private bool DreamlandHasVal = false;

		public SMDDreamland _Dreamland;

		private bool ChengZhangLibaoDataHasVal = false;

		public SMDChengZhangLibaoData _ChengZhangLibaoData;

		private bool WuShuangZhanLingDataHasVal = false;

		public SMDWuShuangZhanLingData _WuShuangZhanLingData;

		private bool ShenYuDataHasVal = false;

		public SMDShenYuUserData _ShenYuData;

		private bool StarCraftUserDataHasVal = false;

		public SMDStarCraftUserData _StarCraftUserData;

		private bool TianJiBaoGeDataHasVal = false;

		public SMDTianJiBaoGeData _TianJiBaoGeData;

		private bool CangLingTelvarelShiHasVal = false;

		public int _CangLingTelvarelShi;

		private bool ChangeJobEightUserDataHasVal = false;

		public SMDChangeJobEightUserData _ChangeJobEightUserData;

		private bool OldGodDataHasVal = false;

		public SMDOldGodData _OldGodData;

		private bool TreasureHuntDataHasVal = false;

		public SMDTreasureHuntData _TreasureHuntData;

		private bool QiYuanBaoGeFreeEndTimeHasVal = false;

		public long _QiYuanBaoGeFreeEndTime;

		private bool BlackCardDataHasVal = false;

		public SMDBlackCardData _BlackCardData;

		private bool JuBaoPenDataHasVal = false;

		public SMDJuBaoPenData _JuBaoPenData;

		private bool TianYuMoneyHasVal = false;

		public long _TianYuMoney;

		private bool PrayDataHasVal = false;

		public SMDPrayData _PrayData;

		private bool VipHaoliDataHasVal = false;

		public SMDVipHaoliData _VipHaoliData;

		private bool MergeRechargeActivityDataHasVal = false;

		public SMDRechargeActivityData _MergeRechargeActivityData;

		private bool JuBaoFuDaiLotteryDataHasVal = false;

		public SMDJuBaoFuDaiLotteryData _JuBaoFuDaiLotteryData;

		private bool FanLiFuDataHasVal = false;

		public SMDFanLiFuData _FanLiFuData;

		private bool ArenaUserDataHasVal = false;

		public SMDArenaUserData _ArenaUserData;

		private bool UserCollectDataHasVal = false;

		public SMDUserCollectData _UserCollectData;

		private bool GmHaoLiDataHasVal = false;

		/// <summary>
		/// Has the same type as _QianKunDuoBaoData but is a separate member. Data stored in one
		/// does not appear in the other unless the same reference is assigned to both.
		/// </summary>
		public SMDQianKunDuoBaoData _GmHaoLiData;

		private bool VoucherLimitHasVal = false;

		public int _VoucherLimit;

		private bool MoYuPointHasVal = false;

		public int _MoYuPoint;

		private bool QQDataHasVal = false;

		/// <summary>
		/// Last backing field in the block. Each backing field is matched by name to a HasVal flag
		/// above it and to a property further down, and a new member needs all three plus its
		/// Specified getter to behave like the rest.
		/// </summary>
		public SMDQQGameData _QQData;

		/// <summary>
		/// Tag 1. The setter stores the value first and then raises the flag. Since nothing in the
		/// class lowers the flag, assigning 5 and later assigning 0 still leaves
		/// ShowStarSoulIndexSpecified true.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int ShowStarSoulIndex
		{
			get
			{
				return _ShowStarSoulIndex;
			}
			// Any int is accepted here, negative values included. There is no range check, so a
			// value such as -1 is stored and marks the member as set like any other.
			set
			{
				_ShowStarSoulIndex = value;
				ShowStarSoulIndexHasVal = true;
			}
		}

		/// <summary>
		/// An int cannot be null, so this getter returns the flag alone. It reports true after any
		/// assignment through ShowStarSoulIndex and false otherwise, whatever the stored number is.
		/// </summary>
		public bool ShowStarSoulIndexSpecified
		{
			get
			{
				object showStarSoulIndex = ShowStarSoulIndex;
				return ShowStarSoulIndexHasVal;
			}
		}

		/// <summary>
		/// Tag 2 is marked IsRequired = false while the scalar tags around it are marked true. The
		/// accessors are written the same way either way, so the attribute is the only difference.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public SMDStarSoulAndHunJiangData StarSoulAndHunJiangData
		{
			get
			{
				return _StarSoulAndHunJiangData;
			}
			set
			{
				_StarSoulAndHunJiangData = value;
				StarSoulAndHunJiangDataHasVal = true;
			}
		}

		/// <summary>
		/// Returns true only when the setter has run and the stored reference is non-null. For
		/// example, StarSoulAndHunJiangData = null raises the flag but this still returns false.
		/// Assigning a new SMDStarSoulAndHunJiangData afterwards makes it true.
		/// </summary>
		public bool StarSoulAndHunJiangDataSpecified
		{
			get
			{
				return StarSoulAndHunJiangData != null && StarSoulAndHunJiangDataHasVal;
			}
		}

		/// <summary>
		/// Repeated members have no HasVal flag and no Specified getter. They are created empty
		/// with the object, so readers can iterate or call Add without a null check unless
		/// something assigns null to the field. The TypeName string is written by hand and does not
		/// change when the List's element type is changed.
		/// </summary>
		[ProtoMember(3, TypeName = "Shark.SMDSmeltBody")]
		public List<SMDSmeltBody> SmeltBodyData = new List<SMDSmeltBody>();

		/// <summary>
		/// Tag 4 has its own list instance. Nothing here ties its length or order to SmeltBodyData,
		/// so any matching by index between the two is left to the code that fills them.
		/// </summary>
		[ProtoMember(4, TypeName = "Shark.SMDSmeltBodyElement")]
		public List<SMDSmeltBodyElement> SmeltBodyElemetData = new List<SMDSmeltBodyElement>();

		[ProtoMember(5, TypeName = "Shark.SMDGodEquipStr")]
		public List<SMDGodEquipStr> GodEquipsStrengthen = new List<SMDGodEquipStr>();

		[ProtoMember(6, TypeName = "Shark.SMDEquipInlayUnit")]
		public List<SMDEquipInlayUnit> EquipInlayData = new List<SMDEquipInlayUnit>();

		/// <summary>
		/// The element type is long, so ids past the int range, such as 3,000,000,000, fit in this
		/// list. Its TypeName reads "Shark.long", while the int lists further down read
		/// "Shark.int".
		/// </summary>
		[ProtoMember(7, TypeName = "Shark.long")]
		public List<long> ApplyGuildId = new List<long>();

		/// <summary>
		/// A separate list from ApplyGuildId. The same id can sit in both lists, or twice in one,
		/// because List&lt;long&gt; does not reject duplicates.
		/// </summary>
		[ProtoMember(8, TypeName = "Shark.long")]
		public List<long> InviteGuildId = new List<long>();

		/// <summary>
		/// The ids are kept in the order they were added. Nothing here sorts or removes duplicates,
		/// so a lookup has to scan the list.
		/// </summary>
		[ProtoMember(9, TypeName = "Shark.int")]
		public List<int> LifeSkillIds = new List<int>();

		/// <summary>
		/// Tag 10. A fresh object reads Vitality as 0 with VitalitySpecified false. After Vitality
		/// = 0 it reads 0 with VitalitySpecified true, which is exactly the distinction the flag
		/// keeps.
		/// </summary>
		[ProtoMember(10, IsRequired = true)]
		public int Vitality
		{
			get
			{
				return _Vitality;
			}
			set
			{
				_Vitality = value;
				VitalityHasVal = true;
			}
		}

		public bool VitalitySpecified
		{
			get
			{
				object vitality = Vitality;
				return VitalityHasVal;
			}
		}

		/// <summary>
		/// String member marked as required. Its setter accepts null and empty strings alike and
		/// raises PetNameHasVal in both cases.
		/// </summary>
		[ProtoMember(11, IsRequired = true)]
		public string PetName
		{
			get
			{
				return _PetName;
			}
			set
			{
				_PetName = value;
				PetNameHasVal = true;
			}
		}

		public bool PetNameSpecified
		{
			get
			{
				// A null name reports false even after it has been assigned, but an empty string
				// reports true, since only null is tested. For example, PetName = "" gives
				// PetNameSpecified true, while PetName = null gives false.
				return PetName != null && PetNameHasVal;
			}
		}

		/// <summary>
		/// Stored separately from PetSmallLevel with its own flag. No check ties the two levels
		/// together, so any pair of ints is accepted, including one where the small level is
		/// larger.
		/// </summary>
		[ProtoMember(12, IsRequired = true)]
		public int PetBigLevel
		{
			get
			{
				return _PetBigLevel;
			}
			set
			{
				_PetBigLevel = value;
				PetBigLevelHasVal = true;
			}
		}

		public bool PetBigLevelSpecified
		{
			get
			{
				object petBigLevel = PetBigLevel;
				return PetBigLevelHasVal;
			}
		}

		[ProtoMember(13, IsRequired = true)]
		public int PetSmallLevel
		{
			get
			{
				return _PetSmallLevel;
			}
			set
			{
				_PetSmallLevel = value;
				PetSmallLevelHasVal = true;
			}
		}

		public bool PetSmallLevelSpecified
		{
			get
			{
				object petSmallLevel = PetSmallLevel;
				return PetSmallLevelHasVal;
			}
		}

		/// <summary>
		/// Kept as a plain int with no link to PetBigLevel or PetSmallLevel. Any carry from
		/// experience into a level happens outside this class.
		/// </summary>
		[ProtoMember(14, IsRequired = true)]
		public int PetCurExp
		{
			get
			{
				return _PetCurExp;
			}
			set
			{
				_PetCurExp = value;
				PetCurExpHasVal = true;
			}
		}

		public bool PetCurExpSpecified
		{
			get
			{
				object petCurExp = PetCurExp;
				return PetCurExpHasVal;
			}
		}

		/// <summary>
		/// An index stored exactly as given. Nothing here checks it against the length of any list,
		/// so -1 or a value past the end is kept.
		/// </summary>
		[ProtoMember(15, IsRequired = true)]
		public int SelMountIdx
		{
			get
			{
				return _SelMountIdx;
			}
			set
			{
				_SelMountIdx = value;
				SelMountIdxHasVal = true;
			}
		}

		public bool SelMountIdxSpecified
		{
			get
			{
				object selMountIdx = SelMountIdx;
				return SelMountIdxHasVal;
			}
		}

		/// <summary>
		/// Separate from SelMountIdx with its own flag. Setting one index never marks the other as
		/// set.
		/// </summary>
		[ProtoMember(16, IsRequired = true)]
		public int SelSkillIdx
		{
			get
			{
				return _SelSkillIdx;
			}
			set
			{
				_SelSkillIdx = value;
				SelSkillIdxHasVal = true;
			}
		}

		public bool SelSkillIdxSpecified
		{
			get
			{
				object selSkillIdx = SelSkillIdx;
				return SelSkillIdxHasVal;
			}
		}

		/// <summary>
		/// Object member whose Specified getter needs both the flag and a non-null reference. The
		/// setter keeps the caller's instance, so later edits to that instance show through
		/// PetData.
		/// </summary>
		[ProtoMember(17, IsRequired = true)]
		public SMDPetData PetData
		{
			get
			{
				return _PetData;
			}
			set
			{
				_PetData = value;
				PetDataHasVal = true;
			}
		}

		public bool PetDataSpecified
		{
			get
			{
				return PetData != null && PetDataHasVal;
			}
		}

		/// <summary>
		/// Repeated object member. Each element is an SMDPetSoulStoneUnit reference, and the list
		/// may hold null elements if a caller adds them, since List does not reject null.
		/// </summary>
		[ProtoMember(18, TypeName = "Shark.SMDPetSoulStoneUnit")]
		public List<SMDPetSoulStoneUnit> PetSoulStone = new List<SMDPetSoulStoneUnit>();

		/// <summary>
		/// Shares the element type SMDGoodInfo with XianGouGoods at tag 99. The two are independent
		/// lists under different tags, and moving an item between them means removing it from one
		/// and adding it to the other.
		/// </summary>
		[ProtoMember(19, TypeName = "Shark.SMDGoodInfo")]
		public List<SMDGoodInfo> RandomGoods = new List<SMDGoodInfo>();

		[ProtoMember(20, TypeName = "Shark.SMDZhenFa")]
		public List<SMDZhenFa> ZhenFaData = new List<SMDZhenFa>();

		[ProtoMember(21, TypeName = "Shark.NineStarUnit")]
		public List<NineStarUnit> NineStarData = new List<NineStarUnit>();

		[ProtoMember(22, TypeName = "Shark.int")]
		public List<int> WuMingLevelList = new List<int>();

		/// <summary>
		/// Marked as required like its scalar neighbours. Its Specified getter still reports false
		/// while the reference is null, whatever the attribute says.
		/// </summary>
		[ProtoMember(23, IsRequired = true)]
		public SMDGuildAlert GuildAlert
		{
			get
			{
				return _GuildAlert;
			}
			set
			{
				_GuildAlert = value;
				GuildAlertHasVal = true;
			}
		}

		public bool GuildAlertSpecified
		{
			get
			{
				return GuildAlert != null && GuildAlertHasVal;
			}
		}

		[ProtoMember(24, IsRequired = true)]
		public int GuildSceneInstId
		{
			get
			{
				return _GuildSceneInstId;
			}
			set
			{
				_GuildSceneInstId = value;
				GuildSceneInstIdHasVal = true;
			}
		}

		public bool GuildSceneInstIdSpecified
		{
			get
			{
				object guildSceneInstId = GuildSceneInstId;
				return GuildSceneInstIdHasVal;
			}
		}

		/// <summary>
		/// Int list with no flag. An empty list and one that was never touched look the same to a
		/// reader, unlike the flagged scalar members.
		/// </summary>
		[ProtoMember(25, TypeName = "Shark.int")]
		public List<int> TowerData = new List<int>();

		[ProtoMember(26, TypeName = "Shark.SMDAchievementUnitData")]
		public List<SMDAchievementUnitData> Achievements = new List<SMDAchievementUnitData>();

		[ProtoMember(27, TypeName = "Shark.SMDMailData")]
		public List<SMDMailData> MailData = new List<SMDMailData>();

		[ProtoMember(28, TypeName = "Shark.StarSoulIllusionUnit")]
		public List<StarSoulIllusionUnit> StarSoulIllusionData = new List<StarSoulIllusionUnit>();

		[ProtoMember(29, TypeName = "Shark.SMDTitleUnitData")]
		public List<SMDTitleUnitData> Titles = new List<SMDTitleUnitData>();

		[ProtoMember(30, TypeName = "Shark.SMDTeamShipUnit")]
		public List<SMDTeamShipUnit> TeamShipData = new List<SMDTeamShipUnit>();

		/// <summary>
		/// Boolean member. PvpButton = false still raises PvpButtonHasVal, so the Specified getter
		/// separates an explicit false from a value that was never set.
		/// </summary>
		[ProtoMember(31, IsRequired = true)]
		public bool PvpButton
		{
			get
			{
				return _PvpButton;
			}
			set
			{
				_PvpButton = value;
				PvpButtonHasVal = true;
			}
		}

		public bool PvpButtonSpecified
		{
			get
			{
				object pvpButton = PvpButton;
				return PvpButtonHasVal;
			}
		}

		/// <summary>
		/// Object member following the same pattern as PetData. A null assignment raises the flag
		/// but leaves PetTreasureDataSpecified false.
		/// </summary>
		[ProtoMember(32, IsRequired = true)]
		public SMDPetTreasureData PetTreasureData
		{
			get
			{
				return _PetTreasureData;
			}
			set
			{
				_PetTreasureData = value;
				PetTreasureDataHasVal = true;
			}
		}

		public bool PetTreasureDataSpecified
		{
			get
			{
				return PetTreasureData != null && PetTreasureDataHasVal;
			}
		}

		[ProtoMember(33, IsRequired = true)]
		public SMDBloodData BloodData
		{
			get
			{
				return _BloodData;
			}
			set
			{
				_BloodData = value;
				BloodDataHasVal = true;
			}
		}

		public bool BloodDataSpecified
		{
			get
			{
				return BloodData != null && BloodDataHasVal;
			}
		}

		/// <summary>
		/// A 64-bit value stored unchanged. Nothing here converts or validates it, so its unit is
		/// whatever the writer used, and 0 assigned through the property counts as set.
		/// </summary>
		[ProtoMember(34, IsRequired = true)]
		public long LastLogoutTime
		{
			get
			{
				return _LastLogoutTime;
			}
			set
			{
				_LastLogoutTime = value;
				LastLogoutTimeHasVal = true;
			}
		}

		public bool LastLogoutTimeSpecified
		{
			get
			{
				object lastLogoutTime = LastLogoutTime;
				return LastLogoutTimeHasVal;
			}
		}

		[ProtoMember(35, IsRequired = true)]
		public long CopyScenePass
		{
			get
			{
				return _CopyScenePass;
			}
			set
			{
				_CopyScenePass = value;
				CopyScenePassHasVal = true;
			}
		}

		public bool CopyScenePassSpecified
		{
			get
			{
				object copyScenePass = CopyScenePass;
				return CopyScenePassHasVal;
			}
		}

		/// <summary>
		/// Byte array member. The setter keeps the reference it is given without copying, so
		/// changes made to that array after the assignment show through FunctionOpen.
		/// </summary>
		[ProtoMember(36, IsRequired = true)]
		public byte[] FunctionOpen
		{
			get
			{
				return _FunctionOpen;
			}
			set
			{
				_FunctionOpen = value;
				FunctionOpenHasVal = true;
			}
		}

		public bool FunctionOpenSpecified
		{
			get
			{
				return FunctionOpen != null && FunctionOpenHasVal;
			}
		}

		[ProtoMember(37, IsRequired = true)]
		public int SelStarSkyIndex
		{
			get
			{
				return _SelStarSkyIndex;
			}
			set
			{
				_SelStarSkyIndex = value;
				SelStarSkyIndexHasVal = true;
			}
		}

		public bool SelStarSkyIndexSpecified
		{
			get
			{
				object selStarSkyIndex = SelStarSkyIndex;
				return SelStarSkyIndexHasVal;
			}
		}

		[ProtoMember(38, IsRequired = true)]
		public SMDAvatarData AvatarData
		{
			get
			{
				return _AvatarData;
			}
			set
			{
				_AvatarData = value;
				AvatarDataHasVal = true;
			}
		}

		public bool AvatarDataSpecified
		{
			get
			{
				return AvatarData != null && AvatarDataHasVal;
			}
		}

		/// <summary>
		/// An int stored as given, with no lower bound. A negative amount is accepted and raises
		/// HelpMoneyHasVal like any other value.
		/// </summary>
		[ProtoMember(39, IsRequired = true)]
		public int HelpMoney
		{
			get
			{
				return _HelpMoney;
			}
			set
			{
				_HelpMoney = value;
				HelpMoneyHasVal = true;
			}
		}

		public bool HelpMoneySpecified
		{
			get
			{
				object helpMoney = HelpMoney;
				return HelpMoneyHasVal;
			}
		}

		/// <summary>
		/// A separate member from the VIPInfo object at tag 81. Setting one leaves the other and
		/// its flag untouched, so the two can disagree.
		/// </summary>
		[ProtoMember(40, IsRequired = true)]
		public int VipLvl
		{
			get
			{
				return _VipLvl;
			}
			set
			{
				_VipLvl = value;
				VipLvlHasVal = true;
			}
		}

		public bool VipLvlSpecified
		{
			get
			{
				object vipLvl = VipLvl;
				return VipLvlHasVal;
			}
		}

		/// <summary>
		/// Int list at tag 41. The order of entries is whatever the writer used, and this class
		/// adds no meaning to the positions.
		/// </summary>
		[ProtoMember(41, TypeName = "Shark.int")]
		public List<int> Formation = new List<int>();

		[ProtoMember(42, TypeName = "Shark.SMDImpactData")]
		public List<SMDImpactData> ImpactData = new List<SMDImpactData>();

		[ProtoMember(43, IsRequired = true)]
		public SMDGuideGrowUpData GuideGrowUpData
		{
			get
			{
				return _GuideGrowUpData;
			}
			set
			{
				_GuideGrowUpData = value;
				GuideGrowUpDataHasVal = true;
			}
		}

		public bool GuideGrowUpDataSpecified
		{
			get
			{
				return GuideGrowUpData != null && GuideGrowUpDataHasVal;
			}
		}

		[ProtoMember(44, IsRequired = true)]
		public int PetPoint
		{
			get
			{
				return _PetPoint;
			}
			set
			{
				_PetPoint = value;
				PetPointHasVal = true;
			}
		}

		public bool PetPointSpecified
		{
			get
			{
				object petPoint = PetPoint;
				return PetPointHasVal;
			}
		}

		/// <summary>
		/// Object list with no cap on its length; the class adds no size check.
		/// </summary>
		[ProtoMember(45, TypeName = "Shark.SMDWingUnit")]
		public List<SMDWingUnit> WingUnits = new List<SMDWingUnit>();

		/// <summary>
		/// Independent of KillerName and KillerGuid further down. Recording a death time here does
		/// not mark either of those as set.
		/// </summary>
		[ProtoMember(46, IsRequired = true)]
		public long LastDeathTime
		{
			get
			{
				return _LastDeathTime;
			}
			set
			{
				_LastDeathTime = value;
				LastDeathTimeHasVal = true;
			}
		}

		public bool LastDeathTimeSpecified
		{
			get
			{
				object lastDeathTime = LastDeathTime;
				return LastDeathTimeHasVal;
			}
		}

		[ProtoMember(47, IsRequired = true)]
		public SMDWarehouseData WardhouseData
		{
			get
			{
				return _WardhouseData;
			}
			set
			{
				_WardhouseData = value;
				WardhouseDataHasVal = true;
			}
		}

		public bool WardhouseDataSpecified
		{
			get
			{
				return WardhouseData != null && WardhouseDataHasVal;
			}
		}

		[ProtoMember(48, IsRequired = true)]
		public long PvpPunishTime
		{
			get
			{
				return _PvpPunishTime;
			}
			set
			{
				_PvpPunishTime = value;
				PvpPunishTimeHasVal = true;
			}
		}

		public bool PvpPunishTimeSpecified
		{
			get
			{
				object pvpPunishTime = PvpPunishTime;
				return PvpPunishTimeHasVal;
			}
		}

		/// <summary>
		/// The start and end of the ban are separate members with separate flags. Setting
		/// BanStartTime leaves BanEndTimeSpecified as it was. No check keeps the start at or before
		/// the end, so a start of 200 and an end of 100 are both stored.
		/// </summary>
		[ProtoMember(49, IsRequired = true)]
		public long BanStartTime
		{
			get
			{
				return _BanStartTime;
			}
			set
			{
				_BanStartTime = value;
				BanStartTimeHasVal = true;
			}
		}

		public bool BanStartTimeSpecified
		{
			get
			{
				object banStartTime = BanStartTime;
				return BanStartTimeHasVal;
			}
		}

		[ProtoMember(50, IsRequired = true)]
		public long BanEndTime
		{
			get
			{
				return _BanEndTime;
			}
			set
			{
				_BanEndTime = value;
				BanEndTimeHasVal = true;
			}
		}

		public bool BanEndTimeSpecified
		{
			get
			{
				object banEndTime = BanEndTime;
				return BanEndTimeHasVal;
			}
		}

		[ProtoMember(51, IsRequired = true)]
		public int TeamId
		{
			get
			{
				return _TeamId;
			}
			set
			{
				_TeamId = value;
				TeamIdHasVal = true;
			}
		}

		public bool TeamIdSpecified
		{
			get
			{
				object teamId = TeamId;
				return TeamIdHasVal;
			}
		}

		[ProtoMember(52, TypeName = "Shark.int")]
		public List<int> EquipStrengthenLvl = new List<int>();

		/// <summary>
		/// A third ban time with its own flag. None of the ban members read each other, so a
		/// consistent set depends on the caller assigning all of them.
		/// </summary>
		[ProtoMember(53, IsRequired = true)]
		public long BanOptTime
		{
			get
			{
				return _BanOptTime;
			}
			set
			{
				_BanOptTime = value;
				BanOptTimeHasVal = true;
			}
		}

		public bool BanOptTimeSpecified
		{
			get
			{
				object banOptTime = BanOptTime;
				return BanOptTimeHasVal;
			}
		}

		/// <summary>
		/// Status kept as a plain int. Any value, including ones no other code recognises, is
		/// stored and marks the member as set.
		/// </summary>
		[ProtoMember(54, IsRequired = true)]
		public int BanStatus
		{
			get
			{
				return _BanStatus;
			}
			set
			{
				_BanStatus = value;
				BanStatusHasVal = true;
			}
		}

		public bool BanStatusSpecified
		{
			get
			{
				object banStatus = BanStatus;
				return BanStatusHasVal;
			}
		}

		/// <summary>
		/// The Specified rule is null-only, so an empty reason counts as present and a null reason
		/// does not, even after assignment.
		/// </summary>
		[ProtoMember(55, IsRequired = true)]
		public string BanReason
		{
			get
			{
				return _BanReason;
			}
			set
			{
				_BanReason = value;
				BanReasonHasVal = true;
			}
		}

		public bool BanReasonSpecified
		{
			get
			{
				return BanReason != null && BanReasonHasVal;
			}
		}

		/// <summary>
		/// The partner's name and guid are separate members. Assigning a guid without a name leaves
		/// PartnerNameSpecified false, and clearing the name to null does not reset PartnerGuid.
		/// </summary>
		[ProtoMember(56, IsRequired = true)]
		public string PartnerName
		{
			get
			{
				return _PartnerName;
			}
			set
			{
				_PartnerName = value;
				PartnerNameHasVal = true;
			}
		}

		public bool PartnerNameSpecified
		{
			get
			{
				return PartnerName != null && PartnerNameHasVal;
			}
		}

		[ProtoMember(57, IsRequired = true)]
		public long PartnerGuid
		{
			get
			{
				return _PartnerGuid;
			}
			set
			{
				_PartnerGuid = value;
				PartnerGuidHasVal = true;
			}
		}

		public bool PartnerGuidSpecified
		{
			get
			{
				object partnerGuid = PartnerGuid;
				return PartnerGuidHasVal;
			}
		}

		/// <summary>
		/// Stored as a long with its own flag. Nothing links it to MarryStage or DicorceTime, so
		/// all three can be set in any order.
		/// </summary>
		[ProtoMember(58, IsRequired = true)]
		public long MarriageDate
		{
			get
			{
				return _MarriageDate;
			}
			set
			{
				_MarriageDate = value;
				MarriageDateHasVal = true;
			}
		}

		public bool MarriageDateSpecified
		{
			get
			{
				object marriageDate = MarriageDate;
				return MarriageDateHasVal;
			}
		}

		/// <summary>
		/// No length is enforced against EquipStrengthenLvl at tag 52. If the two are read as pairs
		/// by index, a shorter list leaves the extra positions without a partner.
		/// </summary>
		[ProtoMember(59, TypeName = "Shark.int")]
		public List<int> EquipStrengthenExp = new List<int>();

		[ProtoMember(60, IsRequired = true)]
		public long NextFreeWishTime
		{
			get
			{
				return _NextFreeWishTime;
			}
			set
			{
				_NextFreeWishTime = value;
				NextFreeWishTimeHasVal = true;
			}
		}

		public bool NextFreeWishTimeSpecified
		{
			get
			{
				object nextFreeWishTime = NextFreeWishTime;
				return NextFreeWishTimeHasVal;
			}
		}

		/// <summary>
		/// A flat list of longs. Nothing in this class enforces an even count or any pairing of the
		/// entries, so any grouping is up to the code reading it.
		/// </summary>
		[ProtoMember(61, TypeName = "Shark.long")]
		public List<long> XiLianAttrAndValue = new List<long>();

		/// <summary>
		/// The level is stored as an int while StarSoulCurExp at tag 63 is a long, so the
		/// experience can hold values beyond 2,147,483,647 that the level field cannot.
		/// </summary>
		[ProtoMember(62, IsRequired = true)]
		public int StarSoulLevel
		{
			get
			{
				return _StarSoulLevel;
			}
			set
			{
				_StarSoulLevel = value;
				StarSoulLevelHasVal = true;
			}
		}

		public bool StarSoulLevelSpecified
		{
			get
			{
				object starSoulLevel = StarSoulLevel;
				return StarSoulLevelHasVal;
			}
		}

		[ProtoMember(63, IsRequired = true)]
		public long StarSoulCurExp
		{
			get
			{
				return _StarSoulCurExp;
			}
			set
			{
				_StarSoulCurExp = value;
				StarSoulCurExpHasVal = true;
			}
		}

		public bool StarSoulCurExpSpecified
		{
			get
			{
				object starSoulCurExp = StarSoulCurExp;
				return StarSoulCurExpHasVal;
			}
		}

		/// <summary>
		/// Separate lists for level and experience. The class keeps them apart and does not check
		/// that their counts match.
		/// </summary>
		[ProtoMember(64, TypeName = "Shark.int")]
		public List<int> GodEngineryLvl = new List<int>();

		[ProtoMember(65, TypeName = "Shark.int")]
		public List<int> GodEngineryExp = new List<int>();

		[ProtoMember(66, IsRequired = true)]
		public int ChangeJobLevel
		{
			get
			{
				return _ChangeJobLevel;
			}
			set
			{
				_ChangeJobLevel = value;
				ChangeJobLevelHasVal = true;
			}
		}

		public bool ChangeJobLevelSpecified
		{
			get
			{
				object changeJobLevel = ChangeJobLevel;
				return ChangeJobLevelHasVal;
			}
		}

		/// <summary>
		/// Stored independently of ChangeJobLevel. Setting the stage to 3 while the level is still
		/// 0 is accepted, since no rule links the two.
		/// </summary>
		[ProtoMember(67, IsRequired = true)]
		public int ChangeJobStage
		{
			get
			{
				return _ChangeJobStage;
			}
			set
			{
				_ChangeJobStage = value;
				ChangeJobStageHasVal = true;
			}
		}

		public bool ChangeJobStageSpecified
		{
			get
			{
				object changeJobStage = ChangeJobStage;
				return ChangeJobStageHasVal;
			}
		}

		/// <summary>
		/// Two object lists with different element types. Records in one and entries in the other
		/// are kept apart, and nothing here checks them against each other.
		/// </summary>
		[ProtoMember(68, TypeName = "Shark.SMDTreasureRecord")]
		public List<SMDTreasureRecord> TreasureRecord = new List<SMDTreasureRecord>();

		[ProtoMember(69, TypeName = "Shark.SMDTreasureWarehouse")]
		public List<SMDTreasureWarehouse> TreasureWarehouse = new List<SMDTreasureWarehouse>();

		[ProtoMember(70, IsRequired = true)]
		public int TreasureValue
		{
			get
			{
				return _TreasureValue;
			}
			set
			{
				_TreasureValue = value;
				TreasureValueHasVal = true;
			}
		}

		public bool TreasureValueSpecified
		{
			get
			{
				object treasureValue = TreasureValue;
				return TreasureValueHasVal;
			}
		}

		[ProtoMember(71, IsRequired = true)]
		public int TreasureMoney
		{
			get
			{
				return _TreasureMoney;
			}
			set
			{
				_TreasureMoney = value;
				TreasureMoneyHasVal = true;
			}
		}

		public bool TreasureMoneySpecified
		{
			get
			{
				object treasureMoney = TreasureMoney;
				return TreasureMoneyHasVal;
			}
		}

		/// <summary>
		/// A long that can be lowered as easily as raised. Nothing here keeps a best record from
		/// going down, so that comparison belongs to the caller.
		/// </summary>
		[ProtoMember(72, IsRequired = true)]
		public long ExpCSBestRecord
		{
			get
			{
				return _ExpCSBestRecord;
			}
			set
			{
				_ExpCSBestRecord = value;
				ExpCSBestRecordHasVal = true;
			}
		}

		public bool ExpCSBestRecordSpecified
		{
			get
			{
				object expCSBestRecord = ExpCSBestRecord;
				return ExpCSBestRecordHasVal;
			}
		}

		[ProtoMember(73, TypeName = "Shark.SMDSuitData")]
		public List<SMDSuitData> EquipSuitDataList = new List<SMDSuitData>();

		[ProtoMember(74, IsRequired = true)]
		public SMDRuneData RuneData
		{
			get
			{
				return _RuneData;
			}
			set
			{
				_RuneData = value;
				RuneDataHasVal = true;
			}
		}

		public bool RuneDataSpecified
		{
			get
			{
				return RuneData != null && RuneDataHasVal;
			}
		}

		/// <summary>
		/// Name and guid of the killer carry separate flags. KillerName = null after a death leaves
		/// KillerGuidSpecified true if the guid was set earlier.
		/// </summary>
		[ProtoMember(75, IsRequired = true)]
		public string KillerName
		{
			get
			{
				return _KillerName;
			}
			set
			{
				_KillerName = value;
				KillerNameHasVal = true;
			}
		}

		public bool KillerNameSpecified
		{
			get
			{
				return KillerName != null && KillerNameHasVal;
			}
		}

		[ProtoMember(76, IsRequired = true)]
		public long KillerGuid
		{
			get
			{
				return _KillerGuid;
			}
			set
			{
				_KillerGuid = value;
				KillerGuidHasVal = true;
			}
		}

		public bool KillerGuidSpecified
		{
			get
			{
				object killerGuid = KillerGuid;
				return KillerGuidHasVal;
			}
		}

		/// <summary>
		/// Same byte-array handling as FunctionOpen. The reference is kept as passed in and counts
		/// as specified once it is non-null, even at length 0.
		/// </summary>
		[ProtoMember(77, IsRequired = true)]
		public byte[] MissionSectionReward
		{
			get
			{
				return _MissionSectionReward;
			}
			set
			{
				_MissionSectionReward = value;
				MissionSectionRewardHasVal = true;
			}
		}

		public bool MissionSectionRewardSpecified
		{
			get
			{
				return MissionSectionReward != null && MissionSectionRewardHasVal;
			}
		}

		[ProtoMember(78, IsRequired = true)]
		public int MissionSectionProc
		{
			get
			{
				return _MissionSectionProc;
			}
			set
			{
				_MissionSectionProc = value;
				MissionSectionProcHasVal = true;
			}
		}

		public bool MissionSectionProcSpecified
		{
			get
			{
				object missionSectionProc = MissionSectionProc;
				return MissionSectionProcHasVal;
			}
		}

		/// <summary>
		/// The int value and the long FreeRunesTreasureTime below are unrelated to each other as
		/// far as this class goes. Each one raises only its own flag.
		/// </summary>
		[ProtoMember(79, IsRequired = true)]
		public int RunesTreasureValue
		{
			get
			{
				return _RunesTreasureValue;
			}
			set
			{
				_RunesTreasureValue = value;
				RunesTreasureValueHasVal = true;
			}
		}

		public bool RunesTreasureValueSpecified
		{
			get
			{
				object runesTreasureValue = RunesTreasureValue;
				return RunesTreasureValueHasVal;
			}
		}

		[ProtoMember(80, IsRequired = true)]
		public long FreeRunesTreasureTime
		{
			get
			{
				return _FreeRunesTreasureTime;
			}
			set
			{
				_FreeRunesTreasureTime = value;
				FreeRunesTreasureTimeHasVal = true;
			}
		}

		public bool FreeRunesTreasureTimeSpecified
		{
			get
			{
				object freeRunesTreasureTime = FreeRunesTreasureTime;
				return FreeRunesTreasureTimeHasVal;
			}
		}

		/// <summary>
		/// Object member at tag 81. Its Specified getter needs a non-null reference, so VIPInfo =
		/// null after a real value turns VIPInfoSpecified back to false while VIPInfoHasVal stays
		/// true.
		/// </summary>
		[ProtoMember(81, IsRequired = true)]
		public SMDVIPInfo VIPInfo
		{
			get
			{
				return _VIPInfo;
			}
			set
			{
				_VIPInfo = value;
				VIPInfoHasVal = true;
			}
		}

		public bool VIPInfoSpecified
		{
			get
			{
				return VIPInfo != null && VIPInfoHasVal;
			}
		}

		[ProtoMember(82, IsRequired = true)]
		public int ExpCSMonsterKill
		{
			get
			{
				return _ExpCSMonsterKill;
			}
			set
			{
				_ExpCSMonsterKill = value;
				ExpCSMonsterKillHasVal = true;
			}
		}

		public bool ExpCSMonsterKillSpecified
		{
			get
			{
				object expCSMonsterKill = ExpCSMonsterKill;
				return ExpCSMonsterKillHasVal;
			}
		}

		[ProtoMember(83, IsRequired = true)]
		public long ExpCSExpGain
		{
			get
			{
				return _ExpCSExpGain;
			}
			set
			{
				_ExpCSExpGain = value;
				ExpCSExpGainHasVal = true;
			}
		}

		public bool ExpCSExpGainSpecified
		{
			get
			{
				object expCSExpGain = ExpCSExpGain;
				return ExpCSExpGainHasVal;
			}
		}

		[ProtoMember(84, IsRequired = true)]
		public SMDPushSettingUnit PushSetting
		{
			get
			{
				return _PushSetting;
			}
			set
			{
				_PushSetting = value;
				PushSettingHasVal = true;
			}
		}

		public bool PushSettingSpecified
		{
			get
			{
				return PushSetting != null && PushSettingHasVal;
			}
		}

		/// <summary>
		/// A long counter with no reset logic here. Any daily rollover has to assign a new value
		/// through this setter.
		/// </summary>
		[ProtoMember(85, IsRequired = true)]
		public long TodayConsumption
		{
			get
			{
				return _TodayConsumption;
			}
			set
			{
				_TodayConsumption = value;
				TodayConsumptionHasVal = true;
			}
		}

		public bool TodayConsumptionSpecified
		{
			get
			{
				object todayConsumption = TodayConsumption;
				return TodayConsumptionHasVal;
			}
		}

		[ProtoMember(86, IsRequired = true)]
		public int ScenePoint
		{
			get
			{
				return _ScenePoint;
			}
			set
			{
				_ScenePoint = value;
				ScenePointHasVal = true;
			}
		}

		public bool ScenePointSpecified
		{
			get
			{
				object scenePoint = ScenePoint;
				return ScenePointHasVal;
			}
		}

		/// <summary>
		/// Int list placed between scalar tags. A repeated member can sit at any tag number, and
		/// the order of declaration follows the numbers rather than the kind of member.
		/// </summary>
		[ProtoMember(87, TypeName = "Shark.int")]
		public List<int> ActiveShenTongList = new List<int>();

		/// <summary>
		/// Held as a long though its neighbours ScenePoint and CollectActivityEnd use int and long
		/// respectively; widths differ member by member and have to be checked before arithmetic.
		/// </summary>
		[ProtoMember(88, IsRequired = true)]
		public long YueKaStage
		{
			get
			{
				return _YueKaStage;
			}
			set
			{
				_YueKaStage = value;
				YueKaStageHasVal = true;
			}
		}

		public bool YueKaStageSpecified
		{
			get
			{
				object yueKaStage = YueKaStage;
				return YueKaStageHasVal;
			}
		}

		[ProtoMember(89, IsRequired = true)]
		public long CollectActivityEnd
		{
			get
			{
				return _CollectActivityEnd;
			}
			set
			{
				_CollectActivityEnd = value;
				CollectActivityEndHasVal = true;
			}
		}

		public bool CollectActivityEndSpecified
		{
			get
			{
				object collectActivityEnd = CollectActivityEnd;
				return CollectActivityEndHasVal;
			}
		}

		[ProtoMember(90, IsRequired = true)]
		public SMDJuHunData JuHunData
		{
			get
			{
				return _JuHunData;
			}
			set
			{
				_JuHunData = value;
				JuHunDataHasVal = true;
			}
		}

		public bool JuHunDataSpecified
		{
			get
			{
				return JuHunData != null && JuHunDataHasVal;
			}
		}

		[ProtoMember(91, IsRequired = true)]
		public SMDArtifactData ArtifactData
		{
			get
			{
				return _ArtifactData;
			}
			set
			{
				_ArtifactData = value;
				ArtifactDataHasVal = true;
			}
		}

		public bool ArtifactDataSpecified
		{
			get
			{
				return ArtifactData != null && ArtifactDataHasVal;
			}
		}

		[ProtoMember(92, IsRequired = true)]
		public long RechargeGiftTime
		{
			get
			{
				return _RechargeGiftTime;
			}
			set
			{
				_RechargeGiftTime = value;
				RechargeGiftTimeHasVal = true;
			}
		}

		public bool RechargeGiftTimeSpecified
		{
			get
			{
				object rechargeGiftTime = RechargeGiftTime;
				return RechargeGiftTimeHasVal;
			}
		}

		[ProtoMember(93, IsRequired = true)]
		public long ClearPkValueTime
		{
			get
			{
				return _ClearPkValueTime;
			}
			set
			{
				_ClearPkValueTime = value;
				ClearPkValueTimeHasVal = true;
			}
		}

		public bool ClearPkValueTimeSpecified
		{
			get
			{
				object clearPkValueTime = ClearPkValueTime;
				return ClearPkValueTimeHasVal;
			}
		}

		/// <summary>
		/// Object list with its own element type, separate from the ActiveShenTongList int list at
		/// tag 87. The two can hold entries that disagree, since nothing relates them.
		/// </summary>
		[ProtoMember(94, TypeName = "Shark.SMDChangeShenTongInfo")]
		public List<SMDChangeShenTongInfo> ChangeShenTongInfo = new List<SMDChangeShenTongInfo>();

		[ProtoMember(95, IsRequired = true)]
		public SMDTianFuData TianFuData
		{
			get
			{
				return _TianFuData;
			}
			set
			{
				_TianFuData = value;
				TianFuDataHasVal = true;
			}
		}

		public bool TianFuDataSpecified
		{
			get
			{
				return TianFuData != null && TianFuDataHasVal;
			}
		}

		[ProtoMember(96, IsRequired = true)]
		public SMDOfflineReward OfflineData
		{
			get
			{
				return _OfflineData;
			}
			set
			{
				_OfflineData = value;
				OfflineDataHasVal = true;
			}
		}

		public bool OfflineDataSpecified
		{
			get
			{
				return OfflineData != null && OfflineDataHasVal;
			}
		}

		[ProtoMember(97, IsRequired = true)]
		public long ExpCSExpLost
		{
			get
			{
				return _ExpCSExpLost;
			}
			set
			{
				_ExpCSExpLost = value;
				ExpCSExpLostHasVal = true;
			}
		}

		public bool ExpCSExpLostSpecified
		{
			get
			{
				object expCSExpLost = ExpCSExpLost;
				return ExpCSExpLostHasVal;
			}
		}

		[ProtoMember(98, IsRequired = true)]
		public SMDShenShouData ShenShouData
		{
			get
			{
				return _ShenShouData;
			}
			set
			{
				_ShenShouData = value;
				ShenShouDataHasVal = true;
			}
		}

		public bool ShenShouDataSpecified
		{
			get
			{
				return ShenShouData != null && ShenShouDataHasVal;
			}
		}

		/// <summary>
		/// The second SMDGoodInfo list. Filling it has no effect on RandomGoods at tag 19, even for
		/// identical goods.
		/// </summary>
		[ProtoMember(99, TypeName = "Shark.SMDGoodInfo")]
		public List<SMDGoodInfo> XianGouGoods = new List<SMDGoodInfo>();

		[ProtoMember(100, IsRequired = true)]
		public SMDActivityAvatarData ActivityAvatarData
		{
			get
			{
				return _ActivityAvatarData;
			}
			set
			{
				_ActivityAvatarData = value;
				ActivityAvatarDataHasVal = true;
			}
		}

		public bool ActivityAvatarDataSpecified
		{
			get
			{
				return ActivityAvatarData != null && ActivityAvatarDataHasVal;
			}
		}

		/// <summary>
		/// The digit in the member name carries through to the flag and Specified getter,
		/// LadderData1v1HasVal and LadderData1v1Specified, which must be matched exactly when
		/// adding a similar member.
		/// </summary>
		[ProtoMember(101, IsRequired = true)]
		public SMDLadderData LadderData1v1
		{
			get
			{
				return _LadderData1v1;
			}
			set
			{
				_LadderData1v1 = value;
				LadderData1v1HasVal = true;
			}
		}

		public bool LadderData1v1Specified
		{
			get
			{
				return LadderData1v1 != null && LadderData1v1HasVal;
			}
		}

		[ProtoMember(102, IsRequired = true)]
		public SMDMonitorData MonitorData
		{
			get
			{
				return _MonitorData;
			}
			set
			{
				_MonitorData = value;
				MonitorDataHasVal = true;
			}
		}

		public bool MonitorDataSpecified
		{
			get
			{
				return MonitorData != null && MonitorDataHasVal;
			}
		}

		[ProtoMember(103, TypeName = "Shark.SMDTelvarelXiXianGouUnit")]
		public List<SMDTelvarelXiXianGouUnit> TelvarelXiXianGouData = new List<SMDTelvarelXiXianGouUnit>();

		[ProtoMember(104, IsRequired = true)]
		public SMDWorldCupUserData WorldCupData
		{
			get
			{
				return _WorldCupData;
			}
			set
			{
				_WorldCupData = value;
				WorldCupDataHasVal = true;
			}
		}

		public bool WorldCupDataSpecified
		{
			get
			{
				return WorldCupData != null && WorldCupDataHasVal;
			}
		}

		/// <summary>
		/// Tag 105 starts a run marked IsRequired = false. Its accessors and null rule are the same
		/// as those of the required object members before it.
		/// </summary>
		[ProtoMember(105, IsRequired = false)]
		public SMDEquipFuLingData EquipFuLingData
		{
			get
			{
				return _EquipFuLingData;
			}
			set
			{
				_EquipFuLingData = value;
				EquipFuLingDataHasVal = true;
			}
		}

		public bool EquipFuLingDataSpecified
		{
			get
			{
				return EquipFuLingData != null && EquipFuLingDataHasVal;
			}
		}

		[ProtoMember(106, IsRequired = false)]
		public SMDBenYuanData BenYuanData
		{
			get
			{
				return _BenYuanData;
			}
			set
			{
				_BenYuanData = value;
				BenYuanDataHasVal = true;
			}
		}

		public bool BenYuanDataSpecified
		{
			get
			{
				return BenYuanData != null && BenYuanDataHasVal;
			}
		}

		[ProtoMember(107, IsRequired = false)]
		public SMDUCGiftInfo ChannelGiftList
		{
			get
			{
				return _ChannelGiftList;
			}
			set
			{
				_ChannelGiftList = value;
				ChannelGiftListHasVal = true;
			}
		}

		public bool ChannelGiftListSpecified
		{
			get
			{
				return ChannelGiftList != null && ChannelGiftListHasVal;
			}
		}

		[ProtoMember(108, IsRequired = false)]
		public SMDLingBaoData LingBaoData
		{
			get
			{
				return _LingBaoData;
			}
			set
			{
				_LingBaoData = value;
				LingBaoDataHasVal = true;
			}
		}

		public bool LingBaoDataSpecified
		{
			get
			{
				return LingBaoData != null && LingBaoDataHasVal;
			}
		}

		/// <summary>
		/// A long member without the required mark. A fresh object reads it as 0 with
		/// LockActionPasswordTimeSpecified false until the setter runs.
		/// </summary>
		[ProtoMember(109, IsRequired = false)]
		public long LockActionPasswordTime
		{
			get
			{
				return _LockActionPasswordTime;
			}
			set
			{
				_LockActionPasswordTime = value;
				LockActionPasswordTimeHasVal = true;
			}
		}

		public bool LockActionPasswordTimeSpecified
		{
			get
			{
				object lockActionPasswordTime = LockActionPasswordTime;
				return LockActionPasswordTimeHasVal;
			}
		}

		/// <summary>
		/// Int list whose entries have no fixed count. Callers that expect a set number of slots
		/// have to check Count themselves.
		/// </summary>
		[ProtoMember(110, TypeName = "Shark.int")]
		public List<int> FuLiDaTingData = new List<int>();

		/// <summary>
		/// Stage, cooldown and divorce time form three independent flags. Setting MarryStage alone
		/// marks only MarryStage as set.
		/// </summary>
		[ProtoMember(111, IsRequired = false)]
		public int MarryStage
		{
			get
			{
				return _MarryStage;
			}
			set
			{
				_MarryStage = value;
				MarryStageHasVal = true;
			}
		}

		public bool MarryStageSpecified
		{
			get
			{
				object marryStage = MarryStage;
				return MarryStageHasVal;
			}
		}

		[ProtoMember(112, IsRequired = false)]
		public long MarryCD
		{
			get
			{
				return _MarryCD;
			}
			set
			{
				_MarryCD = value;
				MarryCDHasVal = true;
			}
		}

		public bool MarryCDSpecified
		{
			get
			{
				object marryCD = MarryCD;
				return MarryCDHasVal;
			}
		}

		/// <summary>
		/// Stored as a long under the member name DicorceTime. Its flag and Specified getter use
		/// the same spelling, DicorceTimeHasVal and DicorceTimeSpecified.
		/// </summary>
		[ProtoMember(113, IsRequired = false)]
		public long DicorceTime
		{
			get
			{
				return _DicorceTime;
			}
			set
			{
				_DicorceTime = value;
				DicorceTimeHasVal = true;
			}
		}

		public bool DicorceTimeSpecified
		{
			get
			{
				object dicorceTime = DicorceTime;
				return DicorceTimeHasVal;
			}
		}

		[ProtoMember(114, IsRequired = false)]
		public int BanFuncStage
		{
			get
			{
				return _BanFuncStage;
			}
			set
			{
				_BanFuncStage = value;
				BanFuncStageHasVal = true;
			}
		}

		public bool BanFuncStageSpecified
		{
			get
			{
				object banFuncStage = BanFuncStage;
				return BanFuncStageHasVal;
			}
		}

		/// <summary>
		/// A long, so totals up to about 9.2e18 fit. A value computed in int arithmetic elsewhere
		/// would already be limited before it arrives here.
		/// </summary>
		[ProtoMember(115, IsRequired = false)]
		public long CombatPower
		{
			get
			{
				return _CombatPower;
			}
			set
			{
				_CombatPower = value;
				CombatPowerHasVal = true;
			}
		}

		public bool CombatPowerSpecified
		{
			get
			{
				object combatPower = CombatPower;
				return CombatPowerHasVal;
			}
		}

		/// <summary>
		/// An int, so the largest storable total is 2,147,483,647. The setter stores whatever int
		/// it is given. Int addition done by callers in the default unchecked context wraps past
		/// that limit into negative numbers before it reaches this property.
		/// </summary>
		[ProtoMember(116, IsRequired = false)]
		public int TotalRechargeMoney
		{
			get
			{
				return _TotalRechargeMoney;
			}
			set
			{
				_TotalRechargeMoney = value;
				TotalRechargeMoneyHasVal = true;
			}
		}

		public bool TotalRechargeMoneySpecified
		{
			get
			{
				object totalRechargeMoney = TotalRechargeMoney;
				return TotalRechargeMoneyHasVal;
			}
		}

		[ProtoMember(117, IsRequired = false)]
		public SMDJieYuanData JieYuanData
		{
			get
			{
				return _JieYuanData;
			}
			set
			{
				_JieYuanData = value;
				JieYuanDataHasVal = true;
			}
		}

		public bool JieYuanDataSpecified
		{
			get
			{
				return JieYuanData != null && JieYuanDataHasVal;
			}
		}

		/// <summary>
		/// Two object lists at adjacent tags with different element types. Each list keeps its own
		/// order, and nothing relates their entries.
		/// </summary>
		[ProtoMember(118, TypeName = "Shark.SMDJieSoulStoneUnit")]
		public List<SMDJieSoulStoneUnit> JieSoulStone = new List<SMDJieSoulStoneUnit>();

		[ProtoMember(119, TypeName = "Shark.SMDShengLingUnit")]
		public List<SMDShengLingUnit> ShengLingData = new List<SMDShengLingUnit>();

		[ProtoMember(120, IsRequired = false)]
		public SMDRandomShopInfo RandomShopInfo
		{
			get
			{
				return _RandomShopInfo;
			}
			set
			{
				_RandomShopInfo = value;
				RandomShopInfoHasVal = true;
			}
		}

		public bool RandomShopInfoSpecified
		{
			get
			{
				return RandomShopInfo != null && RandomShopInfoHasVal;
			}
		}

		[ProtoMember(121, IsRequired = false)]
		public SMDLevelSealData LevelSealData
		{
			get
			{
				return _LevelSealData;
			}
			set
			{
				_LevelSealData = value;
				LevelSealDataHasVal = true;
			}
		}

		public bool LevelSealDataSpecified
		{
			get
			{
				return LevelSealData != null && LevelSealDataHasVal;
			}
		}

		[ProtoMember(122, IsRequired = false)]
		public SMDPeiShiData PeiShiData
		{
			get
			{
				return _PeiShiData;
			}
			set
			{
				_PeiShiData = value;
				PeiShiDataHasVal = true;
			}
		}

		public bool PeiShiDataSpecified
		{
			get
			{
				return PeiShiData != null && PeiShiDataHasVal;
			}
		}

		[ProtoMember(123, IsRequired = false)]
		public SMDXingHunData XingHunData
		{
			get
			{
				return _XingHunData;
			}
			set
			{
				_XingHunData = value;
				XingHunDataHasVal = true;
			}
		}

		public bool XingHunDataSpecified
		{
			get
			{
				return XingHunData != null && XingHunDataHasVal;
			}
		}

		[ProtoMember(124, IsRequired = false)]
		public SMDZhuanTelvarelData ZhuanTelvarelData
		{
			get
			{
				return _ZhuanTelvarelData;
			}
			set
			{
				_ZhuanTelvarelData = value;
				ZhuanTelvarelDataHasVal = true;
			}
		}

		public bool ZhuanTelvarelDataSpecified
		{
			get
			{
				return ZhuanTelvarelData != null && ZhuanTelvarelDataHasVal;
			}
		}

		[ProtoMember(125, IsRequired = false)]
		public SMDTeZhiData TeZhiData
		{
			get
			{
				return _TeZhiData;
			}
			set
			{
				_TeZhiData = value;
				TeZhiDataHasVal = true;
			}
		}

		public bool TeZhiDataSpecified
		{
			get
			{
				return TeZhiData != null && TeZhiDataHasVal;
			}
		}

		/// <summary>
		/// Point totals such as this are plain ints without bounds. A negative total is accepted
		/// and raises GongChengPointHasVal.
		/// </summary>
		[ProtoMember(126, IsRequired = false)]
		public int GongChengPoint
		{
			get
			{
				return _GongChengPoint;
			}
			set
			{
				_GongChengPoint = value;
				GongChengPointHasVal = true;
			}
		}

		public bool GongChengPointSpecified
		{
			get
			{
				object gongChengPoint = GongChengPoint;
				return GongChengPointHasVal;
			}
		}

		[ProtoMember(127, IsRequired = false)]
		public long NextFreeXHWishTime
		{
			get
			{
				return _NextFreeXHWishTime;
			}
			set
			{
				_NextFreeXHWishTime = value;
				NextFreeXHWishTimeHasVal = true;
			}
		}

		public bool NextFreeXHWishTimeSpecified
		{
			get
			{
				object nextFreeXHWishTime = NextFreeXHWishTime;
				return NextFreeXHWishTimeHasVal;
			}
		}

		[ProtoMember(128, IsRequired = false)]
		public int ChiJiPoint
		{
			get
			{
				return _ChiJiPoint;
			}
			set
			{
				_ChiJiPoint = value;
				ChiJiPointHasVal = true;
			}
		}

		public bool ChiJiPointSpecified
		{
			get
			{
				object chiJiPoint = ChiJiPoint;
				return ChiJiPointHasVal;
			}
		}

		/// <summary>
		/// Object lists that are never null on a new instance, so Count reads 0 before anything is
		/// added.
		/// </summary>
		[ProtoMember(129, TypeName = "Shark.SMDLotteryGrnt")]
		public List<SMDLotteryGrnt> LotteryGrntData = new List<SMDLotteryGrnt>();

		[ProtoMember(130, TypeName = "Shark.SMDDropBoxRefix")]
		public List<SMDDropBoxRefix> DropBoxRefixData = new List<SMDDropBoxRefix>();

		[ProtoMember(131, IsRequired = false)]
		public SMDEmotionData EmotionData
		{
			get
			{
				return _EmotionData;
			}
			set
			{
				_EmotionData = value;
				EmotionDataHasVal = true;
			}
		}

		public bool EmotionDataSpecified
		{
			get
			{
				return EmotionData != null && EmotionDataHasVal;
			}
		}

		/// <summary>
		/// The first of two members typed SMDKneadFaceFinalData, the other being
		/// PartnerKneadfaceData at tag 147. They are matched to tags independently, and a value
		/// assigned here does not fill the partner member.
		/// </summary>
		[ProtoMember(132, IsRequired = false)]
		public SMDKneadFaceFinalData KneadFaceFinalData
		{
			get
			{
				return _KneadFaceFinalData;
			}
			set
			{
				_KneadFaceFinalData = value;
				KneadFaceFinalDataHasVal = true;
			}
		}

		public bool KneadFaceFinalDataSpecified
		{
			get
			{
				return KneadFaceFinalData != null && KneadFaceFinalDataHasVal;
			}
		}

		/// <summary>
		/// Int list with no flag. Clearing it with Clear() leaves the member indistinguishable from
		/// a fresh one, while scalar members stay marked once set.
		/// </summary>
		[ProtoMember(133, TypeName = "Shark.int")]
		public List<int> RealmFinishTargets = new List<int>();

		/// <summary>
		/// Stored as the exact string given, with no hashing or transformation in this class. An
		/// empty string counts as specified and null does not.
		/// </summary>
		[ProtoMember(134, IsRequired = false)]
		public string Level2Password
		{
			get
			{
				return _Level2Password;
			}
			set
			{
				_Level2Password = value;
				Level2PasswordHasVal = true;
			}
		}

		public bool Level2PasswordSpecified
		{
			get
			{
				return Level2Password != null && Level2PasswordHasVal;
			}
		}

		/// <summary>
		/// Question and answer are separate members. Setting Level2Question leaves
		/// Level2AnswerSpecified false until Level2Answer is assigned a non-null string.
		/// </summary>
		[ProtoMember(135, IsRequired = false)]
		public int Level2Question
		{
			get
			{
				return _Level2Question;
			}
			set
			{
				_Level2Question = value;
				Level2QuestionHasVal = true;
			}
		}

		public bool Level2QuestionSpecified
		{
			get
			{
				object level2Question = Level2Question;
				return Level2QuestionHasVal;
			}
		}

		[ProtoMember(136, IsRequired = false)]
		public string Level2Answer
		{
			get
			{
				return _Level2Answer;
			}
			set
			{
				_Level2Answer = value;
				Level2AnswerHasVal = true;
			}
		}

		public bool Level2AnswerSpecified
		{
			get
			{
				return Level2Answer != null && Level2AnswerHasVal;
			}
		}

		/// <summary>
		/// The cooldown is a long and the error count at tag 138 is an int. Incrementing the count
		/// and setting the cooldown are two assignments, and each raises only its own flag.
		/// </summary>
		[ProtoMember(137, IsRequired = false)]
		public long Level2PwdErrorCD
		{
			get
			{
				return _Level2PwdErrorCD;
			}
			set
			{
				_Level2PwdErrorCD = value;
				Level2PwdErrorCDHasVal = true;
			}
		}

		public bool Level2PwdErrorCDSpecified
		{
			get
			{
				object level2PwdErrorCD = Level2PwdErrorCD;
				return Level2PwdErrorCDHasVal;
			}
		}

		[ProtoMember(138, IsRequired = false)]
		public int Level2PwdErrorTime
		{
			get
			{
				return _Level2PwdErrorTime;
			}
			set
			{
				_Level2PwdErrorTime = value;
				Level2PwdErrorTimeHasVal = true;
			}
		}

		public bool Level2PwdErrorTimeSpecified
		{
			get
			{
				object level2PwdErrorTime = Level2PwdErrorTime;
				return Level2PwdErrorTimeHasVal;
			}
		}

		/// <summary>
		/// A long stored as given. Assigning 0 through the setter marks the member as set rather
		/// than clearing it.
		/// </summary>
		[ProtoMember(139, IsRequired = false)]
		public long Level2PwdForceCancelTime
		{
			get
			{
				return _Level2PwdForceCancelTime;
			}
			set
			{
				_Level2PwdForceCancelTime = value;
				Level2PwdForceCancelTimeHasVal = true;
			}
		}

		public bool Level2PwdForceCancelTimeSpecified
		{
			get
			{
				object level2PwdForceCancelTime = Level2PwdForceCancelTime;
				return Level2PwdForceCancelTimeHasVal;
			}
		}

		/// <summary>
		/// An int stored without checking it against any list of states, so any number is kept.
		/// </summary>
		[ProtoMember(140, IsRequired = false)]
		public int WeatherMgrState
		{
			get
			{
				return _WeatherMgrState;
			}
			set
			{
				_WeatherMgrState = value;
				WeatherMgrStateHasVal = true;
			}
		}

		public bool WeatherMgrStateSpecified
		{
			get
			{
				object weatherMgrState = WeatherMgrState;
				return WeatherMgrStateHasVal;
			}
		}

		/// <summary>
		/// An index with no bounds check, like SelMountIdx. CurrentFavIndex at tag 235 is a
		/// separate member and is not updated when this one changes.
		/// </summary>
		[ProtoMember(141, IsRequired = false)]
		public int CurrentEquipIndex
		{
			get
			{
				return _CurrentEquipIndex;
			}
			set
			{
				_CurrentEquipIndex = value;
				CurrentEquipIndexHasVal = true;
			}
		}

		public bool CurrentEquipIndexSpecified
		{
			get
			{
				object currentEquipIndex = CurrentEquipIndex;
				return CurrentEquipIndexHasVal;
			}
		}

		/// <summary>
		/// Shares SMDEquipFavActiveUnit with EquipFavActiveData at tag 236. The two lists are
		/// filled independently and may hold different entries.
		/// </summary>
		[ProtoMember(142, TypeName = "Shark.SMDEquipFavActiveUnit")]
		public List<SMDEquipFavActiveUnit> EquipActiveData = new List<SMDEquipFavActiveUnit>();

		/// <summary>
		/// Object list for a different element type; its entries have no link to the equipment
		/// lists next to it.
		/// </summary>
		[ProtoMember(143, TypeName = "Shark.SMDZheKouShangDianUnit")]
		public List<SMDZheKouShangDianUnit> ZheKouShangDianData = new List<SMDZheKouShangDianUnit>();

		[ProtoMember(144, IsRequired = false)]
		public SMDPuzzleData PuzzleData
		{
			get
			{
				return _PuzzleData;
			}
			set
			{
				_PuzzleData = value;
				PuzzleDataHasVal = true;
			}
		}

		public bool PuzzleDataSpecified
		{
			get
			{
				return PuzzleData != null && PuzzleDataHasVal;
			}
		}

		[ProtoMember(145, IsRequired = false)]
		public SMDWitCompeteData WitCompeteData
		{
			get
			{
				return _WitCompeteData;
			}
			set
			{
				_WitCompeteData = value;
				WitCompeteDataHasVal = true;
			}
		}

		public bool WitCompeteDataSpecified
		{
			get
			{
				return WitCompeteData != null && WitCompeteDataHasVal;
			}
		}

		[ProtoMember(146, IsRequired = false)]
		public SMDInheritData InheritData
		{
			get
			{
				return _InheritData;
			}
			set
			{
				_InheritData = value;
				InheritDataHasVal = true;
			}
		}

		public bool InheritDataSpecified
		{
			get
			{
				return InheritData != null && InheritDataHasVal;
			}
		}

		/// <summary>
		/// The second SMDKneadFaceFinalData member, with its own flag. PartnerKneadfaceData = null
		/// raises the flag but keeps PartnerKneadfaceDataSpecified false.
		/// </summary>
		[ProtoMember(147, IsRequired = false)]
		public SMDKneadFaceFinalData PartnerKneadfaceData
		{
			get
			{
				return _PartnerKneadfaceData;
			}
			set
			{
				_PartnerKneadfaceData = value;
				PartnerKneadfaceDataHasVal = true;
			}
		}

		public bool PartnerKneadfaceDataSpecified
		{
			get
			{
				return PartnerKneadfaceData != null && PartnerKneadfaceDataHasVal;
			}
		}

		/// <summary>
		/// An int stored beside the separate AvatarColorInfo member at tag 161. Setting one leaves
		/// the other unmarked.
		/// </summary>
		[ProtoMember(148, IsRequired = false)]
		public int PartnerHair
		{
			get
			{
				return _PartnerHair;
			}
			set
			{
				_PartnerHair = value;
				PartnerHairHasVal = true;
			}
		}

		public bool PartnerHairSpecified
		{
			get
			{
				object partnerHair = PartnerHair;
				return PartnerHairHasVal;
			}
		}

		[ProtoMember(149, IsRequired = false)]
		public long TotalOnlineBeforeRecharge
		{
			get
			{
				return _TotalOnlineBeforeRecharge;
			}
			set
			{
				_TotalOnlineBeforeRecharge = value;
				TotalOnlineBeforeRechargeHasVal = true;
			}
		}

		public bool TotalOnlineBeforeRechargeSpecified
		{
			get
			{
				object totalOnlineBeforeRecharge = TotalOnlineBeforeRecharge;
				return TotalOnlineBeforeRechargeHasVal;
			}
		}

		/// <summary>
		/// A long date value, separate from the FirstRechargeData list at tag 157. Writing one does
		/// not fill the other.
		/// </summary>
		[ProtoMember(150, IsRequired = false)]
		public long FirstRechargeDate
		{
			get
			{
				return _FirstRechargeDate;
			}
			set
			{
				_FirstRechargeDate = value;
				FirstRechargeDateHasVal = true;
			}
		}

		public bool FirstRechargeDateSpecified
		{
			get
			{
				object firstRechargeDate = FirstRechargeDate;
				return FirstRechargeDateHasVal;
			}
		}

		/// <summary>
		/// Int list whose positions carry no meaning defined here. Duplicates and any order are
		/// accepted.
		/// </summary>
		[ProtoMember(151, TypeName = "Shark.int")]
		public List<int> TimingBox = new List<int>();

		[ProtoMember(152, TypeName = "Shark.int")]
		public List<int> MoXiangYaBoss = new List<int>();

		/// <summary>
		/// Marked IsRequired = true while the tags around it are marked false. The accessor code is
		/// the same as for its neighbours, so only the attribute differs.
		/// </summary>
		[ProtoMember(153, IsRequired = true)]
		public int EquipTreasureValue
		{
			get
			{
				return _EquipTreasureValue;
			}
			set
			{
				_EquipTreasureValue = value;
				EquipTreasureValueHasVal = true;
			}
		}

		public bool EquipTreasureValueSpecified
		{
			get
			{
				object equipTreasureValue = EquipTreasureValue;
				return EquipTreasureValueHasVal;
			}
		}

		[ProtoMember(154, TypeName = "Shark.int")]
		public List<int> TimeLimitBagData = new List<int>();

		[ProtoMember(155, TypeName = "Shark.int")]
		public List<int> RealmAddAttributeID = new List<int>();

		[ProtoMember(156, IsRequired = false)]
		public SMDPeelFruitsData PeelFruitsData
		{
			get
			{
				return _PeelFruitsData;
			}
			set
			{
				_PeelFruitsData = value;
				PeelFruitsDataHasVal = true;
			}
		}

		public bool PeelFruitsDataSpecified
		{
			get
			{
				return PeelFruitsData != null && PeelFruitsDataHasVal;
			}
		}

		/// <summary>
		/// Object list at tag 157, separate from the FirstRechargeDate long at tag 150.
		/// </summary>
		[ProtoMember(157, TypeName = "Shark.SMDFirstRechargeData")]
		public List<SMDFirstRechargeData> FirstRechargeData = new List<SMDFirstRechargeData>();

		[ProtoMember(158, IsRequired = false)]
		public SMDLingGangData LingGangData
		{
			get
			{
				return _LingGangData;
			}
			set
			{
				_LingGangData = value;
				LingGangDataHasVal = true;
			}
		}

		public bool LingGangDataSpecified
		{
			get
			{
				return LingGangData != null && LingGangDataHasVal;
			}
		}

		[ProtoMember(159, IsRequired = false)]
		public SMDLingYuanGouData LingYuanGouData
		{
			get
			{
				return _LingYuanGouData;
			}
			set
			{
				_LingYuanGouData = value;
				LingYuanGouDataHasVal = true;
			}
		}

		public bool LingYuanGouDataSpecified
		{
			get
			{
				return LingYuanGouData != null && LingYuanGouDataHasVal;
			}
		}

		/// <summary>
		/// The element type has no SMD prefix. It is still an object list created empty with the
		/// instance.
		/// </summary>
		[ProtoMember(160, TypeName = "Shark.MondayLuckDrawNotice")]
		public List<MondayLuckDrawNotice> PersonMondayLuckDrawNotice = new List<MondayLuckDrawNotice>();

		/// <summary>
		/// The type has no SMD prefix, but the member follows the same null rule. A non-null
		/// instance and a raised flag are both needed for PartnerHairColorInfoSpecified.
		/// </summary>
		[ProtoMember(161, IsRequired = false)]
		public AvatarColorInfo PartnerHairColorInfo
		{
			get
			{
				return _PartnerHairColorInfo;
			}
			set
			{
				_PartnerHairColorInfo = value;
				PartnerHairColorInfoHasVal = true;
			}
		}

		public bool PartnerHairColorInfoSpecified
		{
			get
			{
				return PartnerHairColorInfo != null && PartnerHairColorInfoHasVal;
			}
		}

		[ProtoMember(162, IsRequired = false)]
		public SMDDestinyData DestinyData
		{
			get
			{
				return _DestinyData;
			}
			set
			{
				_DestinyData = value;
				DestinyDataHasVal = true;
			}
		}

		public bool DestinyDataSpecified
		{
			get
			{
				return DestinyData != null && DestinyDataHasVal;
			}
		}

		[ProtoMember(163, IsRequired = false)]
		public SMDJalsaBexRelicData JalsaBexRelicData
		{
			get
			{
				return _JalsaBexRelicData;
			}
			set
			{
				_JalsaBexRelicData = value;
				JalsaBexRelicDataHasVal = true;
			}
		}

		public bool JalsaBexRelicDataSpecified
		{
			get
			{
				return JalsaBexRelicData != null && JalsaBexRelicDataHasVal;
			}
		}

		/// <summary>
		/// Days and amount are separate ints with separate flags. Neither is derived from the other
		/// or from the RebateList at tag 261.
		/// </summary>
		[ProtoMember(164, IsRequired = false)]
		public int RebateRmbDays
		{
			get
			{
				return _RebateRmbDays;
			}
			set
			{
				_RebateRmbDays = value;
				RebateRmbDaysHasVal = true;
			}
		}

		public bool RebateRmbDaysSpecified
		{
			get
			{
				object rebateRmbDays = RebateRmbDays;
				return RebateRmbDaysHasVal;
			}
		}

		[ProtoMember(165, IsRequired = false)]
		public int RebateRmb
		{
			get
			{
				return _RebateRmb;
			}
			set
			{
				_RebateRmb = value;
				RebateRmbHasVal = true;
			}
		}

		public bool RebateRmbSpecified
		{
			get
			{
				object rebateRmb = RebateRmb;
				return RebateRmbHasVal;
			}
		}

		[ProtoMember(166, IsRequired = false)]
		public SMDSevenStartData SevenStartData
		{
			get
			{
				return _SevenStartData;
			}
			set
			{
				_SevenStartData = value;
				SevenStartDataHasVal = true;
			}
		}

		public bool SevenStartDataSpecified
		{
			get
			{
				return SevenStartData != null && SevenStartDataHasVal;
			}
		}

		/// <summary>
		/// An int with its own flag. A value of 0 assigned through the setter counts as set.
		/// </summary>
		[ProtoMember(167, IsRequired = false)]
		public int ShiLiShop
		{
			get
			{
				return _ShiLiShop;
			}
			set
			{
				_ShiLiShop = value;
				ShiLiShopHasVal = true;
			}
		}

		public bool ShiLiShopSpecified
		{
			get
			{
				object shiLiShop = ShiLiShop;
				return ShiLiShopHasVal;
			}
		}

		/// <summary>
		/// Shares SMDQianKunDuoBaoData with GmHaoLiData at tag 270. The two are independent members
		/// with separate flags.
		/// </summary>
		[ProtoMember(168, IsRequired = false)]
		public SMDQianKunDuoBaoData QianKunDuoBaoData
		{
			get
			{
				return _QianKunDuoBaoData;
			}
			set
			{
				_QianKunDuoBaoData = value;
				QianKunDuoBaoDataHasVal = true;
			}
		}

		public bool QianKunDuoBaoDataSpecified
		{
			get
			{
				return QianKunDuoBaoData != null && QianKunDuoBaoDataHasVal;
			}
		}

		[ProtoMember(169, IsRequired = false)]
		public SMDCardActivityData CardActivityData
		{
			get
			{
				return _CardActivityData;
			}
			set
			{
				_CardActivityData = value;
				CardActivityDataHasVal = true;
			}
		}

		public bool CardActivityDataSpecified
		{
			get
			{
				return CardActivityData != null && CardActivityDataHasVal;
			}
		}

		[ProtoMember(170, IsRequired = false)]
		public SMDMarryXinWuInfo MarryXinWuInfo
		{
			get
			{
				return _MarryXinWuInfo;
			}
			set
			{
				_MarryXinWuInfo = value;
				MarryXinWuInfoHasVal = true;
			}
		}

		public bool MarryXinWuInfoSpecified
		{
			get
			{
				return MarryXinWuInfo != null && MarryXinWuInfoHasVal;
			}
		}

		/// <summary>
		/// Both this member and MarryGiftPatInfo at tag 172 hold SMDMarryGiftInfo. Each one is
		/// matched to its own tag, so data written into one is not visible through the other unless
		/// the same instance is assigned to both.
		/// </summary>
		[ProtoMember(171, IsRequired = false)]
		public SMDMarryGiftInfo MarryGiftInfo
		{
			get
			{
				return _MarryGiftInfo;
			}
			set
			{
				_MarryGiftInfo = value;
				MarryGiftInfoHasVal = true;
			}
		}

		public bool MarryGiftInfoSpecified
		{
			get
			{
				return MarryGiftInfo != null && MarryGiftInfoHasVal;
			}
		}

		[ProtoMember(172, IsRequired = false)]
		public SMDMarryGiftInfo MarryGiftPatInfo
		{
			get
			{
				return _MarryGiftPatInfo;
			}
			set
			{
				_MarryGiftPatInfo = value;
				MarryGiftPatInfoHasVal = true;
			}
		}

		public bool MarryGiftPatInfoSpecified
		{
			get
			{
				return MarryGiftPatInfo != null && MarryGiftPatInfoHasVal;
			}
		}

		[ProtoMember(173, IsRequired = false)]
		public SMDMarryActivityShopData MarryShopData
		{
			get
			{
				return _MarryShopData;
			}
			set
			{
				_MarryShopData = value;
				MarryShopDataHasVal = true;
			}
		}

		public bool MarryShopDataSpecified
		{
			get
			{
				return MarryShopData != null && MarryShopDataHasVal;
			}
		}

		/// <summary>
		/// Object member following the usual rule. ExtraFieldSpecified is true only when the setter
		/// has run with a non-null reference.
		/// </summary>
		[ProtoMember(174, IsRequired = false)]
		public SMDExtraField ExtraField
		{
			get
			{
				return _ExtraField;
			}
			set
			{
				_ExtraField = value;
				ExtraFieldHasVal = true;
			}
		}

		public bool ExtraFieldSpecified
		{
			get
			{
				return ExtraField != null && ExtraFieldHasVal;
			}
		}

		[ProtoMember(175, IsRequired = false)]
		public SMDMarryDailyMission MarryDailyMission
		{
			get
			{
				return _MarryDailyMission;
			}
			set
			{
				_MarryDailyMission = value;
				MarryDailyMissionHasVal = true;
			}
		}

		public bool MarryDailyMissionSpecified
		{
			get
			{
				return MarryDailyMission != null && MarryDailyMissionHasVal;
			}
		}

		[ProtoMember(176, IsRequired = false)]
		public SMDMarryRewardData MarryRewardData
		{
			get
			{
				return _MarryRewardData;
			}
			set
			{
				_MarryRewardData = value;
				MarryRewardDataHasVal = true;
			}
		}

		public bool MarryRewardDataSpecified
		{
			get
			{
				return MarryRewardData != null && MarryRewardDataHasVal;
			}
		}

		[ProtoMember(177, IsRequired = false)]
		public SMDAncientSealData AncientSealData
		{
			get
			{
				return _AncientSealData;
			}
			set
			{
				_AncientSealData = value;
				AncientSealDataHasVal = true;
			}
		}

		public bool AncientSealDataSpecified
		{
			get
			{
				return AncientSealData != null && AncientSealDataHasVal;
			}
		}

		/// <summary>
		/// Object list placed between the object members at tags 177 and 179. Repeated and single
		/// members are interleaved by tag number.
		/// </summary>
		[ProtoMember(178, TypeName = "Shark.SMDRealmPracticeData")]
		public List<SMDRealmPracticeData> RealmPracticeDataList = new List<SMDRealmPracticeData>();

		[ProtoMember(179, IsRequired = false)]
		public SMDAncientSealShopData AncientSealShopData
		{
			get
			{
				return _AncientSealShopData;
			}
			set
			{
				_AncientSealShopData = value;
				AncientSealShopDataHasVal = true;
			}
		}

		public bool AncientSealShopDataSpecified
		{
			get
			{
				return AncientSealShopData != null && AncientSealShopDataHasVal;
			}
		}

		[ProtoMember(180, TypeName = "Shark.SMDEquipFusionData")]
		public List<SMDEquipFusionData> EquipFusionData = new List<SMDEquipFusionData>();

		/// <summary>
		/// Marked IsRequired = true inside a run of false. A fresh instance still reports
		/// BossMoneySpecified false until BossMoney is assigned, since the getter reads only the
		/// flag.
		/// </summary>
		[ProtoMember(181, IsRequired = true)]
		public int BossMoney
		{
			get
			{
				return _BossMoney;
			}
			set
			{
				_BossMoney = value;
				BossMoneyHasVal = true;
			}
		}

		public bool BossMoneySpecified
		{
			get
			{
				object bossMoney = BossMoney;
				return BossMoneyHasVal;
			}
		}

		[ProtoMember(182, IsRequired = false)]
		public SMDChickenFightReward ChickenFightReward
		{
			get
			{
				return _ChickenFightReward;
			}
			set
			{
				_ChickenFightReward = value;
				ChickenFightRewardHasVal = true;
			}
		}

		public bool ChickenFightRewardSpecified
		{
			get
			{
				return ChickenFightReward != null && ChickenFightRewardHasVal;
			}
		}

		[ProtoMember(183, IsRequired = false)]
		public SMDChickenMysteryGift ChickenMysteryGift
		{
			get
			{
				return _ChickenMysteryGift;
			}
			set
			{
				_ChickenMysteryGift = value;
				ChickenMysteryGiftHasVal = true;
			}
		}

		public bool ChickenMysteryGiftSpecified
		{
			get
			{
				return ChickenMysteryGift != null && ChickenMysteryGiftHasVal;
			}
		}

		[ProtoMember(184, IsRequired = false)]
		public SMDChickenLittleData ChickenLittleData
		{
			get
			{
				return _ChickenLittleData;
			}
			set
			{
				_ChickenLittleData = value;
				ChickenLittleDataHasVal = true;
			}
		}

		public bool ChickenLittleDataSpecified
		{
			get
			{
				return ChickenLittleData != null && ChickenLittleDataHasVal;
			}
		}

		/// <summary>
		/// Object lists created with the instance. Replacing the list reference with null through
		/// the public field makes later Add calls throw a NullReferenceException.
		/// </summary>
		[ProtoMember(185, TypeName = "Shark.SMDTianCiHongFuData")]
		public List<SMDTianCiHongFuData> TianCiHongFuData = new List<SMDTianCiHongFuData>();

		[ProtoMember(186, TypeName = "Shark.SMDStarWishBottleData")]
		public List<SMDStarWishBottleData> StarWishBottleData = new List<SMDStarWishBottleData>();

		/// <summary>
		/// Another required int among optional members. StarWishValue has no link to the
		/// StarWishBottleData list just above it.
		/// </summary>
		[ProtoMember(187, IsRequired = true)]
		public int StarWishValue
		{
			get
			{
				return _StarWishValue;
			}
			set
			{
				_StarWishValue = value;
				StarWishValueHasVal = true;
			}
		}

		public bool StarWishValueSpecified
		{
			get
			{
				object starWishValue = StarWishValue;
				return StarWishValueHasVal;
			}
		}

		[ProtoMember(188, IsRequired = false)]
		public SMDExpGlobe ExpGlobe
		{
			get
			{
				return _ExpGlobe;
			}
			set
			{
				_ExpGlobe = value;
				ExpGlobeHasVal = true;
			}
		}

		public bool ExpGlobeSpecified
		{
			get
			{
				return ExpGlobe != null && ExpGlobeHasVal;
			}
		}

		/// <summary>
		/// Int list with no flag. Its Count is the only built-in way to tell whether anything was
		/// stored.
		/// </summary>
		[ProtoMember(189, TypeName = "Shark.int")]
		public List<int> SpokesmanDataList = new List<int>();

		[ProtoMember(190, IsRequired = false)]
		public int YiLuoZhanTelvarelPoint
		{
			get
			{
				return _YiLuoZhanTelvarelPoint;
			}
			set
			{
				_YiLuoZhanTelvarelPoint = value;
				YiLuoZhanTelvarelPointHasVal = true;
			}
		}

		public bool YiLuoZhanTelvarelPointSpecified
		{
			get
			{
				object yiLuoZhanTelvarelPoint = YiLuoZhanTelvarelPoint;
				return YiLuoZhanTelvarelPointHasVal;
			}
		}

		/// <summary>
		/// The serial is a separate int from GreetingCardList at tag 192. Adding a card does not
		/// change the serial, and the serial is not checked against the list's Count.
		/// </summary>
		[ProtoMember(191, IsRequired = true)]
		public int GreetingCardSerial
		{
			get
			{
				return _GreetingCardSerial;
			}
			set
			{
				_GreetingCardSerial = value;
				GreetingCardSerialHasVal = true;
			}
		}

		public bool GreetingCardSerialSpecified
		{
			get
			{
				object greetingCardSerial = GreetingCardSerial;
				return GreetingCardSerialHasVal;
			}
		}

		[ProtoMember(192, TypeName = "Shark.SMDGreetingCard")]
		public List<SMDGreetingCard> GreetingCardList = new List<SMDGreetingCard>();

		[ProtoMember(193, IsRequired = false)]
		public SMDShenWangZhanTelvarelData ShenWangZhanTelvarelData
		{
			get
			{
				return _ShenWangZhanTelvarelData;
			}
			set
			{
				_ShenWangZhanTelvarelData = value;
				ShenWangZhanTelvarelDataHasVal = true;
			}
		}

		public bool ShenWangZhanTelvarelDataSpecified
		{
			get
			{
				return ShenWangZhanTelvarelData != null && ShenWangZhanTelvarelDataHasVal;
			}
		}

		[ProtoMember(194, IsRequired = false)]
		public SMDWarPetBaseData WarPetBaseData
		{
			get
			{
				return _WarPetBaseData;
			}
			set
			{
				_WarPetBaseData = value;
				WarPetBaseDataHasVal = true;
			}
		}

		public bool WarPetBaseDataSpecified
		{
			get
			{
				return WarPetBaseData != null && WarPetBaseDataHasVal;
			}
		}

		[ProtoMember(195, IsRequired = false)]
		public SMDCombatPetSceneData CombatPetUnits
		{
			get
			{
				return _CombatPetUnits;
			}
			set
			{
				_CombatPetUnits = value;
				CombatPetUnitsHasVal = true;
			}
		}

		public bool CombatPetUnitsSpecified
		{
			get
			{
				return CombatPetUnits != null && CombatPetUnitsHasVal;
			}
		}

		[ProtoMember(196, IsRequired = false)]
		public SMDWanGuQiBaoMissionData WanGuQiBaoMissionData
		{
			get
			{
				return _WanGuQiBaoMissionData;
			}
			set
			{
				_WanGuQiBaoMissionData = value;
				WanGuQiBaoMissionDataHasVal = true;
			}
		}

		public bool WanGuQiBaoMissionDataSpecified
		{
			get
			{
				return WanGuQiBaoMissionData != null && WanGuQiBaoMissionDataHasVal;
			}
		}

		[ProtoMember(197, IsRequired = false)]
		public SMDWanGuQiBaoPropData WanGuQiBaoPropData
		{
			get
			{
				return _WanGuQiBaoPropData;
			}
			set
			{
				_WanGuQiBaoPropData = value;
				WanGuQiBaoPropDataHasVal = true;
			}
		}

		public bool WanGuQiBaoPropDataSpecified
		{
			get
			{
				return WanGuQiBaoPropData != null && WanGuQiBaoPropDataHasVal;
			}
		}

		/// <summary>
		/// Currency-like ints such as this one accept any int, including negative values, and each
		/// one raises only its own flag.
		/// </summary>
		[ProtoMember(198, IsRequired = false)]
		public int ZhanJiaMoney
		{
			get
			{
				return _ZhanJiaMoney;
			}
			set
			{
				_ZhanJiaMoney = value;
				ZhanJiaMoneyHasVal = true;
			}
		}

		public bool ZhanJiaMoneySpecified
		{
			get
			{
				object zhanJiaMoney = ZhanJiaMoney;
				return ZhanJiaMoneyHasVal;
			}
		}

		[ProtoMember(199, IsRequired = false)]
		public SMDBattlefieldData BattlefieldData
		{
			get
			{
				return _BattlefieldData;
			}
			set
			{
				_BattlefieldData = value;
				BattlefieldDataHasVal = true;
			}
		}

		public bool BattlefieldDataSpecified
		{
			get
			{
				return BattlefieldData != null && BattlefieldDataHasVal;
			}
		}

		[ProtoMember(200, IsRequired = false)]
		public int BattlefieldMoney
		{
			get
			{
				return _BattlefieldMoney;
			}
			set
			{
				_BattlefieldMoney = value;
				BattlefieldMoneyHasVal = true;
			}
		}

		public bool BattlefieldMoneySpecified
		{
			get
			{
				object battlefieldMoney = BattlefieldMoney;
				return BattlefieldMoneyHasVal;
			}
		}

		/// <summary>
		/// An object member, separate from the five ints at tags 202 to 206. Setting any of those
		/// ints does not mark SoulPowerData as set.
		/// </summary>
		[ProtoMember(201, IsRequired = false)]
		public SMDSoulPowerData SoulPowerData
		{
			get
			{
				return _SoulPowerData;
			}
			set
			{
				_SoulPowerData = value;
				SoulPowerDataHasVal = true;
			}
		}

		public bool SoulPowerDataSpecified
		{
			get
			{
				return SoulPowerData != null && SoulPowerDataHasVal;
			}
		}

		/// <summary>
		/// The first of five parallel int members, one per element name. They have separate flags,
		/// so assigning SoulPowerGold = 10 leaves SoulPowerWoodSpecified false.
		/// </summary>
		[ProtoMember(202, IsRequired = false)]
		public int SoulPowerGold
		{
			get
			{
				return _SoulPowerGold;
			}
			set
			{
				_SoulPowerGold = value;
				SoulPowerGoldHasVal = true;
			}
		}

		public bool SoulPowerGoldSpecified
		{
			get
			{
				object soulPowerGold = SoulPowerGold;
				return SoulPowerGoldHasVal;
			}
		}

		[ProtoMember(203, IsRequired = false)]
		public int SoulPowerWood
		{
			get
			{
				return _SoulPowerWood;
			}
			set
			{
				_SoulPowerWood = value;
				SoulPowerWoodHasVal = true;
			}
		}

		public bool SoulPowerWoodSpecified
		{
			get
			{
				object soulPowerWood = SoulPowerWood;
				return SoulPowerWoodHasVal;
			}
		}

		[ProtoMember(204, IsRequired = false)]
		public int SoulPowerWater
		{
			get
			{
				return _SoulPowerWater;
			}
			set
			{
				_SoulPowerWater = value;
				SoulPowerWaterHasVal = true;
			}
		}

		public bool SoulPowerWaterSpecified
		{
			get
			{
				object soulPowerWater = SoulPowerWater;
				return SoulPowerWaterHasVal;
			}
		}

		[ProtoMember(205, IsRequired = false)]
		public int SoulPowerFire
		{
			get
			{
				return _SoulPowerFire;
			}
			set
			{
				_SoulPowerFire = value;
				SoulPowerFireHasVal = true;
			}
		}

		public bool SoulPowerFireSpecified
		{
			get
			{
				object soulPowerFire = SoulPowerFire;
				return SoulPowerFireHasVal;
			}
		}

		/// <summary>
		/// The last of the five element ints. Callers that need all five set have to assign each
		/// one, since no member sets them together.
		/// </summary>
		[ProtoMember(206, IsRequired = false)]
		public int SoulPowerSoil
		{
			get
			{
				return _SoulPowerSoil;
			}
			set
			{
				_SoulPowerSoil = value;
				SoulPowerSoilHasVal = true;
			}
		}

		public bool SoulPowerSoilSpecified
		{
			get
			{
				object soulPowerSoil = SoulPowerSoil;
				return SoulPowerSoilHasVal;
			}
		}

		[ProtoMember(207, IsRequired = false)]
		public SMDXingYunUserData XingYunUserData
		{
			get
			{
				return _XingYunUserData;
			}
			set
			{
				_XingYunUserData = value;
				XingYunUserDataHasVal = true;
			}
		}

		public bool XingYunUserDataSpecified
		{
			get
			{
				return XingYunUserData != null && XingYunUserDataHasVal;
			}
		}

		[ProtoMember(208, IsRequired = false)]
		public SMDChangeJobSixUserData ChangeJobSixUserData
		{
			get
			{
				return _ChangeJobSixUserData;
			}
			set
			{
				_ChangeJobSixUserData = value;
				ChangeJobSixUserDataHasVal = true;
			}
		}

		public bool ChangeJobSixUserDataSpecified
		{
			get
			{
				return ChangeJobSixUserData != null && ChangeJobSixUserDataHasVal;
			}
		}

		/// <summary>
		/// The first of four numbered ints with the same pattern. The local variable in its
		/// Specified getter has a different name from its siblings', but the getter still returns
		/// XianYuZhiYi1HasVal.
		/// </summary>
		[ProtoMember(209, IsRequired = false)]
		public int XianYuZhiYi1
		{
			get
			{
				return _XianYuZhiYi1;
			}
			set
			{
				_XianYuZhiYi1 = value;
				XianYuZhiYi1HasVal = true;
			}
		}

		public bool XianYuZhiYi1Specified
		{
			get
			{
				object xianYuZhiYi = XianYuZhiYi1;
				return XianYuZhiYi1HasVal;
			}
		}

		[ProtoMember(210, IsRequired = false)]
		public int XianYuZhiYi2
		{
			get
			{
				return _XianYuZhiYi2;
			}
			set
			{
				_XianYuZhiYi2 = value;
				XianYuZhiYi2HasVal = true;
			}
		}

		public bool XianYuZhiYi2Specified
		{
			get
			{
				object xianYuZhiYi2 = XianYuZhiYi2;
				return XianYuZhiYi2HasVal;
			}
		}

		[ProtoMember(211, IsRequired = false)]
		public int XianYuZhiYi3
		{
			get
			{
				return _XianYuZhiYi3;
			}
			set
			{
				_XianYuZhiYi3 = value;
				XianYuZhiYi3HasVal = true;
			}
		}

		public bool XianYuZhiYi3Specified
		{
			get
			{
				object xianYuZhiYi3 = XianYuZhiYi3;
				return XianYuZhiYi3HasVal;
			}
		}

		[ProtoMember(212, IsRequired = false)]
		public int XianYuZhiYi4
		{
			get
			{
				return _XianYuZhiYi4;
			}
			set
			{
				_XianYuZhiYi4 = value;
				XianYuZhiYi4HasVal = true;
			}
		}

		public bool XianYuZhiYi4Specified
		{
			get
			{
				object xianYuZhiYi4 = XianYuZhiYi4;
				return XianYuZhiYi4HasVal;
			}
		}

		/// <summary>
		/// Object list beside the four numbered ints. It is not tied to them by count or index.
		/// </summary>
		[ProtoMember(213, TypeName = "Shark.SMDXianYuZhiYiData")]
		public List<SMDXianYuZhiYiData> XianYuZhiYiData = new List<SMDXianYuZhiYiData>();

		[ProtoMember(214, IsRequired = false)]
		public SMDZhuTianBaoLunData ZhuTianBaoLunData
		{
			get
			{
				return _ZhuTianBaoLunData;
			}
			set
			{
				_ZhuTianBaoLunData = value;
				ZhuTianBaoLunDataHasVal = true;
			}
		}

		public bool ZhuTianBaoLunDataSpecified
		{
			get
			{
				return ZhuTianBaoLunData != null && ZhuTianBaoLunDataHasVal;
			}
		}

		[ProtoMember(215, IsRequired = false)]
		public SMDLingGangXuLing LingGangXuLing
		{
			get
			{
				return _LingGangXuLing;
			}
			set
			{
				_LingGangXuLing = value;
				LingGangXuLingHasVal = true;
			}
		}

		public bool LingGangXuLingSpecified
		{
			get
			{
				return LingGangXuLing != null && LingGangXuLingHasVal;
			}
		}

		[ProtoMember(216, IsRequired = false)]
		public SMDJiLingData JiLingData
		{
			get
			{
				return _JiLingData;
			}
			set
			{
				_JiLingData = value;
				JiLingDataHasVal = true;
			}
		}

		public bool JiLingDataSpecified
		{
			get
			{
				return JiLingData != null && JiLingDataHasVal;
			}
		}

		/// <summary>
		/// The JiLing points are separate ints, each with its own flag, so a caller updating
		/// several of them does so one assignment at a time.
		/// </summary>
		[ProtoMember(217, IsRequired = false)]
		public int JiLingWuHunLevelUpPoint
		{
			get
			{
				return _JiLingWuHunLevelUpPoint;
			}
			set
			{
				_JiLingWuHunLevelUpPoint = value;
				JiLingWuHunLevelUpPointHasVal = true;
			}
		}

		public bool JiLingWuHunLevelUpPointSpecified
		{
			get
			{
				object jiLingWuHunLevelUpPoint = JiLingWuHunLevelUpPoint;
				return JiLingWuHunLevelUpPointHasVal;
			}
		}

		[ProtoMember(218, IsRequired = false)]
		public int JiLingWuHunNingHunPoint
		{
			get
			{
				return _JiLingWuHunNingHunPoint;
			}
			set
			{
				_JiLingWuHunNingHunPoint = value;
				JiLingWuHunNingHunPointHasVal = true;
			}
		}

		public bool JiLingWuHunNingHunPointSpecified
		{
			get
			{
				object jiLingWuHunNingHunPoint = JiLingWuHunNingHunPoint;
				return JiLingWuHunNingHunPointHasVal;
			}
		}

		[ProtoMember(219, IsRequired = false)]
		public int JiLingQiLingWuQi
		{
			get
			{
				return _JiLingQiLingWuQi;
			}
			set
			{
				_JiLingQiLingWuQi = value;
				JiLingQiLingWuQiHasVal = true;
			}
		}

		public bool JiLingQiLingWuQiSpecified
		{
			get
			{
				object jiLingQiLingWuQi = JiLingQiLingWuQi;
				return JiLingQiLingWuQiHasVal;
			}
		}

		[ProtoMember(220, IsRequired = false)]
		public int JiLingQiLingFangJu
		{
			get
			{
				return _JiLingQiLingFangJu;
			}
			set
			{
				_JiLingQiLingFangJu = value;
				JiLingQiLingFangJuHasVal = true;
			}
		}

		public bool JiLingQiLingFangJuSpecified
		{
			get
			{
				object jiLingQiLingFangJu = JiLingQiLingFangJu;
				return JiLingQiLingFangJuHasVal;
			}
		}

		[ProtoMember(221, IsRequired = false)]
		public int JiLingQiLingShouShi
		{
			get
			{
				return _JiLingQiLingShouShi;
			}
			set
			{
				_JiLingQiLingShouShi = value;
				JiLingQiLingShouShiHasVal = true;
			}
		}

		public bool JiLingQiLingShouShiSpecified
		{
			get
			{
				object jiLingQiLingShouShi = JiLingQiLingShouShi;
				return JiLingQiLingShouShiHasVal;
			}
		}

		[ProtoMember(222, IsRequired = false)]
		public int JiLingDestiny
		{
			get
			{
				return _JiLingDestiny;
			}
			set
			{
				_JiLingDestiny = value;
				JiLingDestinyHasVal = true;
			}
		}

		public bool JiLingDestinySpecified
		{
			get
			{
				object jiLingDestiny = JiLingDestiny;
				return JiLingDestinyHasVal;
			}
		}

		[ProtoMember(223, IsRequired = false)]
		public int JiLingTelvarelJie
		{
			get
			{
				return _JiLingTelvarelJie;
			}
			set
			{
				_JiLingTelvarelJie = value;
				JiLingTelvarelJieHasVal = true;
			}
		}

		public bool JiLingTelvarelJieSpecified
		{
			get
			{
				object jiLingTelvarelJie = JiLingTelvarelJie;
				return JiLingTelvarelJieHasVal;
			}
		}

		/// <summary>
		/// Int list with no flag. Any int values and duplicates are accepted.
		/// </summary>
		[ProtoMember(224, TypeName = "Shark.int")]
		public List<int> AutoBindData = new List<int>();

		[ProtoMember(225, IsRequired = false)]
		public SMDShouHuanXiData ShouHuangXiData
		{
			get
			{
				return _ShouHuangXiData;
			}
			set
			{
				_ShouHuangXiData = value;
				ShouHuangXiDataHasVal = true;
			}
		}

		public bool ShouHuangXiDataSpecified
		{
			get
			{
				return ShouHuangXiData != null && ShouHuangXiDataHasVal;
			}
		}

		/// <summary>
		/// Three int lists at adjacent tags with no length check between them. Reading them by
		/// shared index needs the caller to confirm that each list is long enough.
		/// </summary>
		[ProtoMember(226, TypeName = "Shark.int")]
		public List<int> EquipShenBingLevel = new List<int>();

		[ProtoMember(227, TypeName = "Shark.int")]
		public List<int> EquipBaoShiLevel = new List<int>();

		[ProtoMember(228, TypeName = "Shark.int")]
		public List<int> EquipGongZhenLevel = new List<int>();

		/// <summary>
		/// The member name starts with a lowercase letter, and the flag and Specified getter follow
		/// it exactly: itemCreatLimitHasVal and itemCreatLimitSpecified.
		/// </summary>
		[ProtoMember(229, IsRequired = false)]
		public SMDItemCreatLimitList itemCreatLimit
		{
			get
			{
				return _itemCreatLimit;
			}
			set
			{
				_itemCreatLimit = value;
				itemCreatLimitHasVal = true;
			}
		}

		public bool itemCreatLimitSpecified
		{
			get
			{
				return itemCreatLimit != null && itemCreatLimitHasVal;
			}
		}

		/// <summary>
		/// A long id stored as given. Assigning 0 through the property counts as set.
		/// </summary>
		[ProtoMember(230, IsRequired = false)]
		public long LastGetItemGuid
		{
			get
			{
				return _LastGetItemGuid;
			}
			set
			{
				_LastGetItemGuid = value;
				LastGetItemGuidHasVal = true;
			}
		}

		public bool LastGetItemGuidSpecified
		{
			get
			{
				object lastGetItemGuid = LastGetItemGuid;
				return LastGetItemGuidHasVal;
			}
		}

		[ProtoMember(231, IsRequired = false)]
		public SMDShenZhiTelvarelData ShenZhiTelvarelData
		{
			get
			{
				return _ShenZhiTelvarelData;
			}
			set
			{
				_ShenZhiTelvarelData = value;
				ShenZhiTelvarelDataHasVal = true;
			}
		}

		public bool ShenZhiTelvarelDataSpecified
		{
			get
			{
				return ShenZhiTelvarelData != null && ShenZhiTelvarelDataHasVal;
			}
		}

		[ProtoMember(232, IsRequired = false)]
		public SMDYuanShenData YuanShenData
		{
			get
			{
				return _YuanShenData;
			}
			set
			{
				_YuanShenData = value;
				YuanShenDataHasVal = true;
			}
		}

		public bool YuanShenDataSpecified
		{
			get
			{
				return YuanShenData != null && YuanShenDataHasVal;
			}
		}

		[ProtoMember(233, IsRequired = false)]
		public SMDShenShiData ShenShiData
		{
			get
			{
				return _ShenShiData;
			}
			set
			{
				_ShenShiData = value;
				ShenShiDataHasVal = true;
			}
		}

		public bool ShenShiDataSpecified
		{
			get
			{
				return ShenShiData != null && ShenShiDataHasVal;
			}
		}

		[ProtoMember(234, IsRequired = false)]
		public SMDShenZhuangData ShenZhuangData
		{
			get
			{
				return _ShenZhuangData;
			}
			set
			{
				_ShenZhuangData = value;
				ShenZhuangDataHasVal = true;
			}
		}

		public bool ShenZhuangDataSpecified
		{
			get
			{
				return ShenZhuangData != null && ShenZhuangDataHasVal;
			}
		}

		/// <summary>
		/// An index with its own flag, separate from CurrentEquipIndex at tag 141.
		/// </summary>
		[ProtoMember(235, IsRequired = false)]
		public int CurrentFavIndex
		{
			get
			{
				return _CurrentFavIndex;
			}
			set
			{
				_CurrentFavIndex = value;
				CurrentFavIndexHasVal = true;
			}
		}

		public bool CurrentFavIndexSpecified
		{
			get
			{
				object currentFavIndex = CurrentFavIndex;
				return CurrentFavIndexHasVal;
			}
		}

		/// <summary>
		/// The second SMDEquipFavActiveUnit list, separate from EquipActiveData at tag 142.
		/// </summary>
		[ProtoMember(236, TypeName = "Shark.SMDEquipFavActiveUnit")]
		public List<SMDEquipFavActiveUnit> EquipFavActiveData = new List<SMDEquipFavActiveUnit>();

		/// <summary>
		/// The float member. Because its Specified getter reads only the flag, an assigned NaN
		/// reports true just like 1.5.
		/// </summary>
		[ProtoMember(237, IsRequired = false)]
		public float ItemAddYuanShenExpRate
		{
			get
			{
				return _ItemAddYuanShenExpRate;
			}
			set
			{
				_ItemAddYuanShenExpRate = value;
				ItemAddYuanShenExpRateHasVal = true;
			}
		}

		public bool ItemAddYuanShenExpRateSpecified
		{
			get
			{
				object itemAddYuanShenExpRate = ItemAddYuanShenExpRate;
				return ItemAddYuanShenExpRateHasVal;
			}
		}

		/// <summary>
		/// An int paired by name with the float above but stored independently. Setting the rate
		/// leaves ItemAddYuanShenExpRateSecsSpecified false until this member is assigned.
		/// </summary>
		[ProtoMember(238, IsRequired = false)]
		public int ItemAddYuanShenExpRateSecs
		{
			get
			{
				return _ItemAddYuanShenExpRateSecs;
			}
			set
			{
				_ItemAddYuanShenExpRateSecs = value;
				ItemAddYuanShenExpRateSecsHasVal = true;
			}
		}

		public bool ItemAddYuanShenExpRateSecsSpecified
		{
			get
			{
				object itemAddYuanShenExpRateSecs = ItemAddYuanShenExpRateSecs;
				return ItemAddYuanShenExpRateSecsHasVal;
			}
		}

		[ProtoMember(239, IsRequired = false)]
		public int ShenKuMoney
		{
			get
			{
				return _ShenKuMoney;
			}
			set
			{
				_ShenKuMoney = value;
				ShenKuMoneyHasVal = true;
			}
		}

		public bool ShenKuMoneySpecified
		{
			get
			{
				object shenKuMoney = ShenKuMoney;
				return ShenKuMoneyHasVal;
			}
		}

		[ProtoMember(240, IsRequired = false)]
		public int JiLingWuHunNewPoint
		{
			get
			{
				return _JiLingWuHunNewPoint;
			}
			set
			{
				_JiLingWuHunNewPoint = value;
				JiLingWuHunNewPointHasVal = true;
			}
		}

		public bool JiLingWuHunNewPointSpecified
		{
			get
			{
				object jiLingWuHunNewPoint = JiLingWuHunNewPoint;
				return JiLingWuHunNewPointHasVal;
			}
		}

		/// <summary>
		/// Object member with the usual rule. Its Specified getter compares the stored reference
		/// with null before it reads the flag.
		/// </summary>
		[ProtoMember(241, IsRequired = false)]
		public SMDLongTimeTickStruct LongTimeTickStruct
		{
			get
			{
				return _LongTimeTickStruct;
			}
			set
			{
				_LongTimeTickStruct = value;
				LongTimeTickStructHasVal = true;
			}
		}

		public bool LongTimeTickStructSpecified
		{
			get
			{
				return LongTimeTickStruct != null && LongTimeTickStructHasVal;
			}
		}

		[ProtoMember(242, IsRequired = false)]
		public SMDDreamland Dreamland
		{
			get
			{
				return _Dreamland;
			}
			set
			{
				_Dreamland = value;
				DreamlandHasVal = true;
			}
		}

		public bool DreamlandSpecified
		{
			get
			{
				return Dreamland != null && DreamlandHasVal;
			}
		}

		[ProtoMember(243, IsRequired = false)]
		public SMDChengZhangLibaoData ChengZhangLibaoData
		{
			get
			{
				return _ChengZhangLibaoData;
			}
			set
			{
				_ChengZhangLibaoData = value;
				ChengZhangLibaoDataHasVal = true;
			}
		}

		public bool ChengZhangLibaoDataSpecified
		{
			get
			{
				return ChengZhangLibaoData != null && ChengZhangLibaoDataHasVal;
			}
		}

		[ProtoMember(244, IsRequired = false)]
		public SMDWuShuangZhanLingData WuShuangZhanLingData
		{
			get
			{
				return _WuShuangZhanLingData;
			}
			set
			{
				_WuShuangZhanLingData = value;
				WuShuangZhanLingDataHasVal = true;
			}
		}

		public bool WuShuangZhanLingDataSpecified
		{
			get
			{
				return WuShuangZhanLingData != null && WuShuangZhanLingDataHasVal;
			}
		}

		[ProtoMember(245, IsRequired = false)]
		public SMDShenYuUserData ShenYuData
		{
			get
			{
				return _ShenYuData;
			}
			set
			{
				_ShenYuData = value;
				ShenYuDataHasVal = true;
			}
		}

		public bool ShenYuDataSpecified
		{
			get
			{
				return ShenYuData != null && ShenYuDataHasVal;
			}
		}

		[ProtoMember(246, IsRequired = false)]
		public SMDStarCraftUserData StarCraftUserData
		{
			get
			{
				return _StarCraftUserData;
			}
			set
			{
				_StarCraftUserData = value;
				StarCraftUserDataHasVal = true;
			}
		}

		public bool StarCraftUserDataSpecified
		{
			get
			{
				return StarCraftUserData != null && StarCraftUserDataHasVal;
			}
		}

		[ProtoMember(247, IsRequired = false)]
		public SMDTianJiBaoGeData TianJiBaoGeData
		{
			get
			{
				return _TianJiBaoGeData;
			}
			set
			{
				_TianJiBaoGeData = value;
				TianJiBaoGeDataHasVal = true;
			}
		}

		public bool TianJiBaoGeDataSpecified
		{
			get
			{
				return TianJiBaoGeData != null && TianJiBaoGeDataHasVal;
			}
		}

		/// <summary>
		/// An int with its own flag. A value of 0 assigned through the setter marks it as set.
		/// </summary>
		[ProtoMember(248, IsRequired = false)]
		public int CangLingTelvarelShi
		{
			get
			{
				return _CangLingTelvarelShi;
			}
			set
			{
				_CangLingTelvarelShi = value;
				CangLingTelvarelShiHasVal = true;
			}
		}

		public bool CangLingTelvarelShiSpecified
		{
			get
			{
				object cangLingTelvarelShi = CangLingTelvarelShi;
				return CangLingTelvarelShiHasVal;
			}
		}

		[ProtoMember(249, IsRequired = false)]
		public SMDChangeJobEightUserData ChangeJobEightUserData
		{
			get
			{
				return _ChangeJobEightUserData;
			}
			set
			{
				_ChangeJobEightUserData = value;
				ChangeJobEightUserDataHasVal = true;
			}
		}

		public bool ChangeJobEightUserDataSpecified
		{
			get
			{
				return ChangeJobEightUserData != null && ChangeJobEightUserDataHasVal;
			}
		}

		[ProtoMember(250, IsRequired = false)]
		public SMDOldGodData OldGodData
		{
			get
			{
				return _OldGodData;
			}
			set
			{
				_OldGodData = value;
				OldGodDataHasVal = true;
			}
		}

		public bool OldGodDataSpecified
		{
			get
			{
				return OldGodData != null && OldGodDataHasVal;
			}
		}

		[ProtoMember(251, IsRequired = false)]
		public SMDTreasureHuntData TreasureHuntData
		{
			get
			{
				return _TreasureHuntData;
			}
			set
			{
				_TreasureHuntData = value;
				TreasureHuntDataHasVal = true;
			}
		}

		public bool TreasureHuntDataSpecified
		{
			get
			{
				return TreasureHuntData != null && TreasureHuntDataHasVal;
			}
		}

		[ProtoMember(252, IsRequired = false)]
		public long QiYuanBaoGeFreeEndTime
		{
			get
			{
				return _QiYuanBaoGeFreeEndTime;
			}
			set
			{
				_QiYuanBaoGeFreeEndTime = value;
				QiYuanBaoGeFreeEndTimeHasVal = true;
			}
		}

		public bool QiYuanBaoGeFreeEndTimeSpecified
		{
			get
			{
				object qiYuanBaoGeFreeEndTime = QiYuanBaoGeFreeEndTime;
				return QiYuanBaoGeFreeEndTimeHasVal;
			}
		}

		[ProtoMember(253, IsRequired = false)]
		public SMDBlackCardData BlackCardData
		{
			get
			{
				return _BlackCardData;
			}
			set
			{
				_BlackCardData = value;
				BlackCardDataHasVal = true;
			}
		}

		public bool BlackCardDataSpecified
		{
			get
			{
				return BlackCardData != null && BlackCardDataHasVal;
			}
		}

		[ProtoMember(254, IsRequired = false)]
		public SMDJuBaoPenData JuBaoPenData
		{
			get
			{
				return _JuBaoPenData;
			}
			set
			{
				_JuBaoPenData = value;
				JuBaoPenDataHasVal = true;
			}
		}

		public bool JuBaoPenDataSpecified
		{
			get
			{
				return JuBaoPenData != null && JuBaoPenDataHasVal;
			}
		}

		/// <summary>
		/// A long, unlike most money values in this class, which are ints, so conversions between
		/// the two need a range check by the caller.
		/// </summary>
		[ProtoMember(255, IsRequired = false)]
		public long TianYuMoney
		{
			get
			{
				return _TianYuMoney;
			}
			set
			{
				_TianYuMoney = value;
				TianYuMoneyHasVal = true;
			}
		}

		public bool TianYuMoneySpecified
		{
			get
			{
				object tianYuMoney = TianYuMoney;
				return TianYuMoneyHasVal;
			}
		}

		[ProtoMember(256, IsRequired = false)]
		public SMDPrayData PrayData
		{
			get
			{
				return _PrayData;
			}
			set
			{
				_PrayData = value;
				PrayDataHasVal = true;
			}
		}

		public bool PrayDataSpecified
		{
			get
			{
				return PrayData != null && PrayDataHasVal;
			}
		}

		/// <summary>
		/// Object lists added between scalar tags. Each one is created empty, whatever happens to
		/// the members around it.
		/// </summary>
		[ProtoMember(257, TypeName = "Shark.SMDPrivilegeUnit")]
		public List<SMDPrivilegeUnit> PrivilegeList = new List<SMDPrivilegeUnit>();

		[ProtoMember(258, TypeName = "Shark.SMDDirectPurchaseDailyGift")]
		public List<SMDDirectPurchaseDailyGift> DirectPurchaseDailyGift = new List<SMDDirectPurchaseDailyGift>();

		[ProtoMember(259, IsRequired = false)]
		public SMDVipHaoliData VipHaoliData
		{
			get
			{
				return _VipHaoliData;
			}
			set
			{
				_VipHaoliData = value;
				VipHaoliDataHasVal = true;
			}
		}

		public bool VipHaoliDataSpecified
		{
			get
			{
				return VipHaoliData != null && VipHaoliDataHasVal;
			}
		}

		/// <summary>
		/// Object lists created with the instance. RebateList is separate from the RebateRmb and
		/// RebateRmbDays ints.
		/// </summary>
		[ProtoMember(260, TypeName = "Shark.SMDMaiDianData")]
		public List<SMDMaiDianData> MaiDianList = new List<SMDMaiDianData>();

		[ProtoMember(261, TypeName = "Shark.SMDRebateUnit")]
		public List<SMDRebateUnit> RebateList = new List<SMDRebateUnit>();

		/// <summary>
		/// The single SMDRechargeActivityData member. RechargeActivityList at tag 263 holds the
		/// same type as a list, and the two are filled independently.
		/// </summary>
		[ProtoMember(262, IsRequired = false)]
		public SMDRechargeActivityData MergeRechargeActivityData
		{
			get
			{
				return _MergeRechargeActivityData;
			}
			set
			{
				_MergeRechargeActivityData = value;
				MergeRechargeActivityDataHasVal = true;
			}
		}

		public bool MergeRechargeActivityDataSpecified
		{
			get
			{
				return MergeRechargeActivityData != null && MergeRechargeActivityDataHasVal;
			}
		}

		/// <summary>
		/// The list form of SMDRechargeActivityData. Adding an entry here does not set
		/// MergeRechargeActivityData or its flag.
		/// </summary>
		[ProtoMember(263, TypeName = "Shark.SMDRechargeActivityData")]
		public List<SMDRechargeActivityData> RechargeActivityList = new List<SMDRechargeActivityData>();

		[ProtoMember(264, TypeName = "Shark.SMDZaDanData")]
		public List<SMDZaDanData> ZaDanData = new List<SMDZaDanData>();

		[ProtoMember(265, TypeName = "Shark.SMDGoldenBadgeData")]
		public List<SMDGoldenBadgeData> GoldenBadgeList = new List<SMDGoldenBadgeData>();

		[ProtoMember(266, IsRequired = false)]
		public SMDJuBaoFuDaiLotteryData JuBaoFuDaiLotteryData
		{
			get
			{
				return _JuBaoFuDaiLotteryData;
			}
			set
			{
				_JuBaoFuDaiLotteryData = value;
				JuBaoFuDaiLotteryDataHasVal = true;
			}
		}

		public bool JuBaoFuDaiLotteryDataSpecified
		{
			get
			{
				return JuBaoFuDaiLotteryData != null && JuBaoFuDaiLotteryDataHasVal;
			}
		}

		[ProtoMember(267, IsRequired = false)]
		public SMDFanLiFuData FanLiFuData
		{
			get
			{
				return _FanLiFuData;
			}
			set
			{
				_FanLiFuData = value;
				FanLiFuDataHasVal = true;
			}
		}

		public bool FanLiFuDataSpecified
		{
			get
			{
				return FanLiFuData != null && FanLiFuDataHasVal;
			}
		}

		[ProtoMember(268, IsRequired = false)]
		public SMDArenaUserData ArenaUserData
		{
			get
			{
				return _ArenaUserData;
			}
			set
			{
				_ArenaUserData = value;
				ArenaUserDataHasVal = true;
			}
		}

		public bool ArenaUserDataSpecified
		{
			get
			{
				return ArenaUserData != null && ArenaUserDataHasVal;
			}
		}

		[ProtoMember(269, IsRequired = false)]
		public SMDUserCollectData UserCollectData
		{
			get
			{
				return _UserCollectData;
			}
			set
			{
				_UserCollectData = value;
				UserCollectDataHasVal = true;
			}
		}

		public bool UserCollectDataSpecified
		{
			get
			{
				return UserCollectData != null && UserCollectDataHasVal;
			}
		}

		/// <summary>
		/// The second SMDQianKunDuoBaoData member, with its own flag. GmHaoLiData = null keeps
		/// GmHaoLiDataSpecified false even though GmHaoLiDataHasVal becomes true.
		/// </summary>
		[ProtoMember(270, IsRequired = false)]
		public SMDQianKunDuoBaoData GmHaoLiData
		{
			get
			{
				return _GmHaoLiData;
			}
			set
			{
				_GmHaoLiData = value;
				GmHaoLiDataHasVal = true;
			}
		}

		public bool GmHaoLiDataSpecified
		{
			get
			{
				return GmHaoLiData != null && GmHaoLiDataHasVal;
			}
		}

		/// <summary>
		/// An int limit stored without a bound. Nothing here compares it with any count it is meant
		/// to cap.
		/// </summary>
		[ProtoMember(271, IsRequired = false)]
		public int VoucherLimit
		{
			get
			{
				return _VoucherLimit;
			}
			set
			{
				_VoucherLimit = value;
				VoucherLimitHasVal = true;
			}
		}

		public bool VoucherLimitSpecified
		{
			get
			{
				object voucherLimit = VoucherLimit;
				return VoucherLimitHasVal;
			}
		}

		[ProtoMember(272, IsRequired = false)]
		public int MoYuPoint
		{
			get
			{
				return _MoYuPoint;
			}
			set
			{
				_MoYuPoint = value;
				MoYuPointHasVal = true;
			}
		}

		public bool MoYuPointSpecified
		{
			get
			{
				object moYuPoint = MoYuPoint;
				return MoYuPointHasVal;
			}
		}

		/// <summary>
		/// The highest tag in the class is 273. A new single-value member needs a backing field, a
		/// HasVal flag, a property whose setter raises the flag, and a Specified getter, under a
		/// tag number not used above.
		/// </summary>
		[ProtoMember(273, IsRequired = false)]
		public SMDQQGameData QQData
		{
			get
			{
				return _QQData;
			}
			set
			{
				_QQData = value;
				QQDataHasVal = true;
			}
		}

		/// <summary>
		/// Object-member rule once more: a non-null QQData and a raised flag are both required. A
		/// fresh instance reports false because both conditions fail.
		/// </summary>
		public bool QQDataSpecified
		{
			get
			{
				return QQData != null && QQDataHasVal;
			}
		}
	}
}
