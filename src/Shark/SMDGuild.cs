/*
 * Defines three protobuf-net contracts for one guild: a per-member record, a group record that
 * holds member and proposer lists, and a top-level guild record that holds members, proposers,
 * groups and many guild-wide values. Every scalar or single-object member follows one pattern. A
 * public property's setter writes a public backing field and raises a private HasVal flag, and a
 * get-only XSpecified property reports that flag. SMDGuildData nests SMDGuildGroup, and both nest
 * SMDGuildMember, so one member shape is serialized at two depths. None of the code computes or
 * checks values; the classes only carry data between serialization and their callers.
 */
namespace Shark
{
	/// <summary>
	/// The ushort given to MessageAttribute differs among the three classes shown: 1864 here, with
	/// 1865 and 1866 below.
	/// </summary>
	[global::MessageAttribute((ushort)1864)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDGuildMember 
	{
		/// <summary>
		/// protobuf-net matches members by tag number, not by name or declaration order, so
		/// changing a tag stops old payloads from mapping onto this member. IsRequired = true asks
		/// protobuf-net to write the value even when it equals the type default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long CharGuid
		{
			get { return _CharGuid; }
			// Assigning through this setter is the only way the flag becomes true, and any value
			// counts, including 0. Writing _CharGuid directly leaves CharGuidHasVal false, so
			// CharGuidSpecified still reports false.
			set { _CharGuid = value; CharGuidHasVal = true;}
		}
		/// <summary>
		/// Reading tmp calls the getter but discards the result, so the answer depends only on the
		/// flag. Example: a new instance gives false, and after CharGuid = 0 it gives true even
		/// though the stored value did not change.
		/// </summary>
		public bool CharGuidSpecified { get { var tmp = CharGuid; return CharGuidHasVal;}}
		/// <summary>
		/// Starts false on construction and nothing here clears it, so once a member is assigned it
		/// stays Specified for the life of the object.
		/// </summary>
		private bool CharGuidHasVal = false;
		/// <summary>
		/// Public, so callers can reach it, but a write here skips the HasVal bookkeeping that the
		/// property setter does.
		/// </summary>
		public long _CharGuid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string CharName
		{
			get { return _CharName; }
			set { _CharName = value; CharNameHasVal = true;}
		}
		/// <summary>
		/// Reference-typed members add a null test. CharName = null raises CharNameHasVal yet
		/// CharNameSpecified returns false, while CharName = "" returns true.
		/// </summary>
		public bool CharNameSpecified { get { return CharName != null && CharNameHasVal;}}
		private bool CharNameHasVal = false;
		public string _CharName;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int CharLevel
		{
			get { return _CharLevel; }
			set { _CharLevel = value; CharLevelHasVal = true;}
		}
		public bool CharLevelSpecified { get { var tmp = CharLevel; return CharLevelHasVal;}}
		private bool CharLevelHasVal = false;
		public int _CharLevel;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int MenPai
		{
			get { return _MenPai; }
			set { _MenPai = value; MenPaiHasVal = true;}
		}
		public bool MenPaiSpecified { get { var tmp = MenPai; return MenPaiHasVal;}}
		private bool MenPaiHasVal = false;
		public int _MenPai;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int GuildPosition
		{
			get { return _GuildPosition; }
			set { _GuildPosition = value; GuildPositionHasVal = true;}
		}
		public bool GuildPositionSpecified { get { var tmp = GuildPosition; return GuildPositionHasVal;}}
		private bool GuildPositionHasVal = false;
		public int _GuildPosition;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public long JoinTime
		{
			get { return _JoinTime; }
			set { _JoinTime = value; JoinTimeHasVal = true;}
		}
		public bool JoinTimeSpecified { get { var tmp = JoinTime; return JoinTimeHasVal;}}
		private bool JoinTimeHasVal = false;
		public long _JoinTime;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public long LastLoginTime
		{
			get { return _LastLoginTime; }
			set { _LastLoginTime = value; LastLoginTimeHasVal = true;}
		}
		public bool LastLoginTimeSpecified { get { var tmp = LastLoginTime; return LastLoginTimeHasVal;}}
		private bool LastLoginTimeHasVal = false;
		public long _LastLoginTime;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true)]
		public int RealmBigLevel
		{
			get { return _RealmBigLevel; }
			set { _RealmBigLevel = value; RealmBigLevelHasVal = true;}
		}
		public bool RealmBigLevelSpecified { get { var tmp = RealmBigLevel; return RealmBigLevelHasVal;}}
		private bool RealmBigLevelHasVal = false;
		public int _RealmBigLevel;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true)]
		public int RealmSmallLevel
		{
			get { return _RealmSmallLevel; }
			set { _RealmSmallLevel = value; RealmSmallLevelHasVal = true;}
		}
		public bool RealmSmallLevelSpecified { get { var tmp = RealmSmallLevel; return RealmSmallLevelHasVal;}}
		private bool RealmSmallLevelHasVal = false;
		public int _RealmSmallLevel;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true)]
		public int CurContribute
		{
			get { return _CurContribute; }
			set { _CurContribute = value; CurContributeHasVal = true;}
		}
		public bool CurContributeSpecified { get { var tmp = CurContribute; return CurContributeHasVal;}}
		private bool CurContributeHasVal = false;
		public int _CurContribute;
		/// <summary>
		/// CurContribute, LastWeekContribute, ThisWeekContribute and TotalContribute are four
		/// independent ints. No code here moves one week's figure into another or checks that
		/// TotalContribute covers the others, so each holds exactly what was assigned or decoded.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = true)]
		public int LastWeekContribute
		{
			get { return _LastWeekContribute; }
			set { _LastWeekContribute = value; LastWeekContributeHasVal = true;}
		}
		public bool LastWeekContributeSpecified { get { var tmp = LastWeekContribute; return LastWeekContributeHasVal;}}
		private bool LastWeekContributeHasVal = false;
		public int _LastWeekContribute;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true)]
		public int ThisWeekContribute
		{
			get { return _ThisWeekContribute; }
			set { _ThisWeekContribute = value; ThisWeekContributeHasVal = true;}
		}
		public bool ThisWeekContributeSpecified { get { var tmp = ThisWeekContribute; return ThisWeekContributeHasVal;}}
		private bool ThisWeekContributeHasVal = false;
		public int _ThisWeekContribute;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true)]
		public int TotalContribute
		{
			get { return _TotalContribute; }
			set { _TotalContribute = value; TotalContributeHasVal = true;}
		}
		public bool TotalContributeSpecified { get { var tmp = TotalContribute; return TotalContributeHasVal;}}
		private bool TotalContributeHasVal = false;
		public int _TotalContribute;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true)]
		public int GroupId
		{
			get { return _GroupId; }
			set { _GroupId = value; GroupIdHasVal = true;}
		}
		public bool GroupIdSpecified { get { var tmp = GroupId; return GroupIdHasVal;}}
		private bool GroupIdHasVal = false;
		public int _GroupId;
		/// <summary>
		/// For a bool, IsOnline = false still makes IsOnlineSpecified true, so the flag tells an
		/// explicit false apart from a value that was never set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired = true)]
		public bool IsOnline
		{
			get { return _IsOnline; }
			set { _IsOnline = value; IsOnlineHasVal = true;}
		}
		public bool IsOnlineSpecified { get { var tmp = IsOnline; return IsOnlineHasVal;}}
		private bool IsOnlineHasVal = false;
		public bool _IsOnline;
		[global::ProtoBuf.ProtoMember(16, IsRequired = true)]
		public int AllDonationNum
		{
			get { return _AllDonationNum; }
			set { _AllDonationNum = value; AllDonationNumHasVal = true;}
		}
		public bool AllDonationNumSpecified { get { var tmp = AllDonationNum; return AllDonationNumHasVal;}}
		private bool AllDonationNumHasVal = false;
		public int _AllDonationNum;
		[global::ProtoBuf.ProtoMember(17, IsRequired = true)]
		public int NowDonationNum
		{
			get { return _NowDonationNum; }
			set { _NowDonationNum = value; NowDonationNumHasVal = true;}
		}
		public bool NowDonationNumSpecified { get { var tmp = NowDonationNum; return NowDonationNumHasVal;}}
		private bool NowDonationNumHasVal = false;
		public int _NowDonationNum;
		[global::ProtoBuf.ProtoMember(18, IsRequired = true)]
		public int NowRequestNum
		{
			get { return _NowRequestNum; }
			set { _NowRequestNum = value; NowRequestNumHasVal = true;}
		}
		public bool NowRequestNumSpecified { get { var tmp = NowRequestNum; return NowRequestNumHasVal;}}
		private bool NowRequestNumHasVal = false;
		public int _NowRequestNum;
		/// <summary>
		/// CharDividend is stored per member, apart from the guild-level Dividend and MaxDividend
		/// in SMDGuildData, and no code here links the three.
		/// </summary>
		[global::ProtoBuf.ProtoMember(19, IsRequired = true)]
		public int CharDividend
		{
			get { return _CharDividend; }
			set { _CharDividend = value; CharDividendHasVal = true;}
		}
		public bool CharDividendSpecified { get { var tmp = CharDividend; return CharDividendHasVal;}}
		private bool CharDividendHasVal = false;
		public int _CharDividend;
		[global::ProtoBuf.ProtoMember(20, IsRequired = true)]
		public int RequestTemporartIncantationState
		{
			get { return _RequestTemporartIncantationState; }
			set { _RequestTemporartIncantationState = value; RequestTemporartIncantationStateHasVal = true;}
		}
		public bool RequestTemporartIncantationStateSpecified { get { var tmp = RequestTemporartIncantationState; return RequestTemporartIncantationStateHasVal;}}
		private bool RequestTemporartIncantationStateHasVal = false;
		public int _RequestTemporartIncantationState;
		[global::ProtoBuf.ProtoMember(21, IsRequired = true)]
		public long DonationIntegral
		{
			get { return _DonationIntegral; }
			set { _DonationIntegral = value; DonationIntegralHasVal = true;}
		}
		public bool DonationIntegralSpecified { get { var tmp = DonationIntegral; return DonationIntegralHasVal;}}
		private bool DonationIntegralHasVal = false;
		public long _DonationIntegral;
		[global::ProtoBuf.ProtoMember(22, IsRequired = true)]
		public int ChangeJobLevel
		{
			get { return _ChangeJobLevel; }
			set { _ChangeJobLevel = value; ChangeJobLevelHasVal = true;}
		}
		public bool ChangeJobLevelSpecified { get { var tmp = ChangeJobLevel; return ChangeJobLevelHasVal;}}
		private bool ChangeJobLevelHasVal = false;
		public int _ChangeJobLevel;
		[global::ProtoBuf.ProtoMember(23, IsRequired = true)]
		public long LastGetContributionTime
		{
			get { return _LastGetContributionTime; }
			set { _LastGetContributionTime = value; LastGetContributionTimeHasVal = true;}
		}
		public bool LastGetContributionTimeSpecified { get { var tmp = LastGetContributionTime; return LastGetContributionTimeHasVal;}}
		private bool LastGetContributionTimeHasVal = false;
		public long _LastGetContributionTime;
		[global::ProtoBuf.ProtoMember(24, IsRequired = true)]
		public long CombatValue
		{
			get { return _CombatValue; }
			set { _CombatValue = value; CombatValueHasVal = true;}
		}
		public bool CombatValueSpecified { get { var tmp = CombatValue; return CombatValueHasVal;}}
		private bool CombatValueHasVal = false;
		public long _CombatValue;
		/// <summary>
		/// VipLevel, HeadPeiShiId and QQData are the only members of this class marked IsRequired =
		/// false, so they need not appear on the wire. If one is absent when reading, its setter
		/// never runs and its Specified property stays false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(25, IsRequired = false)]
		public int VipLevel
		{
			get { return _VipLevel; }
			set { _VipLevel = value; VipLevelHasVal = true;}
		}
		public bool VipLevelSpecified { get { var tmp = VipLevel; return VipLevelHasVal;}}
		private bool VipLevelHasVal = false;
		public int _VipLevel;
		[global::ProtoBuf.ProtoMember(26, IsRequired = false)]
		public int HeadPeiShiId
		{
			get { return _HeadPeiShiId; }
			set { _HeadPeiShiId = value; HeadPeiShiIdHasVal = true;}
		}
		public bool HeadPeiShiIdSpecified { get { var tmp = HeadPeiShiId; return HeadPeiShiIdHasVal;}}
		private bool HeadPeiShiIdHasVal = false;
		public int _HeadPeiShiId;
		/// <summary>
		/// Sex is required at tag 27 even though it sits between two optional members; protobuf-net
		/// sets required and optional status per tag, not by position.
		/// </summary>
		[global::ProtoBuf.ProtoMember(27, IsRequired = true)]
		public int Sex
		{
			get { return _Sex; }
			set { _Sex = value; SexHasVal = true;}
		}
		public bool SexSpecified { get { var tmp = Sex; return SexHasVal;}}
		private bool SexHasVal = false;
		public int _Sex;
		/// <summary>
		/// A nested message held by reference. Changes made to the object after assignment show
		/// through this member, and assigning null raises QQDataHasVal while QQDataSpecified
		/// returns false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(28, IsRequired = false)]
		public SMDQQGameData QQData
		{
			get { return _QQData; }
			set { _QQData = value; QQDataHasVal = true;}
		}
		public bool QQDataSpecified { get { return QQData != null && QQDataHasVal;}}
		private bool QQDataHasVal = false;
		public SMDQQGameData _QQData;
	}
}
namespace Shark
{
	/// <summary>
	/// One group inside a guild: an id, a manager, a stored count and two lists. MemberCount is a
	/// separate int that nothing here keeps equal to GroupMembers.Count, so a decoded group with 3
	/// entries can still report MemberCount 5 if that is what was written.
	/// </summary>
	[global::MessageAttribute((ushort)1865)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDGuildGroup 
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int GroupGuid
		{
			get { return _GroupGuid; }
			set { _GroupGuid = value; GroupGuidHasVal = true;}
		}
		public bool GroupGuidSpecified { get { var tmp = GroupGuid; return GroupGuidHasVal;}}
		private bool GroupGuidHasVal = false;
		public int _GroupGuid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long ManagerId
		{
			get { return _ManagerId; }
			set { _ManagerId = value; ManagerIdHasVal = true;}
		}
		public bool ManagerIdSpecified { get { var tmp = ManagerId; return ManagerIdHasVal;}}
		private bool ManagerIdHasVal = false;
		public long _ManagerId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public string ManagerName
		{
			get { return _ManagerName; }
			set { _ManagerName = value; ManagerNameHasVal = true;}
		}
		/// <summary>
		/// Same null rule as the other strings: ManagerName = null gives false here even though
		/// ManagerNameHasVal is true.
		/// </summary>
		public bool ManagerNameSpecified { get { return ManagerName != null && ManagerNameHasVal;}}
		private bool ManagerNameHasVal = false;
		public string _ManagerName;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int MemberCount
		{
			get { return _MemberCount; }
			set { _MemberCount = value; MemberCountHasVal = true;}
		}
		public bool MemberCountSpecified { get { var tmp = MemberCount; return MemberCountHasVal;}}
		private bool MemberCountHasVal = false;
		public int _MemberCount;
		/// <summary>
		/// Repeated members have no HasVal flag and no Specified property. The list is created at
		/// construction, so a fresh instance has an empty, non-null list and an empty list means no
		/// entries. When reading, protobuf-net adds decoded items to the existing list by default
		/// instead of replacing it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, TypeName = "Shark.SMDGuildMember")]
		public global::System.Collections.Generic.List<SMDGuildMember> GroupMembers = new global::System.Collections.Generic.List<SMDGuildMember>();
		/// <summary>
		/// Uses SMDGuildProposer, the same element type as SMDGuildData.Proposers, so one proposer
		/// shape serves both the guild-wide list and the per-group list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, TypeName = "Shark.SMDGuildProposer")]
		public global::System.Collections.Generic.List<SMDGuildProposer> GroupProposers = new global::System.Collections.Generic.List<SMDGuildProposer>();
	}
}
namespace Shark
{
	/// <summary>
	/// The top-level guild record. It has flagged scalar members, five strings and two nested
	/// objects whose Specified also tests for null, and seven lists with no flags. Members and each
	/// group's GroupMembers are separate lists of SMDGuildMember, and nothing here ties an entry in
	/// one to an entry in the other.
	/// </summary>
	[global::MessageAttribute((ushort)1866)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDGuildData 
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set { _Guid = value; GuidHasVal = true;}
		}
		public bool GuidSpecified { get { var tmp = Guid; return GuidHasVal;}}
		private bool GuidHasVal = false;
		public long _Guid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; NameHasVal = true;}
		}
		public bool NameSpecified { get { return Name != null && NameHasVal;}}
		private bool NameHasVal = false;
		public string _Name;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public string Desc
		{
			get { return _Desc; }
			set { _Desc = value; DescHasVal = true;}
		}
		/// <summary>
		/// Desc follows the string rule: an explicit null reports unspecified, while an empty
		/// description reports specified.
		/// </summary>
		public bool DescSpecified { get { return Desc != null && DescHasVal;}}
		private bool DescHasVal = false;
		public string _Desc;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public long CreatorId
		{
			get { return _CreatorId; }
			set { _CreatorId = value; CreatorIdHasVal = true;}
		}
		public bool CreatorIdSpecified { get { var tmp = CreatorId; return CreatorIdHasVal;}}
		private bool CreatorIdHasVal = false;
		public long _CreatorId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public string CreatorName
		{
			get { return _CreatorName; }
			set { _CreatorName = value; CreatorNameHasVal = true;}
		}
		public bool CreatorNameSpecified { get { return CreatorName != null && CreatorNameHasVal;}}
		private bool CreatorNameHasVal = false;
		public string _CreatorName;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public long CreateTime
		{
			get { return _CreateTime; }
			set { _CreateTime = value; CreateTimeHasVal = true;}
		}
		public bool CreateTimeSpecified { get { var tmp = CreateTime; return CreateTimeHasVal;}}
		private bool CreateTimeHasVal = false;
		public long _CreateTime;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int Level
		{
			get { return _Level; }
			set { _Level = value; LevelHasVal = true;}
		}
		public bool LevelSpecified { get { var tmp = Level; return LevelHasVal;}}
		private bool LevelHasVal = false;
		public int _Level;
		/// <summary>
		/// MemberCount, MaxMemberCount and OnlineMemberCount are plain ints, checked neither
		/// against Members.Count nor against each other. MemberCount 12 with MaxMemberCount 10
		/// passes through unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = true)]
		public int MemberCount
		{
			get { return _MemberCount; }
			set { _MemberCount = value; MemberCountHasVal = true;}
		}
		public bool MemberCountSpecified { get { var tmp = MemberCount; return MemberCountHasVal;}}
		private bool MemberCountHasVal = false;
		public int _MemberCount;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true)]
		public int MaxMemberCount
		{
			get { return _MaxMemberCount; }
			set { _MaxMemberCount = value; MaxMemberCountHasVal = true;}
		}
		public bool MaxMemberCountSpecified { get { var tmp = MaxMemberCount; return MaxMemberCountHasVal;}}
		private bool MaxMemberCountHasVal = false;
		public int _MaxMemberCount;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true)]
		public long ChiefGuid
		{
			get { return _ChiefGuid; }
			set { _ChiefGuid = value; ChiefGuidHasVal = true;}
		}
		public bool ChiefGuidSpecified { get { var tmp = ChiefGuid; return ChiefGuidHasVal;}}
		private bool ChiefGuidHasVal = false;
		public long _ChiefGuid;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true)]
		public string ChiefName
		{
			get { return _ChiefName; }
			set { _ChiefName = value; ChiefNameHasVal = true;}
		}
		public bool ChiefNameSpecified { get { return ChiefName != null && ChiefNameHasVal;}}
		private bool ChiefNameHasVal = false;
		public string _ChiefName;
		/// <summary>
		/// Repeated tag 12 sits between scalar tags 11 and 13. Because protobuf-net keys by tag,
		/// moving this declaration has no effect on the wire, but renumbering it does.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, TypeName = "Shark.SMDGuildMember")]
		public global::System.Collections.Generic.List<SMDGuildMember> Members = new global::System.Collections.Generic.List<SMDGuildMember>();
		[global::ProtoBuf.ProtoMember(13, IsRequired = true)]
		public int Contribute
		{
			get { return _Contribute; }
			set { _Contribute = value; ContributeHasVal = true;}
		}
		public bool ContributeSpecified { get { var tmp = Contribute; return ContributeHasVal;}}
		private bool ContributeHasVal = false;
		public int _Contribute;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true)]
		public int CityId
		{
			get { return _CityId; }
			set { _CityId = value; CityIdHasVal = true;}
		}
		public bool CityIdSpecified { get { var tmp = CityId; return CityIdHasVal;}}
		private bool CityIdHasVal = false;
		public int _CityId;
		[global::ProtoBuf.ProtoMember(15, TypeName = "Shark.SMDGuildProposer")]
		public global::System.Collections.Generic.List<SMDGuildProposer> Proposers = new global::System.Collections.Generic.List<SMDGuildProposer>();
		/// <summary>
		/// Each SMDGuildGroup carries its own GroupMembers and GroupProposers, so the whole tree
		/// travels in one message. A member listed both here and in a group is written twice as two
		/// full records.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, TypeName = "Shark.SMDGuildGroup")]
		public global::System.Collections.Generic.List<SMDGuildGroup> Groups = new global::System.Collections.Generic.List<SMDGuildGroup>();
		[global::ProtoBuf.ProtoMember(17, IsRequired = true)]
		public bool IsAutoAccept
		{
			get { return _IsAutoAccept; }
			set { _IsAutoAccept = value; IsAutoAcceptHasVal = true;}
		}
		public bool IsAutoAcceptSpecified { get { var tmp = IsAutoAccept; return IsAutoAcceptHasVal;}}
		private bool IsAutoAcceptHasVal = false;
		public bool _IsAutoAccept;
		[global::ProtoBuf.ProtoMember(18, IsRequired = true)]
		public int OnlineMemberCount
		{
			get { return _OnlineMemberCount; }
			set { _OnlineMemberCount = value; OnlineMemberCountHasVal = true;}
		}
		public bool OnlineMemberCountSpecified { get { var tmp = OnlineMemberCount; return OnlineMemberCountHasVal;}}
		private bool OnlineMemberCountHasVal = false;
		public int _OnlineMemberCount;
		[global::ProtoBuf.ProtoMember(19, TypeName = "Shark.SMDGuildAnnouncement")]
		public global::System.Collections.Generic.List<SMDGuildAnnouncement> Announcement = new global::System.Collections.Generic.List<SMDGuildAnnouncement>();
		[global::ProtoBuf.ProtoMember(20, IsRequired = true)]
		public string Weixing
		{
			get { return _Weixing; }
			set { _Weixing = value; WeixingHasVal = true;}
		}
		public bool WeixingSpecified { get { return Weixing != null && WeixingHasVal;}}
		private bool WeixingHasVal = false;
		public string _Weixing;
		[global::ProtoBuf.ProtoMember(21, IsRequired = true)]
		public int SceneInstId
		{
			get { return _SceneInstId; }
			set { _SceneInstId = value; SceneInstIdHasVal = true;}
		}
		public bool SceneInstIdSpecified { get { var tmp = SceneInstId; return SceneInstIdHasVal;}}
		private bool SceneInstIdHasVal = false;
		public int _SceneInstId;
		[global::ProtoBuf.ProtoMember(22, IsRequired = true)]
		public int Capital
		{
			get { return _Capital; }
			set { _Capital = value; CapitalHasVal = true;}
		}
		public bool CapitalSpecified { get { var tmp = Capital; return CapitalHasVal;}}
		private bool CapitalHasVal = false;
		public int _Capital;
		/// <summary>
		/// Dividend and MaxDividend are separate ints; no code here caps Dividend at MaxDividend or
		/// keeps the two in step.
		/// </summary>
		[global::ProtoBuf.ProtoMember(23, IsRequired = true)]
		public int Dividend
		{
			get { return _Dividend; }
			set { _Dividend = value; DividendHasVal = true;}
		}
		public bool DividendSpecified { get { var tmp = Dividend; return DividendHasVal;}}
		private bool DividendHasVal = false;
		public int _Dividend;
		[global::ProtoBuf.ProtoMember(24, IsRequired = true)]
		public int MaxDividend
		{
			get { return _MaxDividend; }
			set { _MaxDividend = value; MaxDividendHasVal = true;}
		}
		public bool MaxDividendSpecified { get { var tmp = MaxDividend; return MaxDividendHasVal;}}
		private bool MaxDividendHasVal = false;
		public int _MaxDividend;
		[global::ProtoBuf.ProtoMember(25, IsRequired = true)]
		public int Prosperity
		{
			get { return _Prosperity; }
			set { _Prosperity = value; ProsperityHasVal = true;}
		}
		public bool ProsperitySpecified { get { var tmp = Prosperity; return ProsperityHasVal;}}
		private bool ProsperityHasVal = false;
		public int _Prosperity;
		/// <summary>
		/// FormationLevel, FormationExp and FormationResearchTime are independent values; no level
		/// is derived here from the experience figure.
		/// </summary>
		[global::ProtoBuf.ProtoMember(26, IsRequired = true)]
		public int FormationLevel
		{
			get { return _FormationLevel; }
			set { _FormationLevel = value; FormationLevelHasVal = true;}
		}
		public bool FormationLevelSpecified { get { var tmp = FormationLevel; return FormationLevelHasVal;}}
		private bool FormationLevelHasVal = false;
		public int _FormationLevel;
		[global::ProtoBuf.ProtoMember(27, IsRequired = true)]
		public int FormationExp
		{
			get { return _FormationExp; }
			set { _FormationExp = value; FormationExpHasVal = true;}
		}
		public bool FormationExpSpecified { get { var tmp = FormationExp; return FormationExpHasVal;}}
		private bool FormationExpHasVal = false;
		public int _FormationExp;
		[global::ProtoBuf.ProtoMember(28, IsRequired = true)]
		public long FormationResearchTime
		{
			get { return _FormationResearchTime; }
			set { _FormationResearchTime = value; FormationResearchTimeHasVal = true;}
		}
		public bool FormationResearchTimeSpecified { get { var tmp = FormationResearchTime; return FormationResearchTimeHasVal;}}
		private bool FormationResearchTimeHasVal = false;
		public long _FormationResearchTime;
		[global::ProtoBuf.ProtoMember(29, IsRequired = true)]
		public int Dinner
		{
			get { return _Dinner; }
			set { _Dinner = value; DinnerHasVal = true;}
		}
		public bool DinnerSpecified { get { var tmp = Dinner; return DinnerHasVal;}}
		private bool DinnerHasVal = false;
		public int _Dinner;
		/// <summary>
		/// A repeated primitive int, unlike the other lists, which hold message types; entries are
		/// bare numbers with no per-entry flags.
		/// </summary>
		[global::ProtoBuf.ProtoMember(30, TypeName = "Shark.int")]
		public global::System.Collections.Generic.List<int> SMDGuildDonate = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(31, TypeName = "Shark.SMDOpenTemporaryIncantationUI")]
		public global::System.Collections.Generic.List<SMDOpenTemporaryIncantationUI> TemporaryIncantationList = new global::System.Collections.Generic.List<SMDOpenTemporaryIncantationUI>();
		/// <summary>
		/// A nested object marked IsRequired = true. GuildWarehouseSpecified stays false until a
		/// non-null warehouse is assigned through this setter.
		/// </summary>
		[global::ProtoBuf.ProtoMember(32, IsRequired = true)]
		public SMDGuildWarehouse GuildWarehouse
		{
			get { return _GuildWarehouse; }
			set { _GuildWarehouse = value; GuildWarehouseHasVal = true;}
		}
		public bool GuildWarehouseSpecified { get { return GuildWarehouse != null && GuildWarehouseHasVal;}}
		private bool GuildWarehouseHasVal = false;
		public SMDGuildWarehouse _GuildWarehouse;
		/// <summary>
		/// Stored apart from GuildWarehouse; nothing here derives the size from the warehouse
		/// object or checks one against the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(33, IsRequired = true)]
		public int GuildWarehouseSize
		{
			get { return _GuildWarehouseSize; }
			set { _GuildWarehouseSize = value; GuildWarehouseSizeHasVal = true;}
		}
		public bool GuildWarehouseSizeSpecified { get { var tmp = GuildWarehouseSize; return GuildWarehouseSizeHasVal;}}
		private bool GuildWarehouseSizeHasVal = false;
		public int _GuildWarehouseSize;
		/// <summary>
		/// GuildBossItem, GuildBossCount, GuildBossId and GuildBossState are four unrelated ints as
		/// far as this code goes, and each is assigned and flagged on its own.
		/// </summary>
		[global::ProtoBuf.ProtoMember(34, IsRequired = true)]
		public int GuildBossItem
		{
			get { return _GuildBossItem; }
			set { _GuildBossItem = value; GuildBossItemHasVal = true;}
		}
		public bool GuildBossItemSpecified { get { var tmp = GuildBossItem; return GuildBossItemHasVal;}}
		private bool GuildBossItemHasVal = false;
		public int _GuildBossItem;
		[global::ProtoBuf.ProtoMember(35, IsRequired = true)]
		public int GuildBossCount
		{
			get { return _GuildBossCount; }
			set { _GuildBossCount = value; GuildBossCountHasVal = true;}
		}
		public bool GuildBossCountSpecified { get { var tmp = GuildBossCount; return GuildBossCountHasVal;}}
		private bool GuildBossCountHasVal = false;
		public int _GuildBossCount;
		[global::ProtoBuf.ProtoMember(36, IsRequired = true)]
		public int GuildBossId
		{
			get { return _GuildBossId; }
			set { _GuildBossId = value; GuildBossIdHasVal = true;}
		}
		public bool GuildBossIdSpecified { get { var tmp = GuildBossId; return GuildBossIdHasVal;}}
		private bool GuildBossIdHasVal = false;
		public int _GuildBossId;
		[global::ProtoBuf.ProtoMember(37, IsRequired = true)]
		public int GuildBossState
		{
			get { return _GuildBossState; }
			set { _GuildBossState = value; GuildBossStateHasVal = true;}
		}
		public bool GuildBossStateSpecified { get { var tmp = GuildBossState; return GuildBossStateHasVal;}}
		private bool GuildBossStateHasVal = false;
		public int _GuildBossState;
		/// <summary>
		/// A long, like SMDGuildMember.CombatValue, but no code here adds up the members' values
		/// into it; it holds whatever was assigned or decoded.
		/// </summary>
		[global::ProtoBuf.ProtoMember(38, IsRequired = true)]
		public long CombatValue
		{
			get { return _CombatValue; }
			set { _CombatValue = value; CombatValueHasVal = true;}
		}
		public bool CombatValueSpecified { get { var tmp = CombatValue; return CombatValueHasVal;}}
		private bool CombatValueHasVal = false;
		public long _CombatValue;
		[global::ProtoBuf.ProtoMember(39, TypeName = "Shark.SMDGuildLuckyPacket")]
		public global::System.Collections.Generic.List<SMDGuildLuckyPacket> GuildLuckyPackets = new global::System.Collections.Generic.List<SMDGuildLuckyPacket>();
		/// <summary>
		/// Set independently of GuildBattleShowAvatarData below. The two have separate flags, so
		/// one can report Specified while the other does not.
		/// </summary>
		[global::ProtoBuf.ProtoMember(40, IsRequired = true)]
		public long GuildBattleShowCharGuid
		{
			get { return _GuildBattleShowCharGuid; }
			set { _GuildBattleShowCharGuid = value; GuildBattleShowCharGuidHasVal = true;}
		}
		public bool GuildBattleShowCharGuidSpecified { get { var tmp = GuildBattleShowCharGuid; return GuildBattleShowCharGuidHasVal;}}
		private bool GuildBattleShowCharGuidHasVal = false;
		public long _GuildBattleShowCharGuid;
		/// <summary>
		/// Tag 41 is the highest in this class, and any added member needs a tag number not used
		/// above. This nested object also needs a non-null, setter-assigned value before its
		/// Specified property reports true.
		/// </summary>
		[global::ProtoBuf.ProtoMember(41, IsRequired = true)]
		public SMDKingAvatarData GuildBattleShowAvatarData
		{
			get { return _GuildBattleShowAvatarData; }
			set { _GuildBattleShowAvatarData = value; GuildBattleShowAvatarDataHasVal = true;}
		}
		public bool GuildBattleShowAvatarDataSpecified { get { return GuildBattleShowAvatarData != null && GuildBattleShowAvatarDataHasVal;}}
		private bool GuildBattleShowAvatarDataHasVal = false;
		public SMDKingAvatarData _GuildBattleShowAvatarData;
	}
}
