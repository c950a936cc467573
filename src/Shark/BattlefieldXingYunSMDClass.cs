/*
 * Declares seventeen protobuf-net message contracts, each carrying a distinct Message number from
 * 2101 to 2117. Together they hold player, battlefield, soul power, XingYun, job-change and draw
 * data as nested records. Each scalar or nested-message member uses a public backing field, a
 * property whose setter stores the value and raises a private HasVal flag, and a read-only
 * Specified property that reports that flag. protobuf-net consults a public bool named after a
 * member plus Specified, so a member whose setter never ran reports false there. Repeated members
 * are lists created with the object, and several classes nest others: camp data in battlefield
 * player data, role data in camp data, units in soul power data, and mission, guide and bless
 * records in the XingYun user data.
 */
namespace Shark
{
	/// <summary>
	/// Carries one level value and two independent bool statuses. Because each bool has its own
	/// HasVal flag, an explicit false still counts as present: LowRewardStatus = false makes
	/// LowRewardStatusSpecified true. A fresh instance reports false for all three.
	/// </summary>
	[Message(2101)]
	[ProtoBuf.ProtoContract()]
	public class WanGuPropLevelData
	{
		/// <summary>
		/// Tag 1. The setter is the only place LevelHasVal becomes true. protobuf-net assigns
		/// decoded members through this property, so a value read from the wire also marks the
		/// member present.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Level
		{
			get { return this._Level; }
			set
			{
				this._Level= value;
				LevelHasVal = true;
			}
		}
		/// <summary>
		/// This field is public, and writing it directly skips the setter. That leaves LevelHasVal
		/// and LevelSpecified false even though the field holds a value, so assign through Level
		/// when the value must count as set.
		/// </summary>
		public int _Level;
		/// <summary>
		/// Reads the getter but returns only the flag, so a zero assigned through Level is still
		/// reported as present; for example, Level = 0 gives LevelSpecified true.
		/// </summary>
		public bool LevelSpecified
		{
			get
			{
				var value = Level;
				return LevelHasVal;
			}
		}
		/// <summary>
		/// Starts false and is only ever set to true. Once any assignment goes through Level, the
		/// member stays present for the life of the object.
		/// </summary>
		bool LevelHasVal = false;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public bool LowRewardStatus
		{
			get { return this._LowRewardStatus; }
			set
			{
				this._LowRewardStatus= value;
				LowRewardStatusHasVal = true;
			}
		}
		public bool _LowRewardStatus;
		public bool LowRewardStatusSpecified
		{
			get
			{
				var value = LowRewardStatus;
				return LowRewardStatusHasVal;
			}
		}
		bool LowRewardStatusHasVal = false;
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public bool HighRewardStatus
		{
			get { return this._HighRewardStatus; }
			set
			{
				this._HighRewardStatus= value;
				HighRewardStatusHasVal = true;
			}
		}
		public bool _HighRewardStatus;
		public bool HighRewardStatusSpecified
		{
			get
			{
				var value = HighRewardStatus;
				return HighRewardStatusHasVal;
			}
		}
		bool HighRewardStatusHasVal = false;
	}
}
namespace Shark
{
	/// <summary>
	/// Holds one character's record: a 64-bit id, two strings, several ints and longs, and an
	/// optional nested SMDQQGameData. Tags 1 to 10 are marked IsRequired = true, and only tag 11 is
	/// optional.
	/// </summary>
	[Message(2102)]
	[ProtoBuf.ProtoContract()]
	public class SMDZhanJiaPlayerData
	{
		/// <summary>
		/// Tag 1, a 64-bit id. A value of 0 assigned through the property is still flagged as
		/// present, because presence comes from the flag and not from the value.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long charguid
		{
			get { return this._charguid; }
			set
			{
				this._charguid= value;
				charguidHasVal = true;
			}
		}
		public long _charguid;
		public bool charguidSpecified
		{
			get
			{
				var value = charguid;
				return charguidHasVal;
			}
		}
		bool charguidHasVal = false;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string char_name
		{
			get { return this._char_name; }
			set
			{
				this._char_name= value;
				char_nameHasVal = true;
			}
		}
		public string _char_name;
		/// <summary>
		/// Unlike the numeric members, this also requires a non-null value. After char_name = null
		/// the flag is set, yet char_nameSpecified stays false, so a null name is reported as
		/// absent.
		/// </summary>
		public bool char_nameSpecified
		{
			get
			{
				return (this.char_name != null) && char_nameHasVal;
			}
		}
		bool char_nameHasVal = false;
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int ChangeJobId
		{
			get { return this._ChangeJobId; }
			set
			{
				this._ChangeJobId= value;
				ChangeJobIdHasVal = true;
			}
		}
		public int _ChangeJobId;
		public bool ChangeJobIdSpecified
		{
			get
			{
				var value = ChangeJobId;
				return ChangeJobIdHasVal;
			}
		}
		bool ChangeJobIdHasVal = false;
		[ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int MenPai
		{
			get { return this._MenPai; }
			set
			{
				this._MenPai= value;
				MenPaiHasVal = true;
			}
		}
		public int _MenPai;
		public bool MenPaiSpecified
		{
			get
			{
				var value = MenPai;
				return MenPaiHasVal;
			}
		}
		bool MenPaiHasVal = false;
		[ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int VipLvl
		{
			get { return this._VipLvl; }
			set
			{
				this._VipLvl= value;
				VipLvlHasVal = true;
			}
		}
		public int _VipLvl;
		public bool VipLvlSpecified
		{
			get
			{
				var value = VipLvl;
				return VipLvlHasVal;
			}
		}
		bool VipLvlHasVal = false;
		[ProtoBuf.ProtoMember(6, IsRequired = true)]
		public string World
		{
			get { return this._World; }
			set
			{
				this._World= value;
				WorldHasVal = true;
			}
		}
		public string _World;
		/// <summary>
		/// Follows the same null rule as char_nameSpecified: World must be non-null and assigned
		/// through its setter to report true.
		/// </summary>
		public bool WorldSpecified
		{
			get
			{
				return (this.World != null) && WorldHasVal;
			}
		}
		bool WorldHasVal = false;
		[ProtoBuf.ProtoMember(7, IsRequired = true)]
		public long PassTime
		{
			get { return this._PassTime; }
			set
			{
				this._PassTime= value;
				PassTimeHasVal = true;
			}
		}
		public long _PassTime;
		public bool PassTimeSpecified
		{
			get
			{
				var value = PassTime;
				return PassTimeHasVal;
			}
		}
		bool PassTimeHasVal = false;
		[ProtoBuf.ProtoMember(8, IsRequired = true)]
		public long FightPower
		{
			get { return this._FightPower; }
			set
			{
				this._FightPower= value;
				FightPowerHasVal = true;
			}
		}
		public long _FightPower;
		public bool FightPowerSpecified
		{
			get
			{
				var value = FightPower;
				return FightPowerHasVal;
			}
		}
		bool FightPowerHasVal = false;
		[ProtoBuf.ProtoMember(9, IsRequired = true)]
		public int TowerLevel
		{
			get { return this._TowerLevel; }
			set
			{
				this._TowerLevel= value;
				TowerLevelHasVal = true;
			}
		}
		public int _TowerLevel;
		public bool TowerLevelSpecified
		{
			get
			{
				var value = TowerLevel;
				return TowerLevelHasVal;
			}
		}
		bool TowerLevelHasVal = false;
		[ProtoBuf.ProtoMember(10, IsRequired = true)]
		public int WingId
		{
			get { return this._WingId; }
			set
			{
				this._WingId= value;
				WingIdHasVal = true;
			}
		}
		public int _WingId;
		public bool WingIdSpecified
		{
			get
			{
				var value = WingId;
				return WingIdHasVal;
			}
		}
		bool WingIdHasVal = false;
		/// <summary>
		/// Tag 11 is the only member here marked IsRequired = false; it holds a nested message
		/// object rather than a scalar.
		/// </summary>
		[ProtoBuf.ProtoMember(11, IsRequired = false)]
		public SMDQQGameData QQData
		{
			get { return this._QQData; }
			set
			{
				this._QQData= value;
				QQDataHasVal = true;
			}
		}
		public SMDQQGameData _QQData;
		/// <summary>
		/// Checks the value before the flag. Assigning a real object and then null reports false,
		/// although the flag alone would still say true.
		/// </summary>
		public bool QQDataSpecified
		{
			get
			{
				var value = QQData;
				return value == null ? false : QQDataHasVal;
			}
		}
		bool QQDataHasVal = false;
	}
}
namespace Shark
{
	/// <summary>
	/// Splits a battlefield into red and blue sides, each with a guid list and an optional
	/// SMDBattlefieldCampData. The sides use parallel tags, 1 and 2 for the lists and 3 and 4 for
	/// the camp data, so swapping tags swaps which side a reader sees.
	/// </summary>
	[Message(2103)]
	[ProtoBuf.ProtoContract()]
	public class SMDBattlefieldPlayerData
	{
		/// <summary>
		/// The list is created with the object, so it is not null on a fresh instance and needs no
		/// Specified flag. An empty list writes no elements, and protobuf-net adds decoded entries
		/// to the list it finds.
		/// </summary>
		[ProtoBuf.ProtoMember(1, TypeName = "Shark.long")]
		public System.Collections.Generic.List<long> RedPlayerGuidList =new System.Collections.Generic.List<long>();
		[ProtoBuf.ProtoMember(2, TypeName = "Shark.long")]
		public System.Collections.Generic.List<long> BluePlayerGuidList =new System.Collections.Generic.List<long>();
		[ProtoBuf.ProtoMember(3, IsRequired = false)]
		public SMDBattlefieldCampData RedBattlefieldCampData
		{
			get { return this._RedBattlefieldCampData; }
			set
			{
				this._RedBattlefieldCampData= value;
				RedBattlefieldCampDataHasVal = true;
			}
		}
		public SMDBattlefieldCampData _RedBattlefieldCampData;
		public bool RedBattlefieldCampDataSpecified
		{
			get
			{
				var value = RedBattlefieldCampData;
				return value == null ? false : RedBattlefieldCampDataHasVal;
			}
		}
		bool RedBattlefieldCampDataHasVal = false;
		/// <summary>
		/// Mirrors the red side with the same type and the same null-checked Specified rule, under
		/// tag 4.
		/// </summary>
		[ProtoBuf.ProtoMember(4, IsRequired = false)]
		public SMDBattlefieldCampData BlueBattlefieldCampData
		{
			get { return this._BlueBattlefieldCampData; }
			set
			{
				this._BlueBattlefieldCampData= value;
				BlueBattlefieldCampDataHasVal = true;
			}
		}
		public SMDBattlefieldCampData _BlueBattlefieldCampData;
		public bool BlueBattlefieldCampDataSpecified
		{
			get
			{
				var value = BlueBattlefieldCampData;
				return value == null ? false : BlueBattlefieldCampDataHasVal;
			}
		}
		bool BlueBattlefieldCampDataHasVal = false;
	}
}
namespace Shark
{
	/// <summary>
	/// Describes one side's state: two optional ints plus the list of role entries for that side.
	/// Both ints are IsRequired = false, unlike the required members of SMDZhanJiaPlayerData.
	/// </summary>
	[Message(2104)]
	[ProtoBuf.ProtoContract()]
	public class SMDBattlefieldCampData
	{
		[ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int CampLevel
		{
			get { return this._CampLevel; }
			set
			{
				this._CampLevel= value;
				CampLevelHasVal = true;
			}
		}
		public int _CampLevel;
		public bool CampLevelSpecified
		{
			get
			{
				var value = CampLevel;
				return CampLevelHasVal;
			}
		}
		bool CampLevelHasVal = false;
		[ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int BuildNum
		{
			get { return this._BuildNum; }
			set
			{
				this._BuildNum= value;
				BuildNumHasVal = true;
			}
		}
		public int _BuildNum;
		public bool BuildNumSpecified
		{
			get
			{
				var value = BuildNum;
				return BuildNumHasVal;
			}
		}
		bool BuildNumHasVal = false;
		/// <summary>
		/// Each entry is an SMDBattlefieldCampRoleData, and this list is the only link from a camp
		/// to its roles.
		/// </summary>
		[ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDBattlefieldCampRoleData")]
		public System.Collections.Generic.List<SMDBattlefieldCampRoleData> BattlefieldCampRoleDataList =new System.Collections.Generic.List<SMDBattlefieldCampRoleData>();
	}
}
namespace Shark
{
	/// <summary>
	/// Holds three optional ints for one entry in a camp's role list. Nothing in the class enforces
	/// a key, so duplicate entries in the list are kept as given.
	/// </summary>
	[Message(2105)]
	[ProtoBuf.ProtoContract()]
	public class SMDBattlefieldCampRoleData
	{
		[ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int RoleBaseId
		{
			get { return this._RoleBaseId; }
			set
			{
				this._RoleBaseId= value;
				RoleBaseIdHasVal = true;
			}
		}
		public int _RoleBaseId;
		public bool RoleBaseIdSpecified
		{
			get
			{
				var value = RoleBaseId;
				return RoleBaseIdHasVal;
			}
		}
		bool RoleBaseIdHasVal = false;
		[ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int Status
		{
			get { return this._Status; }
			set
			{
				this._Status= value;
				StatusHasVal = true;
			}
		}
		public int _Status;
		public bool StatusSpecified
		{
			get
			{
				var value = Status;
				return StatusHasVal;
			}
		}
		bool StatusHasVal = false;
		[ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int ObjId
		{
			get { return this._ObjId; }
			set
			{
				this._ObjId= value;
				ObjIdHasVal = true;
			}
		}
		public int _ObjId;
		public bool ObjIdSpecified
		{
			get
			{
				var value = ObjId;
				return ObjIdHasVal;
			}
		}
		bool ObjIdHasVal = false;
	}
}
namespace Shark
{
    /// <summary>
    /// Holds four independent optional counters with no shared state. Each Specified reports only
    /// whether its own setter ran; for example, setting KillBossNum leaves the other three
    /// unspecified.
    /// </summary>
    [Message(2106)]
	[ProtoBuf.ProtoContract()]
	public class SMDBattlefieldData
	{
		[ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int CollectNum
		{
			get { return this._CollectNum; }
			set
			{
				this._CollectNum= value;
				CollectNumHasVal = true;
			}
		}
		public int _CollectNum;
		public bool CollectNumSpecified
		{
			get
			{
				var value = CollectNum;
				return CollectNumHasVal;
			}
		}
		bool CollectNumHasVal = false;
		[ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int SeniorCollectNum
		{
			get { return this._SeniorCollectNum; }
			set
			{
				this._SeniorCollectNum= value;
				SeniorCollectNumHasVal = true;
			}
		}
		public int _SeniorCollectNum;
		public bool SeniorCollectNumSpecified
		{
			get
			{
				var value = SeniorCollectNum;
				return SeniorCollectNumHasVal;
			}
		}
		bool SeniorCollectNumHasVal = false;
		/// <summary>
		/// This member is an int, so any value, including a negative one, is stored unchanged;
		/// there is no range check.
		/// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int SubmitType
		{
			get { return this._SubmitType; }
			set
			{
				this._SubmitType= value;
				SubmitTypeHasVal = true;
			}
		}
		public int _SubmitType;
		public bool SubmitTypeSpecified
		{
			get
			{
				var value = SubmitType;
				return SubmitTypeHasVal;
			}
		}
		bool SubmitTypeHasVal = false;
		[ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int KillBossNum
		{
			get { return this._KillBossNum; }
			set
			{
				this._KillBossNum= value;
				KillBossNumHasVal = true;
			}
		}
		public int _KillBossNum;
		public bool KillBossNumSpecified
		{
			get
			{
				var value = KillBossNum;
				return KillBossNumHasVal;
			}
		}
		bool KillBossNumHasVal = false;
	}
}
namespace Shark
{
    /// <summary>
    /// Wraps a single list of SoulPowerDataUnit entries under tag 3. Tags 1 and 2 are not used by
    /// this class, and readers match the list by its tag number, not by its position.
    /// </summary>
    [Message(2107)]
	[ProtoBuf.ProtoContract()]
	public class SMDSoulPowerData
	{
		[ProtoBuf.ProtoMember(3, TypeName = "Shark.SoulPowerDataUnit")]
		public System.Collections.Generic.List<SoulPowerDataUnit> PowerDataUnit =new System.Collections.Generic.List<SoulPowerDataUnit>();
	}
}
namespace Shark
{
    /// <summary>
    /// Describes one list entry with three required ints. A unit constructed in code but never
    /// assigned reports all three Specified properties as false.
    /// </summary>
    [Message(2108)]
	[ProtoBuf.ProtoContract()]
	public class SoulPowerDataUnit
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return this._Id; }
			set
			{
				this._Id= value;
				IdHasVal = true;
			}
		}
		public int _Id;
		public bool IdSpecified
		{
			get
			{
				var value = Id;
				return IdHasVal;
			}
		}
		bool IdHasVal = false;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get { return this._Level; }
			set
			{
				this._Level= value;
				LevelHasVal = true;
			}
		}
		public int _Level;
		public bool LevelSpecified
		{
			get
			{
				var value = Level;
				return LevelHasVal;
			}
		}
		bool LevelHasVal = false;
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Step
		{
			get { return this._Step; }
			set
			{
				this._Step= value;
				StepHasVal = true;
			}
		}
		public int _Step;
		public bool StepSpecified
		{
			get
			{
				var value = Step;
				return StepHasVal;
			}
		}
		bool StepHasVal = false;
	}
}
namespace Shark
{
    /// <summary>
    /// Aggregates XingYun state: a guide record at tag 3, a bless record at tag 4, a mission list
    /// at tag 1, an extra guide list at tag 2, and four ints plus a bool at tags 5 to 9.
    /// Declaration order does not match tag order. Readers match fields by tag, so reordering
    /// members here changes nothing on the wire, but renumbering a tag does.
    /// </summary>
    [Message(2109)]
	[ProtoBuf.ProtoContract()]
	public class SMDXingYunUserData
	{
		/// <summary>
		/// Although marked required, its Specified also returns false when the property holds null,
		/// so a null guide record is reported as absent.
		/// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public SMDXingYunGuideEventData XingYunGuideEventData
		{
			get { return this._XingYunGuideEventData; }
			set
			{
				this._XingYunGuideEventData= value;
				XingYunGuideEventDataHasVal = true;
			}
		}
		public SMDXingYunGuideEventData _XingYunGuideEventData;
		public bool XingYunGuideEventDataSpecified
		{
			get
			{
				var value = XingYunGuideEventData;
				return value == null ? false : XingYunGuideEventDataHasVal;
			}
		}
		bool XingYunGuideEventDataHasVal = false;
		[ProtoBuf.ProtoMember(4, IsRequired = true)]
		public SMDXingYunBlessEventData XingYunBlessEventData
		{
			get { return this._XingYunBlessEventData; }
			set
			{
				this._XingYunBlessEventData= value;
				XingYunBlessEventDataHasVal = true;
			}
		}
		public SMDXingYunBlessEventData _XingYunBlessEventData;
		public bool XingYunBlessEventDataSpecified
		{
			get
			{
				var value = XingYunBlessEventData;
				return value == null ? false : XingYunBlessEventDataHasVal;
			}
		}
		bool XingYunBlessEventDataHasVal = false;
		[ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDXingYunMissionData")]
		public System.Collections.Generic.List<SMDXingYunMissionData> XingYunMissionList =new System.Collections.Generic.List<SMDXingYunMissionData>();
		/// <summary>
		/// Tags 5 through 8 are plain ints with no range checks, and the class stores whatever it
		/// is given.
		/// </summary>
		[ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int XingYunCurLuckyValue
		{
			get { return this._XingYunCurLuckyValue; }
			set
			{
				this._XingYunCurLuckyValue= value;
				XingYunCurLuckyValueHasVal = true;
			}
		}
		public int _XingYunCurLuckyValue;
		public bool XingYunCurLuckyValueSpecified
		{
			get
			{
				var value = XingYunCurLuckyValue;
				return XingYunCurLuckyValueHasVal;
			}
		}
		bool XingYunCurLuckyValueHasVal = false;
		[ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int XingYunDailyFortune
		{
			get { return this._XingYunDailyFortune; }
			set
			{
				this._XingYunDailyFortune= value;
				XingYunDailyFortuneHasVal = true;
			}
		}
		public int _XingYunDailyFortune;
		public bool XingYunDailyFortuneSpecified
		{
			get
			{
				var value = XingYunDailyFortune;
				return XingYunDailyFortuneHasVal;
			}
		}
		bool XingYunDailyFortuneHasVal = false;
		[ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int XingYunTotalFortune
		{
			get { return this._XingYunTotalFortune; }
			set
			{
				this._XingYunTotalFortune= value;
				XingYunTotalFortuneHasVal = true;
			}
		}
		public int _XingYunTotalFortune;
		public bool XingYunTotalFortuneSpecified
		{
			get
			{
				var value = XingYunTotalFortune;
				return XingYunTotalFortuneHasVal;
			}
		}
		bool XingYunTotalFortuneHasVal = false;
		[ProtoBuf.ProtoMember(8, IsRequired = true)]
		public int XingYunExtraCount
		{
			get { return this._XingYunExtraCount; }
			set
			{
				this._XingYunExtraCount= value;
				XingYunExtraCountHasVal = true;
			}
		}
		public int _XingYunExtraCount;
		public bool XingYunExtraCountSpecified
		{
			get
			{
				var value = XingYunExtraCount;
				return XingYunExtraCountHasVal;
			}
		}
		bool XingYunExtraCountHasVal = false;
		/// <summary>
		/// This bool has its own flag, so IsGuideEventAcceptSpecified can tell an explicit false
		/// apart from a value never assigned.
		/// </summary>
		[ProtoBuf.ProtoMember(9, IsRequired = true)]
		public bool IsGuideEventAccept
		{
			get { return this._IsGuideEventAccept; }
			set
			{
				this._IsGuideEventAccept= value;
				IsGuideEventAcceptHasVal = true;
			}
		}
		public bool _IsGuideEventAccept;
		public bool IsGuideEventAcceptSpecified
		{
			get
			{
				var value = IsGuideEventAccept;
				return IsGuideEventAcceptHasVal;
			}
		}
		bool IsGuideEventAcceptHasVal = false;
		/// <summary>
		/// Uses tag 2, although it is declared last. The class enforces no link between these
		/// entries and the single guide record at tag 3.
		/// </summary>
		[ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDExtractXingYunGuideEventData")]
		public System.Collections.Generic.List<SMDExtractXingYunGuideEventData> ExtraGuideEventData =new System.Collections.Generic.List<SMDExtractXingYunGuideEventData>();
	}
}
namespace Shark
{
    /// <summary>
    /// Describes one entry of XingYunMissionList: an id, a finish state and a progress value, all
    /// required ints. IsFinishState is an int rather than a bool, so values other than 0 and 1 are
    /// carried as they are.
    /// </summary>
    [Message(2110)]
	[ProtoBuf.ProtoContract()]
	public class SMDXingYunMissionData
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int XingYunMissionId
		{
			get { return this._XingYunMissionId; }
			set
			{
				this._XingYunMissionId= value;
				XingYunMissionIdHasVal = true;
			}
		}
		public int _XingYunMissionId;
		public bool XingYunMissionIdSpecified
		{
			get
			{
				var value = XingYunMissionId;
				return XingYunMissionIdHasVal;
			}
		}
		bool XingYunMissionIdHasVal = false;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int IsFinishState
		{
			get { return this._IsFinishState; }
			set
			{
				this._IsFinishState= value;
				IsFinishStateHasVal = true;
			}
		}
		public int _IsFinishState;
		public bool IsFinishStateSpecified
		{
			get
			{
				var value = IsFinishState;
				return IsFinishStateHasVal;
			}
		}
		bool IsFinishStateHasVal = false;
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int CurProgress
		{
			get { return this._CurProgress; }
			set
			{
				this._CurProgress= value;
				CurProgressHasVal = true;
			}
		}
		public int _CurProgress;
		public bool CurProgressSpecified
		{
			get
			{
				var value = CurProgress;
				return CurProgressHasVal;
			}
		}
		bool CurProgressHasVal = false;
	}
}
namespace Shark
{
    /// <summary>
    /// Describes one entry of ExtraGuideEventData, pairing an event id with an int value. Entries
    /// are independent, and the list may hold repeated ids.
    /// </summary>
    [Message(2111)]
	[ProtoBuf.ProtoContract()]
	public class SMDExtractXingYunGuideEventData
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ExtraEventId
		{
			get { return this._ExtraEventId; }
			set
			{
				this._ExtraEventId= value;
				ExtraEventIdHasVal = true;
			}
		}
		public int _ExtraEventId;
		public bool ExtraEventIdSpecified
		{
			get
			{
				var value = ExtraEventId;
				return ExtraEventIdHasVal;
			}
		}
		bool ExtraEventIdHasVal = false;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ExtraFortuneValue
		{
			get { return this._ExtraFortuneValue; }
			set
			{
				this._ExtraFortuneValue= value;
				ExtraFortuneValueHasVal = true;
			}
		}
		public int _ExtraFortuneValue;
		public bool ExtraFortuneValueSpecified
		{
			get
			{
				var value = ExtraFortuneValue;
				return ExtraFortuneValueHasVal;
			}
		}
		bool ExtraFortuneValueHasVal = false;
	}
}
namespace Shark
{
    /// <summary>
    /// Holds the single bless record at tag 4 of SMDXingYunUserData: an int id, a bool state with
    /// its own flag, and a 64-bit value at tag 3.
    /// </summary>
    [Message(2112)]
	[ProtoBuf.ProtoContract()]
	public class SMDXingYunBlessEventData
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int XingYunBlessEventId
		{
			get { return this._XingYunBlessEventId; }
			set
			{
				this._XingYunBlessEventId= value;
				XingYunBlessEventIdHasVal = true;
			}
		}
		public int _XingYunBlessEventId;
		public bool XingYunBlessEventIdSpecified
		{
			get
			{
				var value = XingYunBlessEventId;
				return XingYunBlessEventIdHasVal;
			}
		}
		bool XingYunBlessEventIdHasVal = false;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public bool XingYunBlessEventState
		{
			get { return this._XingYunBlessEventState; }
			set
			{
				this._XingYunBlessEventState= value;
				XingYunBlessEventStateHasVal = true;
			}
		}
		public bool _XingYunBlessEventState;
		public bool XingYunBlessEventStateSpecified
		{
			get
			{
				var value = XingYunBlessEventState;
				return XingYunBlessEventStateHasVal;
			}
		}
		bool XingYunBlessEventStateHasVal = false;
		/// <summary>
		/// This is the record's only long member; it is stored as given with no conversion here.
		/// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public long XingYunBuffAddTicks
		{
			get { return this._XingYunBuffAddTicks; }
			set
			{
				this._XingYunBuffAddTicks= value;
				XingYunBuffAddTicksHasVal = true;
			}
		}
		public long _XingYunBuffAddTicks;
		public bool XingYunBuffAddTicksSpecified
		{
			get
			{
				var value = XingYunBuffAddTicks;
				return XingYunBuffAddTicksHasVal;
			}
		}
		bool XingYunBuffAddTicksHasVal = false;
	}
}
namespace Shark
{
    /// <summary>
    /// Holds the single guide record at tag 3 of SMDXingYunUserData. It has the same
    /// id-plus-bool-state layout as the bless record, without the long.
    /// </summary>
    [Message(2113)]
	[ProtoBuf.ProtoContract()]
	public class SMDXingYunGuideEventData
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int XingYunGuideEventId
		{
			get { return this._XingYunGuideEventId; }
			set
			{
				this._XingYunGuideEventId= value;
				XingYunGuideEventIdHasVal = true;
			}
		}
		public int _XingYunGuideEventId;
		public bool XingYunGuideEventIdSpecified
		{
			get
			{
				var value = XingYunGuideEventId;
				return XingYunGuideEventIdHasVal;
			}
		}
		bool XingYunGuideEventIdHasVal = false;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public bool XingYunGuideEventState
		{
			get { return this._XingYunGuideEventState; }
			set
			{
				this._XingYunGuideEventState= value;
				XingYunGuideEventStateHasVal = true;
			}
		}
		public bool _XingYunGuideEventState;
		public bool XingYunGuideEventStateSpecified
		{
			get
			{
				var value = XingYunGuideEventState;
				return XingYunGuideEventStateHasVal;
			}
		}
		bool XingYunGuideEventStateHasVal = false;
	}
}
namespace Shark
{
    /// <summary>
    /// Holds four optional ints with no nesting. The class keeps them independent and does not
    /// relate UnlockLevel to PerceptionLevel.
    /// </summary>
    [Message(2114)]
	[ProtoBuf.ProtoContract()]
	public class SMDXianYuZhiYiData
	{
		[ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int TabId
		{
			get { return this._TabId; }
			set
			{
				this._TabId= value;
				TabIdHasVal = true;
			}
		}
		public int _TabId;
		public bool TabIdSpecified
		{
			get
			{
				var value = TabId;
				return TabIdHasVal;
			}
		}
		bool TabIdHasVal = false;
		[ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int UnlockLevel
		{
			get { return this._UnlockLevel; }
			set
			{
				this._UnlockLevel= value;
				UnlockLevelHasVal = true;
			}
		}
		public int _UnlockLevel;
		public bool UnlockLevelSpecified
		{
			get
			{
				var value = UnlockLevel;
				return UnlockLevelHasVal;
			}
		}
		bool UnlockLevelHasVal = false;
		[ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int PerceptionLevel
		{
			get { return this._PerceptionLevel; }
			set
			{
				this._PerceptionLevel= value;
				PerceptionLevelHasVal = true;
			}
		}
		public int _PerceptionLevel;
		public bool PerceptionLevelSpecified
		{
			get
			{
				var value = PerceptionLevel;
				return PerceptionLevelHasVal;
			}
		}
		bool PerceptionLevelHasVal = false;
		[ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int AttrAddition
		{
			get { return this._AttrAddition; }
			set
			{
				this._AttrAddition= value;
				AttrAdditionHasVal = true;
			}
		}
		public int _AttrAddition;
		public bool AttrAdditionSpecified
		{
			get
			{
				var value = AttrAddition;
				return AttrAdditionHasVal;
			}
		}
		bool AttrAdditionHasVal = false;
	}
}
namespace Shark
{
    /// <summary>
    /// Holds only a list of SMDChangeJobSixItemData entries under tag 1. An instance whose list is
    /// empty still constructs and serialises, with no elements written.
    /// </summary>
    [Message(2115)]
	[ProtoBuf.ProtoContract()]
	public class SMDChangeJobSixUserData
	{
		[ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDChangeJobSixItemData")]
		public System.Collections.Generic.List<SMDChangeJobSixItemData> ChangeJobItemList =new System.Collections.Generic.List<SMDChangeJobSixItemData>();
	}
}
namespace Shark
{
    /// <summary>
    /// Pairs an item id with an unlock bool. IsUnlock = false set through the property still counts
    /// as present.
    /// </summary>
    [Message(2116)]
	[ProtoBuf.ProtoContract()]
	public class SMDChangeJobSixItemData
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ItemId
		{
			get { return this._ItemId; }
			set
			{
				this._ItemId= value;
				ItemIdHasVal = true;
			}
		}
		public int _ItemId;
		public bool ItemIdSpecified
		{
			get
			{
				var value = ItemId;
				return ItemIdHasVal;
			}
		}
		bool ItemIdHasVal = false;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public bool IsUnlock
		{
			get { return this._IsUnlock; }
			set
			{
				this._IsUnlock= value;
				IsUnlockHasVal = true;
			}
		}
		public bool _IsUnlock;
		public bool IsUnlockSpecified
		{
			get
			{
				var value = IsUnlock;
				return IsUnlockHasVal;
			}
		}
		bool IsUnlockHasVal = false;
	}
}
namespace Shark
{
    /// <summary>
    /// Holds four required ints and a BaoLunDrawNotice list at tag 4, declared between the third
    /// and fifth int. As in the other classes, tag numbers identify fields on the wire, not
    /// declaration order.
    /// </summary>
    [Message(2117)]
	[ProtoBuf.ProtoContract()]
	public class SMDZhuTianBaoLunData
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int DrawUseNum
		{
			get { return this._DrawUseNum; }
			set
			{
				this._DrawUseNum= value;
				DrawUseNumHasVal = true;
			}
		}
		public int _DrawUseNum;
		public bool DrawUseNumSpecified
		{
			get
			{
				var value = DrawUseNum;
				return DrawUseNumHasVal;
			}
		}
		bool DrawUseNumHasVal = false;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int MoneyNum
		{
			get { return this._MoneyNum; }
			set
			{
				this._MoneyNum= value;
				MoneyNumHasVal = true;
			}
		}
		public int _MoneyNum;
		public bool MoneyNumSpecified
		{
			get
			{
				var value = MoneyNum;
				return MoneyNumHasVal;
			}
		}
		bool MoneyNumHasVal = false;
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int nLuckyNum
		{
			get { return this._nLuckyNum; }
			set
			{
				this._nLuckyNum= value;
				nLuckyNumHasVal = true;
			}
		}
		public int _nLuckyNum;
		public bool nLuckyNumSpecified
		{
			get
			{
				var value = nLuckyNum;
				return nLuckyNumHasVal;
			}
		}
		bool nLuckyNumHasVal = false;
		[ProtoBuf.ProtoMember(4, TypeName = "Shark.BaoLunDrawNotice")]
		public System.Collections.Generic.List<BaoLunDrawNotice> PersonNoticeList =new System.Collections.Generic.List<BaoLunDrawNotice>();
		/// <summary>
		/// This value is stored independently of DrawUseNum; nothing here keeps one at or above the
		/// other.
		/// </summary>
		[ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int TotalDrawNum
		{
			get { return this._TotalDrawNum; }
			set
			{
				this._TotalDrawNum= value;
				TotalDrawNumHasVal = true;
			}
		}
		public int _TotalDrawNum;
		public bool TotalDrawNumSpecified
		{
			get
			{
				var value = TotalDrawNum;
				return TotalDrawNumHasVal;
			}
		}
		bool TotalDrawNumHasVal = false;
	}
}
