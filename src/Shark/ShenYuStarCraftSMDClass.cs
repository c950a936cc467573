/*
 * Defines protobuf-net message contracts, each class tagged with a MessageAttribute id
 * (consecutive from 2138 to 2151) and with numbered ProtoMember tags that fix its wire layout.
 * Every scalar member follows one pattern: a public backing field, a property whose setter also
 * raises a private HasVal flag, and a read-only XSpecified property that reports that flag, which
 * protobuf-net consults to decide whether the member is written. Repeated members are lists
 * created by field initializers, so they start empty rather than null. The types nest: rank data
 * holds per-type user and server rank lists, and star-craft user data holds a reward object with
 * star statuses plus a list of missions.
 */
namespace Shark
{
	using System.Collections.Generic;
	using ProtoBuf;

	/// <summary>
	/// Flat per-user record of fifteen tagged members, fourteen ints plus the FengHaoReward int
	/// list at tag 12; tags 1 to 11 and 13 are marked required, while tags 14 and 15 are optional.
	/// </summary>
	[global::MessageAttribute((ushort)2138)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDShenYuUserData
	{
		/// <summary>
		/// The backing field is public, so code can write it directly, but that skips the setter
		/// and leaves PointSpecified false. Example: after d._Point = 5, PointSpecified stays
		/// false; after d.Point = 0 it turns true even though 0 equals the int default.
		/// </summary>
		public int _Point;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Point
		{
			get { return _Point; }
			// The flag is raised on every assignment, whatever the value. No member of this class
			// clears it, so once set it stays true for the life of the instance.
			set { _Point = value; PointHasVal = true; }
		}
		/// <summary>
		/// The getter is read but its value plays no part in the result; only the flag decides, so
		/// an unassigned member reports false while an assigned zero reports true.
		/// </summary>
		public bool PointSpecified { get { var tmp = Point; return PointHasVal; } }
		public int _Time;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Time
		{
			get { return _Time; }
			set { _Time = value; TimeHasVal = true; }
		}
		public bool TimeSpecified { get { var tmp = Time; return TimeHasVal; } }
		public int _FlagPoint;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int FlagPoint
		{
			get { return _FlagPoint; }
			set { _FlagPoint = value; FlagPointHasVal = true; }
		}
		public bool FlagPointSpecified { get { var tmp = FlagPoint; return FlagPointHasVal; } }
		public int _KillPoint;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int KillPoint
		{
			get { return _KillPoint; }
			set { _KillPoint = value; KillPointHasVal = true; }
		}
		public bool KillPointSpecified { get { var tmp = KillPoint; return KillPointHasVal; } }
		public int _DieCount;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int DieCount
		{
			get { return _DieCount; }
			set { _DieCount = value; DieCountHasVal = true; }
		}
		public bool DieCountSpecified { get { var tmp = DieCount; return DieCountHasVal; } }
		public int _FirstGetPointTime;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int FirstGetPointTime
		{
			get { return _FirstGetPointTime; }
			set { _FirstGetPointTime = value; FirstGetPointTimeHasVal = true; }
		}
		/// <summary>
		/// Same pattern as Point: assigning through the property is the only way the Specified flag
		/// turns true, and reading it never changes the flag.
		/// </summary>
		public bool FirstGetPointTimeSpecified { get { var tmp = FirstGetPointTime; return FirstGetPointTimeHasVal; } }
		public int _DayGetPoint;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int DayGetPoint
		{
			get { return _DayGetPoint; }
			set { _DayGetPoint = value; DayGetPointHasVal = true; }
		}
		public bool DayGetPointSpecified { get { var tmp = DayGetPoint; return DayGetPointHasVal; } }
		public int _CaptureFlagCount;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true)]
		public int CaptureFlagCount
		{
			get { return _CaptureFlagCount; }
			set { _CaptureFlagCount = value; CaptureFlagCountHasVal = true; }
		}
		public bool CaptureFlagCountSpecified { get { var tmp = CaptureFlagCount; return CaptureFlagCountHasVal; } }
		public int _KillCount;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true)]
		public int KillCount
		{
			get { return _KillCount; }
			set { _KillCount = value; KillCountHasVal = true; }
		}
		public bool KillCountSpecified { get { var tmp = KillCount; return KillCountHasVal; } }
		public int _LastWeekPoint;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true)]
		public int LastWeekPoint
		{
			get { return _LastWeekPoint; }
			set { _LastWeekPoint = value; LastWeekPointHasVal = true; }
		}
		public bool LastWeekPointSpecified { get { var tmp = LastWeekPoint; return LastWeekPointHasVal; } }
		public int _LastWeekRefreshTime;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true)]
		public int LastWeekRefreshTime
		{
			get { return _LastWeekRefreshTime; }
			set { _LastWeekRefreshTime = value; LastWeekRefreshTimeHasVal = true; }
		}
		public bool LastWeekRefreshTimeSpecified { get { var tmp = LastWeekRefreshTime; return LastWeekRefreshTimeHasVal; } }
		/// <summary>
		/// Created by its initializer, so the list is never null on a fresh instance, and an empty
		/// list writes no entries. protobuf-net appends decoded items to an existing list by
		/// default, so deserializing into a reused instance adds to whatever entries it already
		/// holds.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, TypeName = "Shark.int")]
		public global::System.Collections.Generic.List<int> FengHaoReward = new global::System.Collections.Generic.List<int>();
		public int _ShenYuMoney;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true)]
		public int ShenYuMoney
		{
			get { return _ShenYuMoney; }
			set { _ShenYuMoney = value; ShenYuMoneyHasVal = true; }
		}
		public bool ShenYuMoneySpecified { get { var tmp = ShenYuMoney; return ShenYuMoneyHasVal; } }
		public int _LastResult;
		/// <summary>
		/// Tags 14 and 15 are the only optional members of this message; their Specified flags work
		/// the same way as those of the required ones.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = false)]
		public int LastResult
		{
			get { return _LastResult; }
			set { _LastResult = value; LastResultHasVal = true; }
		}
		public bool LastResultSpecified { get { var tmp = LastResult; return LastResultHasVal; } }
		public int _LastCampID;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false)]
		public int LastCampID
		{
			get { return _LastCampID; }
			set { _LastCampID = value; LastCampIDHasVal = true; }
		}
		public bool LastCampIDSpecified { get { var tmp = LastCampID; return LastCampIDHasVal; } }
		/// <summary>
		/// All flags start false, so a freshly built instance reports every scalar as unspecified.
		/// Field initializers run before any constructor or setter, so placing these declarations
		/// after the properties changes nothing.
		/// </summary>
		private bool	PointHasVal = false;
		private bool	TimeHasVal = false;
		private bool	FlagPointHasVal = false;
		private bool	KillPointHasVal = false;
		private bool	DieCountHasVal = false;
		private bool	FirstGetPointTimeHasVal = false;
		private bool	DayGetPointHasVal = false;
		private bool	CaptureFlagCountHasVal = false;
		private bool	KillCountHasVal = false;
		private bool	LastWeekPointHasVal = false;
		private bool	LastWeekRefreshTimeHasVal = false;
		private bool	ShenYuMoneyHasVal = false;
		private bool	LastResultHasVal = false;
		private bool	LastCampIDHasVal = false;
	}

	/// <summary>
	/// Container holding two independent lists, one of user rankings and one of server rankings.
	/// Each entry carries its own RankType, so several rankings of each kind can travel in one
	/// message; both lists start empty.
	/// </summary>
	[global::MessageAttribute((ushort)2139)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDShenYuRankData
	{
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDShenYuUserRankData")]
		public global::System.Collections.Generic.List<SMDShenYuUserRankData> UserRankData = new global::System.Collections.Generic.List<SMDShenYuUserRankData>();
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDShenYuServerRankData")]
		public global::System.Collections.Generic.List<SMDShenYuServerRankData> ServerRankData = new global::System.Collections.Generic.List<SMDShenYuServerRankData>();
	}

	/// <summary>
	/// Wraps a list of SMDFullUserData entries at tag 1; the list starts empty and is the message's
	/// only member.
	/// </summary>
	[global::MessageAttribute((ushort)2140)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDShenYuRankFullUserData
	{
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDFullUserData")]
		public global::System.Collections.Generic.List<SMDFullUserData> RankUserData = new global::System.Collections.Generic.List<SMDFullUserData>();
	}

	/// <summary>
	/// One user ranking: a RankType paired with its ordered RankUnit list. The RankType flag is
	/// raised only through the property, so a ranking built without assigning it reports
	/// RankTypeSpecified false.
	/// </summary>
	[global::MessageAttribute((ushort)2141)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDShenYuUserRankData
	{
		public int _RankType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int RankType
		{
			get { return _RankType; }
			set { _RankType = value; RankTypeHasVal = true; }
		}
		public bool RankTypeSpecified { get { var tmp = RankType; return RankTypeHasVal; } }
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDShenYuUserRankUnit")]
		public global::System.Collections.Generic.List<SMDShenYuUserRankUnit> RankUnit = new global::System.Collections.Generic.List<SMDShenYuUserRankUnit>();
		private bool	RankTypeHasVal = false;
	}

	/// <summary>
	/// One entry of a user ranking. UserGuid and RankValue are 64-bit, unlike the int scalars
	/// elsewhere in this file, so values above int.MaxValue fit here.
	/// </summary>
	[global::MessageAttribute((ushort)2142)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDShenYuUserRankUnit
	{
		public long _UserGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long UserGuid
		{
			get { return _UserGuid; }
			set { _UserGuid = value; UserGuidHasVal = true; }
		}
		public bool UserGuidSpecified { get { var tmp = UserGuid; return UserGuidHasVal; } }
		public long _RankValue;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long RankValue
		{
			get { return _RankValue; }
			set { _RankValue = value; RankValueHasVal = true; }
		}
		public bool RankValueSpecified { get { var tmp = RankValue; return RankValueHasVal; } }
		public string _UserName;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public string UserName
		{
			get { return _UserName; }
			set { _UserName = value; UserNameHasVal = true; }
		}
		/// <summary>
		/// String members also require a non-null value: assigning null raises the flag but still
		/// reports false, while any non-null string, even an empty one, reports true.
		/// </summary>
		public bool UserNameSpecified { get { var tmp = UserName; return UserName != default(string) && UserNameHasVal; } }
		public string _ServerName;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public string ServerName
		{
			get { return _ServerName; }
			set { _ServerName = value; ServerNameHasVal = true; }
		}
		/// <summary>
		/// Same null rule as UserName: ServerNameSpecified turns true only after a non-null
		/// assignment through the property.
		/// </summary>
		public bool ServerNameSpecified { get { var tmp = ServerName; return ServerName != default(string) && ServerNameHasVal; } }
		public int _MenPai;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int MenPai
		{
			get { return _MenPai; }
			set { _MenPai = value; MenPaiHasVal = true; }
		}
		public bool MenPaiSpecified { get { var tmp = MenPai; return MenPaiHasVal; } }
		public int _VipLevel;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int VipLevel
		{
			get { return _VipLevel; }
			set { _VipLevel = value; VipLevelHasVal = true; }
		}
		public bool VipLevelSpecified { get { var tmp = VipLevel; return VipLevelHasVal; } }
		private bool	UserGuidHasVal = false;
		private bool	RankValueHasVal = false;
		private bool	UserNameHasVal = false;
		private bool	ServerNameHasVal = false;
		private bool	MenPaiHasVal = false;
		private bool	VipLevelHasVal = false;
	}

	/// <summary>
	/// Server-side counterpart of SMDShenYuUserRankData: a RankType with its own list of server
	/// units, kept separate from the user list in SMDShenYuRankData.
	/// </summary>
	[global::MessageAttribute((ushort)2143)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDShenYuServerRankData
	{
		public int _RankType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int RankType
		{
			get { return _RankType; }
			set { _RankType = value; RankTypeHasVal = true; }
		}
		public bool RankTypeSpecified { get { var tmp = RankType; return RankTypeHasVal; } }
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDShenYuServerRankUnit")]
		public global::System.Collections.Generic.List<SMDShenYuServerRankUnit> RankUnit = new global::System.Collections.Generic.List<SMDShenYuServerRankUnit>();
		private bool	RankTypeHasVal = false;
	}

	/// <summary>
	/// One entry of a server ranking, holding the server's name, a Camp int and an int TotalPoint.
	/// The three members use tags 1 to 3 and all are marked required.
	/// </summary>
	[global::MessageAttribute((ushort)2144)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDShenYuServerRankUnit
	{
		public string _ServerName;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public string ServerName
		{
			get { return _ServerName; }
			set { _ServerName = value; ServerNameHasVal = true; }
		}
		/// <summary>
		/// A null ServerName reports unspecified even after assignment, following the string rule
		/// described for SMDShenYuUserRankUnit.
		/// </summary>
		public bool ServerNameSpecified { get { var tmp = ServerName; return ServerName != default(string) && ServerNameHasVal; } }
		public int _Camp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Camp
		{
			get { return _Camp; }
			set { _Camp = value; CampHasVal = true; }
		}
		public bool CampSpecified { get { var tmp = Camp; return CampHasVal; } }
		public int _TotalPoint;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int TotalPoint
		{
			get { return _TotalPoint; }
			set { _TotalPoint = value; TotalPointHasVal = true; }
		}
		public bool TotalPointSpecified { get { var tmp = TotalPoint; return TotalPointHasVal; } }
		private bool	ServerNameHasVal = false;
		private bool	CampHasVal = false;
		private bool	TotalPointHasVal = false;
	}

	/// <summary>
	/// Contract with no members, so an instance encodes to zero bytes and only its message id sets
	/// it apart from other messages.
	/// </summary>
	[global::MessageAttribute((ushort)2145)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDShenYuWeeklyRank
	{
	}

	/// <summary>
	/// Two int status lists plus five date values kept as strings. No parsing or validation happens
	/// here, so whatever text is assigned is stored and sent as given.
	/// </summary>
	[global::MessageAttribute((ushort)2146)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDChengZhangLibaoData
	{
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
		public global::System.Collections.Generic.List<int> rewardStatusChengZhang = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
		public global::System.Collections.Generic.List<int> rewardStatusZhanDou = new global::System.Collections.Generic.List<int>();
		public string _rewardAddTakeDate;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public string rewardAddTakeDate
		{
			get { return _rewardAddTakeDate; }
			set { _rewardAddTakeDate = value; rewardAddTakeDateHasVal = true; }
		}
		/// <summary>
		/// Reports true only for a non-null value assigned through the property; the other four
		/// date strings below follow the same rule.
		/// </summary>
		public bool rewardAddTakeDateSpecified { get { var tmp = rewardAddTakeDate; return rewardAddTakeDate != default(string) && rewardAddTakeDateHasVal; } }
		public string _rewardChengZhangBuyDate;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public string rewardChengZhangBuyDate
		{
			get { return _rewardChengZhangBuyDate; }
			set { _rewardChengZhangBuyDate = value; rewardChengZhangBuyDateHasVal = true; }
		}
		public bool rewardChengZhangBuyDateSpecified { get { var tmp = rewardChengZhangBuyDate; return rewardChengZhangBuyDate != default(string) && rewardChengZhangBuyDateHasVal; } }
		public string _rewardZhandouBuyDate;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public string rewardZhandouBuyDate
		{
			get { return _rewardZhandouBuyDate; }
			set { _rewardZhandouBuyDate = value; rewardZhandouBuyDateHasVal = true; }
		}
		public bool rewardZhandouBuyDateSpecified { get { var tmp = rewardZhandouBuyDate; return rewardZhandouBuyDate != default(string) && rewardZhandouBuyDateHasVal; } }
		public string _rewardChengZhangTakeDate;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public string rewardChengZhangTakeDate
		{
			get { return _rewardChengZhangTakeDate; }
			set { _rewardChengZhangTakeDate = value; rewardChengZhangTakeDateHasVal = true; }
		}
		public bool rewardChengZhangTakeDateSpecified { get { var tmp = rewardChengZhangTakeDate; return rewardChengZhangTakeDate != default(string) && rewardChengZhangTakeDateHasVal; } }
		public string _rewardZhandouTakeDate;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public string rewardZhandouTakeDate
		{
			get { return _rewardZhandouTakeDate; }
			set { _rewardZhandouTakeDate = value; rewardZhandouTakeDateHasVal = true; }
		}
		public bool rewardZhandouTakeDateSpecified { get { var tmp = rewardZhandouTakeDate; return rewardZhandouTakeDate != default(string) && rewardZhandouTakeDateHasVal; } }
		private bool	rewardAddTakeDateHasVal = false;
		private bool	rewardChengZhangBuyDateHasVal = false;
		private bool	rewardZhandouBuyDateHasVal = false;
		private bool	rewardChengZhangTakeDateHasVal = false;
		private bool	rewardZhandouTakeDateHasVal = false;
	}

	/// <summary>
	/// Parallel layout for two tracks: an int status list per track at tags 1 and 2, three date
	/// strings per track (buy, take, add-take) at tags 3 to 8, and an int index per track at tags 9
	/// and 10.
	/// </summary>
	[global::MessageAttribute((ushort)2147)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDWuShuangZhanLingData
	{
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
		public global::System.Collections.Generic.List<int> rewardStatusWuShuang = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
		public global::System.Collections.Generic.List<int> rewardStatusShenWang = new global::System.Collections.Generic.List<int>();
		public string _rewardWuShuangBuyDate;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public string rewardWuShuangBuyDate
		{
			get { return _rewardWuShuangBuyDate; }
			set { _rewardWuShuangBuyDate = value; rewardWuShuangBuyDateHasVal = true; }
		}
		public bool rewardWuShuangBuyDateSpecified { get { var tmp = rewardWuShuangBuyDate; return rewardWuShuangBuyDate != default(string) && rewardWuShuangBuyDateHasVal; } }
		public string _rewardShenWangBuyDate;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public string rewardShenWangBuyDate
		{
			get { return _rewardShenWangBuyDate; }
			set { _rewardShenWangBuyDate = value; rewardShenWangBuyDateHasVal = true; }
		}
		public bool rewardShenWangBuyDateSpecified { get { var tmp = rewardShenWangBuyDate; return rewardShenWangBuyDate != default(string) && rewardShenWangBuyDateHasVal; } }
		public string _rewardWuShuangTakeDate;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public string rewardWuShuangTakeDate
		{
			get { return _rewardWuShuangTakeDate; }
			set { _rewardWuShuangTakeDate = value; rewardWuShuangTakeDateHasVal = true; }
		}
		public bool rewardWuShuangTakeDateSpecified { get { var tmp = rewardWuShuangTakeDate; return rewardWuShuangTakeDate != default(string) && rewardWuShuangTakeDateHasVal; } }
		public string _rewardShenWangTakeDate;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public string rewardShenWangTakeDate
		{
			get { return _rewardShenWangTakeDate; }
			set { _rewardShenWangTakeDate = value; rewardShenWangTakeDateHasVal = true; }
		}
		public bool rewardShenWangTakeDateSpecified { get { var tmp = rewardShenWangTakeDate; return rewardShenWangTakeDate != default(string) && rewardShenWangTakeDateHasVal; } }
		public string _rewardWuShuangAddTakeDate;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public string rewardWuShuangAddTakeDate
		{
			get { return _rewardWuShuangAddTakeDate; }
			set { _rewardWuShuangAddTakeDate = value; rewardWuShuangAddTakeDateHasVal = true; }
		}
		public bool rewardWuShuangAddTakeDateSpecified { get { var tmp = rewardWuShuangAddTakeDate; return rewardWuShuangAddTakeDate != default(string) && rewardWuShuangAddTakeDateHasVal; } }
		public string _rewardShenWangAddTakeDate;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true)]
		public string rewardShenWangAddTakeDate
		{
			get { return _rewardShenWangAddTakeDate; }
			set { _rewardShenWangAddTakeDate = value; rewardShenWangAddTakeDateHasVal = true; }
		}
		public bool rewardShenWangAddTakeDateSpecified { get { var tmp = rewardShenWangAddTakeDate; return rewardShenWangAddTakeDate != default(string) && rewardShenWangAddTakeDateHasVal; } }
		/// <summary>
		/// Plain ints with no range check; any value, negative ones included, is stored and marked
		/// specified.
		/// </summary>
		public int _indexDataWuShuang;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true)]
		public int indexDataWuShuang
		{
			get { return _indexDataWuShuang; }
			set { _indexDataWuShuang = value; indexDataWuShuangHasVal = true; }
		}
		public bool indexDataWuShuangSpecified { get { var tmp = indexDataWuShuang; return indexDataWuShuangHasVal; } }
		public int _indexDataShenWang;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true)]
		public int indexDataShenWang
		{
			get { return _indexDataShenWang; }
			set { _indexDataShenWang = value; indexDataShenWangHasVal = true; }
		}
		public bool indexDataShenWangSpecified { get { var tmp = indexDataShenWang; return indexDataShenWangHasVal; } }
		private bool	rewardWuShuangBuyDateHasVal = false;
		private bool	rewardShenWangBuyDateHasVal = false;
		private bool	rewardWuShuangTakeDateHasVal = false;
		private bool	rewardShenWangTakeDateHasVal = false;
		private bool	rewardWuShuangAddTakeDateHasVal = false;
		private bool	rewardShenWangAddTakeDateHasVal = false;
		private bool	indexDataWuShuangHasVal = false;
		private bool	indexDataShenWangHasVal = false;
	}


	/// <summary>
	/// Root of the star-craft data: scalar counters, a nested reward object at tag 6 and a mission
	/// list at tag 7.
	/// </summary>
	[global::MessageAttribute((ushort)2148)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDStarCraftUserData
	{
		/// <summary>
		/// A 64-bit value, unlike the int timing members in SMDShenYuUserData.
		/// </summary>
		public long _SeasonStartDate;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long SeasonStartDate
		{
			get { return _SeasonStartDate; }
			set { _SeasonStartDate = value; SeasonStartDateHasVal = true; }
		}
		public bool SeasonStartDateSpecified { get { var tmp = SeasonStartDate; return SeasonStartDateHasVal; } }
		public int _MenPiao;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int MenPiao
		{
			get { return _MenPiao; }
			set { _MenPiao = value; MenPiaoHasVal = true; }
		}
		public bool MenPiaoSpecified { get { var tmp = MenPiao; return MenPiaoHasVal; } }
		public int _MenPiaoRate;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int MenPiaoRate
		{
			get { return _MenPiaoRate; }
			set { _MenPiaoRate = value; MenPiaoRateHasVal = true; }
		}
		public bool MenPiaoRateSpecified { get { var tmp = MenPiaoRate; return MenPiaoRateHasVal; } }
		public int _UserScore;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int UserScore
		{
			get { return _UserScore; }
			set { _UserScore = value; UserScoreHasVal = true; }
		}
		public bool UserScoreSpecified { get { var tmp = UserScore; return UserScoreHasVal; } }
		public int _LeftScore;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int LeftScore
		{
			get { return _LeftScore; }
			set { _LeftScore = value; LeftScoreHasVal = true; }
		}
		public bool LeftScoreSpecified { get { var tmp = LeftScore; return LeftScoreHasVal; } }
		/// <summary>
		/// Unlike the lists, this reference is not created at construction and starts null, so a
		/// new SMDStarCraftUserReward must be assigned before StarStatus or TicketBonusReward can
		/// be reached through it.
		/// </summary>
		public SMDStarCraftUserReward _RewardInfo;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public SMDStarCraftUserReward RewardInfo
		{
			get { return _RewardInfo; }
			set { _RewardInfo = value; RewardInfoHasVal = true; }
		}
		/// <summary>
		/// Requires both a non-null object and the flag: assigning null raises the flag yet still
		/// reports false, and writing _RewardInfo directly leaves it false even when the object is
		/// non-null.
		/// </summary>
		public bool RewardInfoSpecified { get { return RewardInfo != null && RewardInfoHasVal; } }
		/// <summary>
		/// Starts empty; each entry tracks one mission and carries its own list of reward stage
		/// ids.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, TypeName = "Shark.SMDStarCraftMissionData")]
		public global::System.Collections.Generic.List<SMDStarCraftMissionData> MissionList = new global::System.Collections.Generic.List<SMDStarCraftMissionData>();
		private bool	SeasonStartDateHasVal = false;
		private bool	MenPiaoHasVal = false;
		private bool	MenPiaoRateHasVal = false;
		private bool	UserScoreHasVal = false;
		private bool	LeftScoreHasVal = false;
		private bool	RewardInfoHasVal = false;
	}
	
	/// <summary>
	/// One mission's state: an id, the list of reward stage ids and an int progress value. The list
	/// starts empty, and the two scalars become specified only when set through their properties.
	/// </summary>
	[global::MessageAttribute((ushort)2149)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDStarCraftMissionData
	{
		public int _StarCraftMissionId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int StarCraftMissionId
		{
			get { return _StarCraftMissionId; }
			set { _StarCraftMissionId = value; StarCraftMissionIdHasVal = true; }
		}
		public bool StarCraftMissionIdSpecified { get { var tmp = StarCraftMissionId; return StarCraftMissionIdHasVal; } }
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
		public global::System.Collections.Generic.List<int> RewardStageIDs = new global::System.Collections.Generic.List<int>();
		public int _CurProgress;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int CurProgress
		{
			get { return _CurProgress; }
			set { _CurProgress = value; CurProgressHasVal = true; }
		}
		public bool CurProgressSpecified { get { var tmp = CurProgress; return CurProgressHasVal; } }
		private bool	StarCraftMissionIdHasVal = false;
		private bool	CurProgressHasVal = false;
	}
	
	/// <summary>
	/// Nested under SMDStarCraftUserData.RewardInfo. It holds the per-star status list and an int
	/// list at tags 1 and 2, plus the optional DayGetMenPiao at tag 3.
	/// </summary>
	[global::MessageAttribute((ushort)2150)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDStarCraftUserReward
	{
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDStarCraftStarStatus")]
		public global::System.Collections.Generic.List<SMDStarCraftStarStatus> StarStatus = new global::System.Collections.Generic.List<SMDStarCraftStarStatus>();
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
		public global::System.Collections.Generic.List<int> TicketBonusReward = new global::System.Collections.Generic.List<int>();
		public int _DayGetMenPiao;
		/// <summary>
		/// Optional member; it stays unspecified, and reads as 0, until a value is assigned through
		/// the property.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int DayGetMenPiao
		{
			get { return _DayGetMenPiao; }
			set { _DayGetMenPiao = value; DayGetMenPiaoHasVal = true; }
		}
		public bool DayGetMenPiaoSpecified { get { var tmp = DayGetMenPiao; return DayGetMenPiaoHasVal; } }
		private bool	DayGetMenPiaoHasVal = false;
	}
	
	/// <summary>
	/// Status of one star: the id and reward status at tags 1 and 2 are required, while UserRank
	/// and MaxPingFen at tags 3 and 4 are optional.
	/// </summary>
	[global::MessageAttribute((ushort)2151)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDStarCraftStarStatus
	{
		public int _StarID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int StarID
		{
			get { return _StarID; }
			set { _StarID = value; StarIDHasVal = true; }
		}
		public bool StarIDSpecified { get { var tmp = StarID; return StarIDHasVal; } }
		public int _StarIDRewardStatus;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int StarIDRewardStatus
		{
			get { return _StarIDRewardStatus; }
			set { _StarIDRewardStatus = value; StarIDRewardStatusHasVal = true; }
		}
		public bool StarIDRewardStatusSpecified { get { var tmp = StarIDRewardStatus; return StarIDRewardStatusHasVal; } }
		public int _UserRank;
		/// <summary>
		/// Optional like MaxPingFen below; a status built without assigning it reports
		/// UserRankSpecified false and reads as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int UserRank
		{
			get { return _UserRank; }
			set { _UserRank = value; UserRankHasVal = true; }
		}
		public bool UserRankSpecified { get { var tmp = UserRank; return UserRankHasVal; } }
		public int _MaxPingFen;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int MaxPingFen
		{
			get { return _MaxPingFen; }
			set { _MaxPingFen = value; MaxPingFenHasVal = true; }
		}
		public bool MaxPingFenSpecified { get { var tmp = MaxPingFen; return MaxPingFenHasVal; } }
		/// <summary>
		/// Four flags, one per scalar, all false on a fresh instance; none is cleared once raised.
		/// </summary>
		private bool	StarIDHasVal = false;
		private bool	StarIDRewardStatusHasVal = false;
		private bool	UserRankHasVal = false;
		private bool	MaxPingFenHasVal = false;
	}
}
