/*
 * Defines protobuf-net message contracts for one block of global data and four nested record
 * types, each class tagged with a consecutive number from 1944 to 1947 through MessageAttribute.
 * Each single-valued member is a public backing field, a private HasVal flag that the property
 * setter raises, and a read-only Specified property; protobuf-net's name-based Specified
 * convention reads these to tell "never set" apart from "set to the default". Repeated members are
 * lists created empty with the object, so deserialization adds to them in place and readers never
 * meet a null list. SMDGlobalData holds an SMDLastActivityData, which holds SMDLastActivity
 * entries, as well as an SMDRankActData and a list of SMDSceneBossInfo.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// Root contract for the global data. Its members are keyed only by their ProtoMember tag
	/// numbers, so renaming a member keeps the wire format unchanged, but changing a tag or reusing
	/// one breaks data already written with it. Tags run from 1 to 67 with 52 left unused.
	/// </summary>
	[global::MessageAttribute((ushort)1944)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDGlobalData 
	{			
		/// <summary>
		/// Starts false and is raised only by the CouplesCount setter. No member of this class
		/// clears it, so once set the value counts as present for the rest of the object's life.
		/// </summary>
		private bool CouplesCountHasVal;
		/// <summary>
		/// Public so that serializers or callers can reach it. Writing this field directly skips
		/// the setter, so CouplesCountHasVal stays false and CouplesCountSpecified keeps reporting
		/// the value as absent.
		/// </summary>
		public int _CouplesCount;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int CouplesCount
		{
			get { return _CouplesCount; }
			// Any assignment raises the flag, the default included. Example: CouplesCount = 0
			// makes CouplesCountSpecified true, while a fresh object that is never assigned
			// reports false even though both read as 0.
			set { _CouplesCount = value;CouplesCountHasVal=true;}
		}
		/// <summary>
		/// Reports presence from the flag alone, without looking at the value. It has no setter, so
		/// presence can only be gained through the CouplesCount setter.
		/// </summary>
		public bool CouplesCountSpecified
		{
			// The local __val is read and then discarded, and the result comes from the flag
			// alone.
			get { var __val = CouplesCount; return CouplesCountHasVal; }
		}
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDBossAttention")]
		public List<SMDBossAttention> BossAttentionInfo = new List<SMDBossAttention>();
		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.DropItemNotice")]
		public List<DropItemNotice> TopList = new List<DropItemNotice>();
		[global::ProtoBuf.ProtoMember(4, TypeName = "Shark.DropItemNotice")]
		public List<DropItemNotice> CommonList = new List<DropItemNotice>();
		[global::ProtoBuf.ProtoMember(5, TypeName = "Shark.ChatShowEquip")]
		public List<ChatShowEquip> EquipList = new List<ChatShowEquip>();
		[global::ProtoBuf.ProtoMember(6, TypeName = "Shark.SMDClearPushData")]
		public List<SMDClearPushData> ClearPushList = new List<SMDClearPushData>();
		/// <summary>
		/// Flag for the reference-typed KingData member. It follows the same set-only rule as the
		/// integer flags.
		/// </summary>
		private bool KingDataHasVal;
		public SMDKingData _KingData;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public SMDKingData KingData
		{
			get { return _KingData; }
			// Assigning null still raises the flag. The Specified check below also looks at the
			// value, so a null KingData is still reported as absent.
			set { _KingData = value;KingDataHasVal=true;}
		}
		public bool KingDataSpecified
		{
			// Unlike the integer members, presence here needs both a non-null value and a raised
			// flag. Example: KingData = null gives flag true and value null, so the result is
			// false and the member is treated as not present.
			get { return KingData != null && KingDataHasVal; }
		}
		[global::ProtoBuf.ProtoMember(8, TypeName = "Shark.int")]
		public List<int> m_LevelGiftsNum = new List<int>();
		private bool YunGouDataHasVal;
		public SMDYunGouData _YunGouData;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true)]
		public SMDYunGouData YunGouData
		{
			get { return _YunGouData; }
			set { _YunGouData = value;YunGouDataHasVal=true;}
		}
		public bool YunGouDataSpecified
		{
			get { return YunGouData != null && YunGouDataHasVal; }
		}
		[global::ProtoBuf.ProtoMember(10, TypeName = "Shark.SMDRechargeTask")]
		public List<SMDRechargeTask> UncompletedRechargeList = new List<SMDRechargeTask>();
		private bool m_RankActDataHasVal;
		public SMDRankActData _m_RankActData;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true)]
		public SMDRankActData m_RankActData
		{
			get { return _m_RankActData; }
			set { _m_RankActData = value;m_RankActDataHasVal=true;}
		}
		public bool m_RankActDataSpecified
		{
			// Guards against null in the same way as KingDataSpecified: a null m_RankActData
			// counts as absent even after it has been assigned.
			get { return m_RankActData != null && m_RankActDataHasVal; }
		}
		[global::ProtoBuf.ProtoMember(12, TypeName = "Shark.SMDTianXingBaoGeRecord")]
		public List<SMDTianXingBaoGeRecord> m_TianXingBaoGeRecord = new List<SMDTianXingBaoGeRecord>();
		[global::ProtoBuf.ProtoMember(13, TypeName = "Shark.SMDSceneBossInfo")]
		public List<SMDSceneBossInfo> SceneBoss = new List<SMDSceneBossInfo>();
		[global::ProtoBuf.ProtoMember(14, TypeName = "Shark.SMDUserLadderRecord")]
		public List<SMDUserLadderRecord> LadderRecored1v1 = new List<SMDUserLadderRecord>();
		private bool WorldCupDataHasVal;
		public SMDWorldCupData _WorldCupData;
		[global::ProtoBuf.ProtoMember(15, IsRequired = true)]
		public SMDWorldCupData WorldCupData
		{
			get { return _WorldCupData; }
			set { _WorldCupData = value;WorldCupDataHasVal=true;}
		}
		public bool WorldCupDataSpecified
		{
			// Same rule as the other reference members, written with an explicit this. It is true
			// only when a non-null value was assigned through the setter.
			get { return this.WorldCupData != null && WorldCupDataHasVal; }
		}
		private bool ActivePlayerCountHasVal;
		public int _ActivePlayerCount;
		/// <summary>
		/// From here on, many scalar members are declared with IsRequired = false, while some
		/// earlier ones use true. Presence tracking through HasVal and Specified works the same way
		/// in both cases.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false)]
		public int ActivePlayerCount
		{
			get { return _ActivePlayerCount; }
			set { _ActivePlayerCount = value;ActivePlayerCountHasVal=true;}
		}
		public bool ActivePlayerCountSpecified
		{
			// As with CouplesCount, the result depends only on whether the setter has run. A value
			// of 0 that was assigned counts as present.
			get { var __val = ActivePlayerCount; return ActivePlayerCountHasVal; }
		}
		private bool OldActivePlayerCountHasVal;
		public int _OldActivePlayerCount;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false)]
		public int OldActivePlayerCount
		{
			get { return _OldActivePlayerCount; }
			set { _OldActivePlayerCount = value;OldActivePlayerCountHasVal=true;}
		}
		public bool OldActivePlayerCountSpecified
		{
			get { var __val = OldActivePlayerCount; return OldActivePlayerCountHasVal; }
		}
		[global::ProtoBuf.ProtoMember(18, TypeName = "Shark.SMDTianDaoShengYuanRank")]
		public List<SMDTianDaoShengYuanRank> m_TianDaoShengYuanRank = new List<SMDTianDaoShengYuanRank>();
		private bool TianXingBaoGeActivityIdHasVal;
		public int _TianXingBaoGeActivityId;
		[global::ProtoBuf.ProtoMember(19, IsRequired = false)]
		public int TianXingBaoGeActivityId
		{
			get { return _TianXingBaoGeActivityId; }
			set { _TianXingBaoGeActivityId = value;TianXingBaoGeActivityIdHasVal=true;}
		}
		public bool TianXingBaoGeActivityIdSpecified
		{
			// TianXingBaoGeActivityId sits beside the record list under tag 12, but nothing in
			// this class ties the two together or checks them against each other.
			get { var __val = TianXingBaoGeActivityId; return TianXingBaoGeActivityIdHasVal; }
		}
		private bool LastActivityDataHasVal;
		public SMDLastActivityData _LastActivityData;
		[global::ProtoBuf.ProtoMember(20, IsRequired = false)]
		public SMDLastActivityData LastActivityData
		{
			// Returns the nested SMDLastActivityData object itself. Changes made to its
			// LastActivityList go straight into this object and never touch the
			// LastActivityDataHasVal flag.
			get { return _LastActivityData; }
			set { _LastActivityData = value;LastActivityDataHasVal=true;}
		}
		public bool LastActivityDataSpecified
		{
			get { return LastActivityData != null && LastActivityDataHasVal; }
		}
		private bool RandomBossCountHasVal;
		public int _RandomBossCount;
		[global::ProtoBuf.ProtoMember(21, IsRequired = false)]
		public int RandomBossCount
		{
			get { return _RandomBossCount; }
			set { _RandomBossCount = value;RandomBossCountHasVal=true;}
		}
		public bool RandomBossCountSpecified
		{
			get { var __val = RandomBossCount; return RandomBossCountHasVal; }
		}
		[global::ProtoBuf.ProtoMember(22, TypeName = "Shark.DropItemNotice")]
		public List<DropItemNotice> WorldTopList = new List<DropItemNotice>();
		[global::ProtoBuf.ProtoMember(23, TypeName = "Shark.DropItemNotice")]
		public List<DropItemNotice> WorldCommontList = new List<DropItemNotice>();
		[global::ProtoBuf.ProtoMember(24, TypeName = "Shark.ChatShowEquip")]
		public List<ChatShowEquip> WorldEquipList = new List<ChatShowEquip>();
		[global::ProtoBuf.ProtoMember(25, TypeName = "Shark.SMDMarryInfo")]
		public List<SMDMarryInfo> m_MarryInfo = new List<SMDMarryInfo>();
		private bool OtherServerPlayerCountHasVal;
		public int _OtherServerPlayerCount;
		[global::ProtoBuf.ProtoMember(26, IsRequired = false)]
		public int OtherServerPlayerCount
		{
			get { return _OtherServerPlayerCount; }
			set { _OtherServerPlayerCount = value;OtherServerPlayerCountHasVal=true;}
		}
		public bool OtherServerPlayerCountSpecified
		{
			get { var __val = OtherServerPlayerCount; return OtherServerPlayerCountHasVal; }
		}
		private bool OldOtherServerPlayerCountHasVal;
		public int _OldOtherServerPlayerCount;
		[global::ProtoBuf.ProtoMember(27, IsRequired = false)]
		public int OldOtherServerPlayerCount
		{
			get { return _OldOtherServerPlayerCount; }
			set { _OldOtherServerPlayerCount = value;OldOtherServerPlayerCountHasVal=true;}
		}
		public bool OldOtherServerPlayerCountSpecified
		{
			get { var __val = OldOtherServerPlayerCount; return OldOtherServerPlayerCountHasVal; }
		}
		private bool DropItemCacheGuidHasVal;
		/// <summary>
		/// A 64-bit member; its presence is tracked through DropItemCacheGuidHasVal in the same way
		/// as the int members.
		/// </summary>
		public long _DropItemCacheGuid;
		[global::ProtoBuf.ProtoMember(28, IsRequired = false)]
		public long DropItemCacheGuid
		{
			get { return _DropItemCacheGuid; }
			set { _DropItemCacheGuid = value;DropItemCacheGuidHasVal=true;}
		}
		public bool DropItemCacheGuidSpecified
		{
			get { var __val = DropItemCacheGuid; return DropItemCacheGuidHasVal; }
		}
		private bool LevelSealDataHasVal;
		public SMDGlobalLevelSealData _LevelSealData;
		[global::ProtoBuf.ProtoMember(29, IsRequired = false)]
		public SMDGlobalLevelSealData LevelSealData
		{
			get { return _LevelSealData; }
			set { _LevelSealData = value;LevelSealDataHasVal=true;}
		}
		public bool LevelSealDataSpecified
		{
			get { return LevelSealData != null && LevelSealDataHasVal; }
		}
		private bool GongChengBossLevelHasVal;
		public int _GongChengBossLevel;
		[global::ProtoBuf.ProtoMember(30, IsRequired = false)]
		public int GongChengBossLevel
		{
			get { return _GongChengBossLevel; }
			set { _GongChengBossLevel = value;GongChengBossLevelHasVal=true;}
		}
		public bool GongChengBossLevelSpecified
		{
			// Gives the same result for GongChengBossLevel = 0 as for any other assigned level;
			// only never assigning it yields false.
			get { var __val = GongChengBossLevel; return GongChengBossLevelHasVal; }
		}
		[global::ProtoBuf.ProtoMember(31, TypeName = "Shark.SMDChiJiRankData")]
		public List<SMDChiJiRankData> ChiJiRankData = new List<SMDChiJiRankData>();
		[global::ProtoBuf.ProtoMember(32, TypeName = "Shark.MondayLuckDrawNotice")]
		public List<MondayLuckDrawNotice> GlobalList = new List<MondayLuckDrawNotice>();
		private bool LevelRewardDataHasVal;
		public SMDLevelRewardData _LevelRewardData;
		[global::ProtoBuf.ProtoMember(33, IsRequired = true)]
		public SMDLevelRewardData LevelRewardData
		{
			get { return _LevelRewardData; }
			set { _LevelRewardData = value;LevelRewardDataHasVal=true;}
		}
		public bool LevelRewardDataSpecified
		{
			get { return LevelRewardData != null && LevelRewardDataHasVal; }
		}
		[global::ProtoBuf.ProtoMember(34, TypeName = "Shark.SMDGuildLuckyPacket")]
		public List<SMDGuildLuckyPacket> GlobalLuckyPackets = new List<SMDGuildLuckyPacket>();
		private bool GlobalLuckyPacketSerialHasVal;
		public int _GlobalLuckyPacketSerial;
		[global::ProtoBuf.ProtoMember(35, IsRequired = true)]
		public int GlobalLuckyPacketSerial
		{
			get { return _GlobalLuckyPacketSerial; }
			// GlobalLuckyPacketSerial is held as a plain int beside the GlobalLuckyPackets list
			// under tag 34. Nothing here raises it when packets are added, so callers must keep
			// the two in step themselves.
			set { _GlobalLuckyPacketSerial = value;GlobalLuckyPacketSerialHasVal=true;}
		}
		public bool GlobalLuckyPacketSerialSpecified
		{
			get { var __val = GlobalLuckyPacketSerial; return GlobalLuckyPacketSerialHasVal; }
		}
		[global::ProtoBuf.ProtoMember(36, TypeName = "Shark.SMDBossFirstKillInfo")]
		public List<SMDBossFirstKillInfo> BossFirstKillInfo = new List<SMDBossFirstKillInfo>();
		[global::ProtoBuf.ProtoMember(37, TypeName = "Shark.SMDHistoryDuoBaoData")]
		public List<SMDHistoryDuoBaoData> HistoryDuoBaoData = new List<SMDHistoryDuoBaoData>();
		private bool CardRankActIdHasVal;
		public int _CardRankActId;
		[global::ProtoBuf.ProtoMember(38, IsRequired = false)]
		public int CardRankActId
		{
			get { return _CardRankActId; }
			set { _CardRankActId = value;CardRankActIdHasVal=true;}
		}
		public bool CardRankActIdSpecified
		{
			get { var __val = CardRankActId; return CardRankActIdHasVal; }
		}
		private bool LoveManRankActIdHasVal;
		public int _LoveManRankActId;
		[global::ProtoBuf.ProtoMember(39, IsRequired = false)]
		public int LoveManRankActId
		{
			get { return _LoveManRankActId; }
			set { _LoveManRankActId = value;LoveManRankActIdHasVal=true;}
		}
		public bool LoveManRankActIdSpecified
		{
			get { var __val = LoveManRankActId; return LoveManRankActIdHasVal; }
		}
		private bool LoveGirlRankActIdHasVal;
		public int _LoveGirlRankActId;
		[global::ProtoBuf.ProtoMember(40, IsRequired = false)]
		public int LoveGirlRankActId
		{
			get { return _LoveGirlRankActId; }
			set { _LoveGirlRankActId = value;LoveGirlRankActIdHasVal=true;}
		}
		public bool LoveGirlRankActIdSpecified
		{
			get { var __val = LoveGirlRankActId; return LoveGirlRankActIdHasVal; }
		}
		private bool ActivityCommonDataHasVal;
		public SMDActivityCommonData _ActivityCommonData;
		[global::ProtoBuf.ProtoMember(41, IsRequired = false)]
		public SMDActivityCommonData ActivityCommonData
		{
			get { return _ActivityCommonData; }
			set { _ActivityCommonData = value;ActivityCommonDataHasVal=true;}
		}
		public bool ActivityCommonDataSpecified
		{
			// ActivityCommonData is present only when it was assigned through the setter and is
			// not null.
			get { return ActivityCommonData != null && ActivityCommonDataHasVal; }
		}
		[global::ProtoBuf.ProtoMember(42, TypeName = "Shark.StarWishNotice")]
		public List<StarWishNotice> GlobalStarWishList = new List<StarWishNotice>();
		[global::ProtoBuf.ProtoMember(43, TypeName = "Shark.SMDBossBanUser")]
		public List<SMDBossBanUser> BanOrLiftBanList = new List<SMDBossBanUser>();
		private bool StarWishActIdHasVal;
		public int _StarWishActId;
		[global::ProtoBuf.ProtoMember(44, IsRequired = false)]
		public int StarWishActId
		{
			get { return _StarWishActId; }
			set { _StarWishActId = value;StarWishActIdHasVal=true;}
		}
		public bool StarWishActIdSpecified
		{
			get { var __val = StarWishActId; return StarWishActIdHasVal; }
		}
		private bool BattlefieldPlayerDataHasVal;
		public SMDBattlefieldPlayerData _BattlefieldPlayerData;
		[global::ProtoBuf.ProtoMember(45, IsRequired = false)]
		public SMDBattlefieldPlayerData BattlefieldPlayerData
		{
			get { return _BattlefieldPlayerData; }
			set { _BattlefieldPlayerData = value;BattlefieldPlayerDataHasVal=true;}
		}
		public bool BattlefieldPlayerDataSpecified
		{
			get { return BattlefieldPlayerData != null && BattlefieldPlayerDataHasVal; }
		}
		private bool ClearBattlefieldBattleTimeHasVal;
		public long _ClearBattlefieldBattleTime;
		[global::ProtoBuf.ProtoMember(46, IsRequired = false)]
		public long ClearBattlefieldBattleTime
		{
			get { return _ClearBattlefieldBattleTime; }
			set { _ClearBattlefieldBattleTime = value;ClearBattlefieldBattleTimeHasVal=true;}
		}
		public bool ClearBattlefieldBattleTimeSpecified
		{
			// A long whose presence is tracked by the setter-raised flag. Assigning 0 counts as
			// present.
			get { var __val = ClearBattlefieldBattleTime; return ClearBattlefieldBattleTimeHasVal; }
		}
		[global::ProtoBuf.ProtoMember(47, TypeName = "Shark.BaoLunDrawNotice")]
		public List<BaoLunDrawNotice> GlobalBaoLunList = new List<BaoLunDrawNotice>();
		[global::ProtoBuf.ProtoMember(48, TypeName = "Shark.SMDRewardDrop")]
		public List<SMDRewardDrop> QiYuanBaoGeRecord = new List<SMDRewardDrop>();
		private bool QiYuanBaoGeActivityIdHasVal;
		public int _QiYuanBaoGeActivityId;
		[global::ProtoBuf.ProtoMember(49, IsRequired = false)]
		public int QiYuanBaoGeActivityId
		{
			get { return _QiYuanBaoGeActivityId; }
			set { _QiYuanBaoGeActivityId = value;QiYuanBaoGeActivityIdHasVal=true;}
		}
		public bool QiYuanBaoGeActivityIdSpecified
		{
			get { var __val = QiYuanBaoGeActivityId; return QiYuanBaoGeActivityIdHasVal; }
		}
		private bool JuBaoPenActivityIdHasVal;
		public int _JuBaoPenActivityId;
		[global::ProtoBuf.ProtoMember(50, IsRequired = false)]
		public int JuBaoPenActivityId
		{
			get { return _JuBaoPenActivityId; }
			set { _JuBaoPenActivityId = value;JuBaoPenActivityIdHasVal=true;}
		}
		public bool JuBaoPenActivityIdSpecified
		{
			get { var __val = JuBaoPenActivityId; return JuBaoPenActivityIdHasVal; }
		}
		[global::ProtoBuf.ProtoMember(51, TypeName = "Shark.SMDJuBaoPenPrizeRecord")]
		public List<SMDJuBaoPenPrizeRecord> JuBaoPenRecords = new List<SMDJuBaoPenPrizeRecord>();
		private bool PrayRecordHasVal;
		public SMDPrayRecordData _PrayRecord;
		/// <summary>
		/// Tag 52 is skipped: numbering jumps from 51 on JuBaoPenRecords to 53 here. A new member
		/// must take an unused tag, and reusing 52 would decode any data still carrying that tag
		/// into the new member.
		/// </summary>
		[global::ProtoBuf.ProtoMember(53, IsRequired = false)]
		public SMDPrayRecordData PrayRecord
		{
			get { return _PrayRecord; }
			set { _PrayRecord = value;PrayRecordHasVal=true;}
		}
		public bool PrayRecordSpecified
		{
			get { return PrayRecord != null && PrayRecordHasVal; }
		}
		[global::ProtoBuf.ProtoMember(54, TypeName = "Shark.SMDZaDanRecordData")]
		public List<SMDZaDanRecordData> ZaDanRecord = new List<SMDZaDanRecordData>();
		private bool NiuDanJiActivityIdHasVal;
		public int _NiuDanJiActivityId;
		[global::ProtoBuf.ProtoMember(55, IsRequired = false)]
		public int NiuDanJiActivityId
		{
			get { return _NiuDanJiActivityId; }
			set { _NiuDanJiActivityId = value;NiuDanJiActivityIdHasVal=true;}
		}
		public bool NiuDanJiActivityIdSpecified
		{
			get { var __val = NiuDanJiActivityId; return NiuDanJiActivityIdHasVal; }
		}
		[global::ProtoBuf.ProtoMember(56, TypeName = "Shark.SMDRewardDrop")]
		public List<SMDRewardDrop> NiuDanJiRecord = new List<SMDRewardDrop>();
		[global::ProtoBuf.ProtoMember(57, TypeName = "Shark.SMDRebateActivityData")]
		public List<SMDRebateActivityData> RebateList = new List<SMDRebateActivityData>();
		private bool JuBaoFuDaiDataHasVal;
		public SMDJuBaoFuDaiData _JuBaoFuDaiData;
		[global::ProtoBuf.ProtoMember(58, IsRequired = false)]
		public SMDJuBaoFuDaiData JuBaoFuDaiData
		{
			get { return _JuBaoFuDaiData; }
			set { _JuBaoFuDaiData = value;JuBaoFuDaiDataHasVal=true;}
		}
		public bool JuBaoFuDaiDataSpecified
		{
			// JuBaoFuDaiData counts as present only when it is non-null and was assigned through
			// the setter.
			get { return JuBaoFuDaiData != null && JuBaoFuDaiDataHasVal; }
		}
		private bool JuBaoFuDaiLotteryActivityIdHasVal;
		public int _JuBaoFuDaiLotteryActivityId;
		[global::ProtoBuf.ProtoMember(59, IsRequired = false)]
		public int JuBaoFuDaiLotteryActivityId
		{
			get { return _JuBaoFuDaiLotteryActivityId; }
			set { _JuBaoFuDaiLotteryActivityId = value;JuBaoFuDaiLotteryActivityIdHasVal=true;}
		}
		public bool JuBaoFuDaiLotteryActivityIdSpecified
		{
			get { var __val = JuBaoFuDaiLotteryActivityId; return JuBaoFuDaiLotteryActivityIdHasVal; }
		}
		[global::ProtoBuf.ProtoMember(60, TypeName = "Shark.SMDJuBaoFuDaiLotteryRecord")]
		public List<SMDJuBaoFuDaiLotteryRecord> JuBaoFuDaiLotteryRecords = new List<SMDJuBaoFuDaiLotteryRecord>();
		private bool ArenaDataHasVal;
		public SMDArenaData _ArenaData;
		[global::ProtoBuf.ProtoMember(61, IsRequired = false)]
		public SMDArenaData ArenaData
		{
			get { return _ArenaData; }
			set { _ArenaData = value;ArenaDataHasVal=true;}
		}
		public bool ArenaDataSpecified
		{
			// ArenaData counts as present only when it is non-null and was assigned through the
			// setter.
			get { return ArenaData != null && ArenaDataHasVal; }
		}
		[global::ProtoBuf.ProtoMember(62, TypeName = "Shark.SMDRoleRechargeInfo")]
		public List<SMDRoleRechargeInfo> RechargeRecords = new List<SMDRoleRechargeInfo>();
		[global::ProtoBuf.ProtoMember(63, TypeName = "Shark.SMDRoleYueKaInfo")]
		public List<SMDRoleYueKaInfo> YueKaRecords = new List<SMDRoleYueKaInfo>();
		private bool LastYueKaTickDayHasVal;
		public int _LastYueKaTickDay;
		[global::ProtoBuf.ProtoMember(64, IsRequired = false)]
		public int LastYueKaTickDay
		{
			get { return _LastYueKaTickDay; }
			set { _LastYueKaTickDay = value;LastYueKaTickDayHasVal=true;}
		}
		public bool LastYueKaTickDaySpecified
		{
			// LastYueKaTickDay reports presence from its flag; an explicitly assigned 0 counts as
			// present.
			get { var __val = LastYueKaTickDay; return LastYueKaTickDayHasVal; }
		}
		[global::ProtoBuf.ProtoMember(65, TypeName = "Shark.SMDStarCraftOccupy")]
		public List<SMDStarCraftOccupy> StarCraftOccupyList = new List<SMDStarCraftOccupy>();
		[global::ProtoBuf.ProtoMember(66, TypeName = "Shark.SMDBaiWanHaoLiRewardData")]
		public List<SMDBaiWanHaoLiRewardData> BaiWanHaoLiRewardList = new List<SMDBaiWanHaoLiRewardData>();
		/// <summary>
		/// Same element type as HistoryDuoBaoData under tag 37, stored as a separate list under tag
		/// 67, the highest tag in the class.
		/// </summary>
		[global::ProtoBuf.ProtoMember(67, TypeName = "Shark.SMDHistoryDuoBaoData")]
		public List<SMDHistoryDuoBaoData> HistoryGmHaoLiData = new List<SMDHistoryDuoBaoData>();
	}
	
	/// <summary>
	/// Wrapper that carries only one repeated member, LastActivityList. SMDGlobalData refers to it
	/// through its LastActivityData property.
	/// </summary>
	[global::MessageAttribute((ushort)1945)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDLastActivityData 
	{			
		/// <summary>
		/// Entries keep the order in which they were added or decoded. Nothing here sorts them or
		/// rejects duplicate ActivityId values.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDLastActivity")]
		public List<SMDLastActivity> LastActivityList = new List<SMDLastActivity>();
	}

	/// <summary>
	/// One entry of the list above. All three members are declared IsRequired = true and still use
	/// the same set-only HasVal tracking, so a new instance reports all three as not specified
	/// until each is assigned.
	/// </summary>
	[global::MessageAttribute((ushort)1946)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDLastActivity 
	{			
		private bool ActivityIdHasVal;
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { _ActivityId = value;ActivityIdHasVal=true;}
		}
		public bool ActivityIdSpecified
		{
			// True only once ActivityId has been assigned, whatever the value.
			get { var __val = ActivityId; return ActivityIdHasVal; }
		}
		private bool WorldLevelHasVal;
		public int _WorldLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int WorldLevel
		{
			get { return _WorldLevel; }
			set { _WorldLevel = value;WorldLevelHasVal=true;}
		}
		public bool WorldLevelSpecified
		{
			get { var __val = WorldLevel; return WorldLevelHasVal; }
		}
		private bool TimeStampHasVal;
		public long _TimeStamp;
		/// <summary>
		/// Stored as a 64-bit value. The class applies no unit, range or ordering check to it, and
		/// its presence is tracked like the int members.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public long TimeStamp
		{
			get { return _TimeStamp; }
			set { _TimeStamp = value;TimeStampHasVal=true;}
		}
		public bool TimeStampSpecified
		{
			get { var __val = TimeStamp; return TimeStampHasVal; }
		}
		
	}

	/// <summary>
	/// Pairs a scene number with a boss count. Both members are required, and each is flagged as
	/// present only when its setter has run.
	/// </summary>
	[global::MessageAttribute((ushort)1947)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDSceneBossInfo 
	{			
		private bool SceneIdHasVal;
		public int _SceneId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int SceneId
		{
			get { return _SceneId; }
			set { _SceneId = value;SceneIdHasVal=true;}
		}
		public bool SceneIdSpecified
		{
			get { var __val = SceneId; return SceneIdHasVal; }
		}
		private bool BossNumHasVal;
		public int _BossNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int BossNum
		{
			get { return _BossNum; }
			// Any int is accepted, negative values and zero included; the setter records presence
			// and does not validate.
			set { _BossNum = value;BossNumHasVal=true;}
		}
		public bool BossNumSpecified
		{
			get { var __val = BossNum; return BossNumHasVal; }
		}
		
	}

	/// <summary>
	/// Groups a per-player list with four optional int members. SMDGlobalData holds it under tag 11
	/// and guards it with a null-aware Specified check.
	/// </summary>
	[global::MessageAttribute((ushort)1948)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDRankActData 
	{			
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDRankActPlayerData")]
		public List<SMDRankActPlayerData> ActivityData = new List<SMDRankActPlayerData>();
		private bool CurActivityIdRankHasVal;
		public int _CurActivityIdRank;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int CurActivityIdRank
		{
			get { return _CurActivityIdRank; }
			set { _CurActivityIdRank = value;CurActivityIdRankHasVal=true;}
		}
		public bool CurActivityIdRankSpecified
		{
			// A fresh SMDRankActData reports all four int members as unspecified until each is
			// assigned, even though all of them read as 0.
			get { var __val = CurActivityIdRank; return CurActivityIdRankHasVal; }
		}
		private bool CurActivityRankWorldLvlHasVal;
		public int _CurActivityRankWorldLvl;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int CurActivityRankWorldLvl
		{
			get { return _CurActivityRankWorldLvl; }
			set { _CurActivityRankWorldLvl = value;CurActivityRankWorldLvlHasVal=true;}
		}
		public bool CurActivityRankWorldLvlSpecified
		{
			get { var __val = CurActivityRankWorldLvl; return CurActivityRankWorldLvlHasVal; }
		}
		private bool CurActivityIdBossWorldLvlHasVal;
		public int _CurActivityIdBossWorldLvl;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int CurActivityIdBossWorldLvl
		{
			get { return _CurActivityIdBossWorldLvl; }
			set { _CurActivityIdBossWorldLvl = value;CurActivityIdBossWorldLvlHasVal=true;}
		}
		public bool CurActivityIdBossWorldLvlSpecified
		{
			get { var __val = CurActivityIdBossWorldLvl; return CurActivityIdBossWorldLvlHasVal; }
		}
		private bool CurActivityIdBossHasVal;
		public int _CurActivityIdBoss;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int CurActivityIdBoss
		{
			get { return _CurActivityIdBoss; }
			// The last int setter in the file. It follows the same pattern as the others: store
			// the value, then raise the flag, and never lower it again.
			set { _CurActivityIdBoss = value;CurActivityIdBossHasVal=true;}
		}
		public bool CurActivityIdBossSpecified
		{
			get { var __val = CurActivityIdBoss; return CurActivityIdBossHasVal; }
		}
		
	}
}
