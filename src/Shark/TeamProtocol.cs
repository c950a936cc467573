/*
 * Declares the team messages as protobuf-net contracts, each class tagged through MessageAttribute
 * with a consecutive ushort from 393 to 412. Every scalar or nested member follows one pattern: a
 * public backing field, a private HasVal flag that only the property setter turns on, and a
 * read-only XxxSpecified property, which protobuf-net recognises by name as a
 * conditional-serialization hook. Because ProtoMember sits on the properties, reading a message
 * goes through the setters, so afterwards the Specified properties show which members were
 * assigned. Repeated members are plain lists created empty and carry no flag. TeamMemberInfo is
 * the shared per-player record nested inside GC_JoinTeam, GC_AddTeamMember and GC_TeamApplicant.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// Per-player record. Members 1 to 9 are marked IsRequired and members 10 to 25 are optional.
	/// The wire identifies each member by its number, not by its property name, so renumbering a
	/// member breaks compatibility with peers that still use the old contract.
	/// </summary>
	[global::MessageAttribute((ushort)393)]
	[ProtoBuf.ProtoContract()]
	public class TeamMemberInfo {
		/// <summary>
		/// A new instance starts with every HasVal flag false and the colour list empty, so no
		/// member reports as specified until its setter runs.
		/// </summary>
		public TeamMemberInfo() {
		}
		
		/// <summary>
		/// Only the UserGuid setter sets this flag, and nothing here clears it again, so once
		/// assigned the member stays specified for the life of the object.
		/// </summary>
		private bool UserGuidHasVal = false;
		/// <summary>
		/// Writing this public field directly stores the value but leaves the flag false, so
		/// UserGuidSpecified still returns false; assign through the property when the member must
		/// count as set.
		/// </summary>
		public long _UserGuid;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long UserGuid {
			get { return _UserGuid; }
			set { _UserGuid = value; UserGuidHasVal = true; }
		}
		/// <summary>
		/// Returns the flag, so a value assigned as 0 still reports true, and a never-assigned
		/// member reports false even though its field also holds 0.
		/// </summary>
		public bool UserGuidSpecified {
			get { _ = UserGuid; return UserGuidHasVal; }
		}
		
		/// <summary>
		/// Same flag pattern as UserGuid, but the Specified check below also looks at the value
		/// because a string can be null.
		/// </summary>
		private bool UserNameHasVal = false;
		public string _UserName;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string UserName {
			get { return _UserName; }
			set { _UserName = value; UserNameHasVal = true; }
		}
		public bool UserNameSpecified {
			// Assigning null sets the flag, yet this still returns false, so a null name is
			// treated as absent rather than as an empty string.
			get { return UserName != null && UserNameHasVal;}
		}
		
		/// <summary>
		/// Worked case: on a fresh instance LevelSpecified is false; after Level = 0 it is true
		/// while Level still reads 0; setting _Level = 5 directly changes Level to 5 without
		/// touching the flag.
		/// </summary>
		private bool LevelHasVal = false;
		public int _Level;
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Level {
			get { return _Level; }
			set { _Level = value; LevelHasVal = true; }
		}
		/// <summary>
		/// True only after the Level setter has run, whatever value it was given.
		/// </summary>
		public bool LevelSpecified {
			get { _ = Level; return LevelHasVal; }
		}
		
		/// <summary>
		/// MenPai follows the same setter-sets-flag rule as the other int members; the value is not
		/// checked or limited here.
		/// </summary>
		private bool MenPaiHasVal = false;
		public int _MenPai;
		[ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int MenPai {
			get { return _MenPai; }
			set { _MenPai = value; MenPaiHasVal = true; }
		}
		public bool MenPaiSpecified {
			get { _ = MenPai; return MenPaiHasVal; }
		}
		
		/// <summary>
		/// Any int is accepted, including negatives; the setter does no range check.
		/// </summary>
		private bool VipLvlHasVal = false;
		public int _VipLvl;
		[ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int VipLvl {
			get { return _VipLvl; }
			set { _VipLvl = value; VipLvlHasVal = true; }
		}
		public bool VipLvlSpecified {
			get { _ = VipLvl; return VipLvlHasVal; }
		}
		
		private bool RealmHasVal = false;
		public int _Realm;
		[ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int Realm {
			get { return _Realm; }
			set { _Realm = value; RealmHasVal = true; }
		}
		public bool RealmSpecified {
			get { _ = Realm; return RealmHasVal; }
		}
		
		/// <summary>
		/// SceneClassId and SceneInstId are independent members with separate flags, so one can be
		/// specified without the other.
		/// </summary>
		private bool SceneClassIdHasVal = false;
		public int _SceneClassId;
		[ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int SceneClassId {
			get { return _SceneClassId; }
			set { _SceneClassId = value; SceneClassIdHasVal = true; }
		}
		public bool SceneClassIdSpecified {
			get { _ = SceneClassId; return SceneClassIdHasVal; }
		}
		
		private bool SceneInstIdHasVal = false;
		public int _SceneInstId;
		[ProtoBuf.ProtoMember(8, IsRequired = true)]
		public int SceneInstId {
			get { return _SceneInstId; }
			set { _SceneInstId = value; SceneInstIdHasVal = true; }
		}
		public bool SceneInstIdSpecified {
			get { _ = SceneInstId; return SceneInstIdHasVal; }
		}
		
		/// <summary>
		/// For a bool the flag separates an explicit false from a member that was never set, since
		/// the field holds false in both cases.
		/// </summary>
		private bool InTeamShipHasVal = false;
		public bool _InTeamShip;
		[ProtoBuf.ProtoMember(9, IsRequired = true)]
		public bool InTeamShip {
			get { return _InTeamShip; }
			set { _InTeamShip = value; InTeamShipHasVal = true; }
		}
		public bool InTeamShipSpecified {
			get { _ = InTeamShip; return InTeamShipHasVal; }
		}
		
		/// <summary>
		/// From member 10 onward the contract marks members optional (IsRequired = false).
		/// </summary>
		private bool OnLineHasVal = false;
		public bool _OnLine;
		[ProtoBuf.ProtoMember(10, IsRequired = false)]
		public bool OnLine {
			get { return _OnLine; }
			set { _OnLine = value; OnLineHasVal = true; }
		}
		public bool OnLineSpecified {
			get { _ = OnLine; return OnLineHasVal; }
		}
		
		/// <summary>
		/// A long with its own flag; assigning 0 still makes RequestTimeSpecified true.
		/// </summary>
		private bool RequestTimeHasVal = false;
		public long _RequestTime;
		[ProtoBuf.ProtoMember(11, IsRequired = false)]
		public long RequestTime {
			get { return _RequestTime; }
			set { _RequestTime = value; RequestTimeHasVal = true; }
		}
		public bool RequestTimeSpecified {
			get { _ = RequestTime; return RequestTimeHasVal; }
		}
		
		private bool ModelIdHasVal = false;
		public int _ModelId;
		[ProtoBuf.ProtoMember(12, IsRequired = false)]
		public int ModelId {
			get { return _ModelId; }
			set { _ModelId = value; ModelIdHasVal = true; }
		}
		public bool ModelIdSpecified {
			get { _ = ModelId; return ModelIdHasVal; }
		}
		
		private bool WeaponIdHasVal = false;
		public int _WeaponId;
		[ProtoBuf.ProtoMember(13, IsRequired = false)]
		public int WeaponId {
			get { return _WeaponId; }
			set { _WeaponId = value; WeaponIdHasVal = true; }
		}
		public bool WeaponIdSpecified {
			get { _ = WeaponId; return WeaponIdHasVal; }
		}
		
		/// <summary>
		/// CombatPower is a long, so values beyond the int range fit without overflow.
		/// </summary>
		private bool CombatPowerHasVal = false;
		public long _CombatPower;
		[ProtoBuf.ProtoMember(14, IsRequired = false)]
		public long CombatPower {
			get { return _CombatPower; }
			set { _CombatPower = value; CombatPowerHasVal = true; }
		}
		public bool CombatPowerSpecified {
			get { _ = this.CombatPower; return CombatPowerHasVal; }
		}
		
		private bool FriendPointHasVal = false;
		public int _FriendPoint;
		[ProtoBuf.ProtoMember(15, IsRequired = false)]
		public int FriendPoint {
			get { return _FriendPoint; }
			set { _FriendPoint = value; FriendPointHasVal = true; }
		}
		public bool FriendPointSpecified {
			get { _ = FriendPoint; return FriendPointHasVal; }
		}
		/// <summary>
		/// Repeated member with no Specified companion; it is created empty so callers can Add
		/// without a null check, and an empty list is how this record carries no entries.
		/// </summary>
		[ProtoBuf.ProtoMember(16, IsRequired = false, TypeName = "Shark.AvatarColorInfo")]
		public List<AvatarColorInfo> AvatarColorInfo = new List<AvatarColorInfo>();
		
		/// <summary>
		/// Separate flag from the AvatarColorInfo list, so this bool can be specified whether or
		/// not the list has entries.
		/// </summary>
		private bool AvatarColorChangeHasVal = false;
		public bool _AvatarColorChange;
		[ProtoBuf.ProtoMember(17, IsRequired = false)]
		public bool AvatarColorChange {
			get { return _AvatarColorChange; }
			set { _AvatarColorChange = value; AvatarColorChangeHasVal = true; }
		}
		public bool AvatarColorChangeSpecified {
			get { _ = AvatarColorChange; return AvatarColorChangeHasVal; }
		}
		
		private bool GuildIdHasVal = false;
		public long _GuildId;
		[ProtoBuf.ProtoMember(18, IsRequired = false)]
		public long GuildId {
			get { return _GuildId; }
			set { _GuildId = value; GuildIdHasVal = true; }
		}
		public bool GuildIdSpecified {
			get { _ = GuildId; return GuildIdHasVal; }
		}
		
		private bool StarCountHasVal = false;
		public int _StarCount;
		[ProtoBuf.ProtoMember(19, IsRequired = false)]
		public int StarCount {
			get { return _StarCount; }
			set { _StarCount = value; StarCountHasVal = true; }
		}
		public bool StarCountSpecified {
			get { _ = StarCount; return StarCountHasVal; }
		}
		
		private bool WingIdHasVal = false;
		public int _WingId;
		[ProtoBuf.ProtoMember(20, IsRequired = false)]
		public int WingId {
			get { return _WingId; }
			set { _WingId = value; WingIdHasVal = true; }
		}
		public bool WingIdSpecified {
			get { _ = WingId; return WingIdHasVal; }
		}
		
		/// <summary>
		/// Nested message member: the flag records assignment, and the Specified check below also
		/// requires a non-null reference.
		/// </summary>
		private bool KneadFaceFinalDataHasVal = false;
		public SMDKneadFaceFinalData _KneadFaceFinalData;
		[ProtoBuf.ProtoMember(21, IsRequired = false)]
		public SMDKneadFaceFinalData KneadFaceFinalData {
			get { return _KneadFaceFinalData; }
			set { _KneadFaceFinalData = value; KneadFaceFinalDataHasVal = true; }
		}
		public bool KneadFaceFinalDataSpecified {
			// Assigning null sets the flag, but this still returns false, so a null nested message
			// counts as absent.
			get { return KneadFaceFinalData != null && KneadFaceFinalDataHasVal;}
		}
		
		private bool HairIdHasVal = false;
		public int _HairId;
		[ProtoBuf.ProtoMember(22, IsRequired = false)]
		public int HairId {
			get { return _HairId; }
			set { _HairId = value; HairIdHasVal = true; }
		}
		public bool HairIdSpecified {
			get { _ = HairId; return HairIdHasVal; }
		}
		
		/// <summary>
		/// Same flag rule as the other int members; the number itself is not validated here.
		/// </summary>
		private bool SexHasVal = false;
		public int _Sex;
		[ProtoBuf.ProtoMember(23, IsRequired = false)]
		public int Sex {
			get { return _Sex; }
			set { _Sex = value; SexHasVal = true; }
		}
		public bool SexSpecified {
			get { _ = Sex; return SexHasVal; }
		}
		
		/// <summary>
		/// Like the other bool members, an explicit false is distinguishable from unset through
		/// IsRobotSpecified.
		/// </summary>
		private bool IsRobotHasVal = false;
		public bool _IsRobot;
		[ProtoBuf.ProtoMember(24, IsRequired = false)]
		public bool IsRobot {
			get { return _IsRobot; }
			set { _IsRobot = value; IsRobotHasVal = true; }
		}
		public bool IsRobotSpecified {
			get { _ = IsRobot; return IsRobotHasVal; }
		}
		
		/// <summary>
		/// Another nested message member; null makes QQDataSpecified false even after assignment.
		/// </summary>
		private bool QQDataHasVal = false;
		public SMDQQGameData _QQData;
		[ProtoBuf.ProtoMember(25, IsRequired = false)]
		public SMDQQGameData QQData {
			get { return _QQData; }
			set { _QQData = value; QQDataHasVal = true; }
		}
		public bool QQDataSpecified {
			get { return QQData != null && QQDataHasVal;}
		}
	}

	/// <summary>
	/// Carries one optional TargetId, so an instance sent with no setter call reports no members as
	/// specified.
	/// </summary>
	[global::MessageAttribute((ushort)394)]
	[ProtoBuf.ProtoContract()]
	public class CG_BuildTeam_Ask {
		public CG_BuildTeam_Ask() {
		}
		
		private bool TargetIdHasVal = false;
		public int _TargetId;
		[ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int TargetId {
			get { return _TargetId; }
			set { _TargetId = value; TargetIdHasVal = true; }
		}
		public bool TargetIdSpecified {
			get { _ = TargetId; return TargetIdHasVal; }
		}
	}

	/// <summary>
	/// Members 1 to 8 are marked required and MoveSpeed is optional; the TeamMemData list holds
	/// full TeamMemberInfo records, each with its own Specified flags.
	/// </summary>
	[global::MessageAttribute((ushort)395)]
	[ProtoBuf.ProtoContract()]
	public class GC_JoinTeam {
		/// <summary>
		/// The list starts empty and every flag false until the setters run.
		/// </summary>
		public GC_JoinTeam() {
		}
		
		private bool TeamIdHasVal = false;
		public int _TeamId;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int TeamId {
			get { return _TeamId; }
			set { _TeamId = value; TeamIdHasVal = true; }
		}
		public bool TeamIdSpecified {
			get { _ = TeamId; return TeamIdHasVal; }
		}
		
		private bool LeaderGuidHasVal = false;
		public long _LeaderGuid;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long LeaderGuid {
			get { return _LeaderGuid; }
			set { _LeaderGuid = value; LeaderGuidHasVal = true; }
		}
		public bool LeaderGuidSpecified {
			get { _ = LeaderGuid; return LeaderGuidHasVal; }
		}
		
		private bool TargetIdHasVal = false;
		public int _TargetId;
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int TargetId {
			get { return _TargetId; }
			set { _TargetId = value; TargetIdHasVal = true; }
		}
		public bool TargetIdSpecified {
			get { _ = TargetId; return TargetIdHasVal; }
		}
		
		/// <summary>
		/// MinLimit and MaxLimit are independent ints; no ordering between them is enforced here,
		/// so any pair is accepted.
		/// </summary>
		private bool MinLimitHasVal = false;
		public int _MinLimit;
		[ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int MinLimit {
			get { return _MinLimit; }
			set { _MinLimit = value; MinLimitHasVal = true; }
		}
		public bool MinLimitSpecified {
			get { _ = MinLimit; return MinLimitHasVal; }
		}
		
		private bool MaxLimitHasVal = false;
		public int _MaxLimit;
		[ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int MaxLimit {
			get { return _MaxLimit; }
			set { _MaxLimit = value; MaxLimitHasVal = true; }
		}
		public bool MaxLimitSpecified {
			get { _ = MaxLimit; return MaxLimitHasVal; }
		}
		
		/// <summary>
		/// A bool with a flag, so AutoMatch = false set through the setter still counts as
		/// specified.
		/// </summary>
		private bool AutoMatchHasVal = false;
		public bool _AutoMatch;
		[ProtoBuf.ProtoMember(6, IsRequired = true)]
		public bool AutoMatch {
			get { return _AutoMatch; }
			set { _AutoMatch = value; AutoMatchHasVal = true; }
		}
		public bool AutoMatchSpecified {
			get { _ = AutoMatch; return AutoMatchHasVal; }
		}
		
		private bool TeamShipIdHasVal = false;
		public int _TeamShipId;
		[ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int TeamShipId {
			get { return _TeamShipId; }
			set { _TeamShipId = value; TeamShipIdHasVal = true; }
		}
		public bool TeamShipIdSpecified {
			get { _ = TeamShipId; return TeamShipIdHasVal; }
		}
		/// <summary>
		/// Each element is a nested TeamMemberInfo under member 8; the list itself has no flag.
		/// </summary>
		[ProtoBuf.ProtoMember(8, IsRequired = true, TypeName = "Shark.TeamMemberInfo")]
		public List<TeamMemberInfo> TeamMemData = new List<TeamMemberInfo>();
		
		private bool MoveSpeedHasVal = false;
		/// <summary>
		/// A float, so 0.0f assigned through the setter still reports as specified.
		/// </summary>
		public float _MoveSpeed;
		[ProtoBuf.ProtoMember(9, IsRequired = false)]
		public float MoveSpeed {
			get { return _MoveSpeed; }
			set { _MoveSpeed = value; MoveSpeedHasVal = true; }
		}
		public bool MoveSpeedSpecified {
			get { _ = MoveSpeed; return MoveSpeedHasVal; }
		}
	}

	/// <summary>
	/// Wraps exactly one TeamMemberInfo plus an optional LoginJoin bool.
	/// </summary>
	[global::MessageAttribute((ushort)396)]
	[ProtoBuf.ProtoContract()]
	public class GC_AddTeamMember {
		public GC_AddTeamMember() {
		}
		
		private bool TeamMemDataHasVal = false;
		public TeamMemberInfo _TeamMemData;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public TeamMemberInfo TeamMemData {
			get { return _TeamMemData; }
			set { _TeamMemData = value; TeamMemDataHasVal = true; }
		}
		public bool TeamMemDataSpecified {
			// False when TeamMemData is null, even if null was assigned through the setter.
			get { return TeamMemData != null && TeamMemDataHasVal;}
		}
		
		/// <summary>
		/// Optional, so LoginJoinSpecified tells an explicit false apart from an unset member.
		/// </summary>
		private bool LoginJoinHasVal = false;
		public bool _LoginJoin;
		[ProtoBuf.ProtoMember(2, IsRequired = false)]
		public bool LoginJoin {
			get { return _LoginJoin; }
			set { _LoginJoin = value; LoginJoinHasVal = true; }
		}
		public bool LoginJoinSpecified {
			get { _ = LoginJoin; return LoginJoinHasVal; }
		}
	}

	/// <summary>
	/// Declares no members, so its serialized body is empty and it carries nothing beyond its type.
	/// </summary>
	[global::MessageAttribute((ushort)397)]
	[ProtoBuf.ProtoContract()]
	public class CG_DismissTeam_Ask {
		public CG_DismissTeam_Ask() {
		}
	}

	/// <summary>
	/// Holds only an optional MoveSpeed float with the usual setter-driven flag.
	/// </summary>
	[global::MessageAttribute((ushort)398)]
	[ProtoBuf.ProtoContract()]
	public class GC_DismissTeam {
		public GC_DismissTeam() {
		}
		
		private bool MoveSpeedHasVal = false;
		public float _MoveSpeed;
		[ProtoBuf.ProtoMember(1, IsRequired = false)]
		public float MoveSpeed {
			get { return _MoveSpeed; }
			set { _MoveSpeed = value; MoveSpeedHasVal = true; }
		}
		public bool MoveSpeedSpecified {
			get { _ = MoveSpeed; return MoveSpeedHasVal; }
		}
	}

	/// <summary>
	/// One required UserGuid; as elsewhere, writing _UserGuid directly leaves UserGuidSpecified
	/// false.
	/// </summary>
	[global::MessageAttribute((ushort)399)]
	[ProtoBuf.ProtoContract()]
	public class CG_QuitTeam_Ask {
		public CG_QuitTeam_Ask() {
		}
		
		private bool UserGuidHasVal = false;
		public long _UserGuid;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long UserGuid {
			get { return _UserGuid; }
			set { _UserGuid = value; UserGuidHasVal = true; }
		}
		public bool UserGuidSpecified {
			get { _ = UserGuid; return UserGuidHasVal; }
		}
	}

	/// <summary>
	/// UserGuid and SelfLeave are marked required and the list is optional.
	/// </summary>
	[global::MessageAttribute((ushort)400)]
	[ProtoBuf.ProtoContract()]
	public class GC_QuitTeam {
		public GC_QuitTeam() {
		}
		
		private bool UserGuidHasVal = false;
		public long _UserGuid;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long UserGuid {
			get { return _UserGuid; }
			set { _UserGuid = value; UserGuidHasVal = true; }
		}
		public bool UserGuidSpecified {
			get { _ = UserGuid; return UserGuidHasVal; }
		}
		
		private bool SelfLeaveHasVal = false;
		public bool _SelfLeave;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public bool SelfLeave {
			get { return _SelfLeave; }
			set { _SelfLeave = value; SelfLeaveHasVal = true; }
		}
		public bool SelfLeaveSpecified {
			get { _ = SelfLeave; return SelfLeaveHasVal; }
		}
		/// <summary>
		/// Unlike the same-named member of GC_JoinTeam, this TeamMemData holds plain long values
		/// rather than TeamMemberInfo records.
		/// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired = false, TypeName = "Shark.long")]
		public List<long> TeamMemData = new List<long>();
	}

	/// <summary>
	/// Both members are optional, so either can be specified without the other.
	/// </summary>
	[global::MessageAttribute((ushort)401)]
	[ProtoBuf.ProtoContract()]
	public class CG_RequestJoinTeam_Ask {
		public CG_RequestJoinTeam_Ask() {
		}
		
		private bool UserGuidHasVal = false;
		public long _UserGuid;
		[ProtoBuf.ProtoMember(1, IsRequired = false)]
		public long UserGuid {
			get { return _UserGuid; }
			set { _UserGuid = value; UserGuidHasVal = true; }
		}
		public bool UserGuidSpecified {
			get { _ = UserGuid; return UserGuidHasVal; }
		}
		
		private bool TeamIdHasVal = false;
		public int _TeamId;
		[ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int TeamId {
			get { return _TeamId; }
			set { _TeamId = value; TeamIdHasVal = true; }
		}
		public bool TeamIdSpecified {
			get { _ = TeamId; return TeamIdHasVal; }
		}
	}

	/// <summary>
	/// Its only member is number 4, so a peer must carry the list under that number for it to be
	/// read into RequestList.
	/// </summary>
	[global::MessageAttribute((ushort)402)]
	[ProtoBuf.ProtoContract()]
	public class GC_TeamApplicant {
		public GC_TeamApplicant() {
		}
		/// <summary>
		/// Created empty; a message with no applicants simply leaves the list empty.
		/// </summary>
		[ProtoBuf.ProtoMember(4, IsRequired = false, TypeName = "Shark.TeamMemberInfo")]
		public List<TeamMemberInfo> RequestList = new List<TeamMemberInfo>();
	}

	/// <summary>
	/// UserGuid is marked required and IsRefuse is optional; IsRefuseSpecified separates an
	/// explicit false from an unset member.
	/// </summary>
	[global::MessageAttribute((ushort)403)]
	[ProtoBuf.ProtoContract()]
	public class CG_RequestJoinTeam_Ret {
		public CG_RequestJoinTeam_Ret() {
		}
		
		private bool UserGuidHasVal = false;
		public long _UserGuid;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long UserGuid {
			get { return _UserGuid; }
			set { _UserGuid = value; UserGuidHasVal = true; }
		}
		public bool UserGuidSpecified {
			get { _ = UserGuid; return UserGuidHasVal; }
		}
		
		private bool IsRefuseHasVal = false;
		public bool _IsRefuse;
		[ProtoBuf.ProtoMember(2, IsRequired = false)]
		public bool IsRefuse {
			get { return _IsRefuse; }
			set { _IsRefuse = value; IsRefuseHasVal = true; }
		}
		public bool IsRefuseSpecified {
			get { _ = IsRefuse; return IsRefuseHasVal; }
		}
	}

	/// <summary>
	/// Declares no members; like CG_DismissTeam_Ask, its serialized body is empty.
	/// </summary>
	[global::MessageAttribute((ushort)404)]
	[ProtoBuf.ProtoContract()]
	public class CG_ClearApplicant {
		public CG_ClearApplicant() {
		}
	}

	/// <summary>
	/// All three members are marked required.
	/// </summary>
	[global::MessageAttribute((ushort)405)]
	[ProtoBuf.ProtoContract()]
	public class CG_InviteJoinTeam_Ask {
		public CG_InviteJoinTeam_Ask() {
		}
		
		private bool InviteeGuidHasVal = false;
		public long _InviteeGuid;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long InviteeGuid {
			get { return _InviteeGuid; }
			set { _InviteeGuid = value; InviteeGuidHasVal = true; }
		}
		public bool InviteeGuidSpecified {
			get { _ = InviteeGuid; return InviteeGuidHasVal; }
		}
		
		private bool InviteeNameHasVal = false;
		public string _InviteeName;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string InviteeName {
			get { return _InviteeName; }
			set { _InviteeName = value; InviteeNameHasVal = true; }
		}
		public bool InviteeNameSpecified {
			// A null InviteeName reports as not specified even after assignment.
			get { return InviteeName != null && InviteeNameHasVal;}
		}
		
		/// <summary>
		/// The Specified companion must keep this exact spelling, InviteeTargetidSpecified, for
		/// protobuf-net to pair it with InviteeTargetid by name.
		/// </summary>
		private bool InviteeTargetidHasVal = false;
		public int _InviteeTargetid;
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int InviteeTargetid {
			get { return _InviteeTargetid; }
			set { _InviteeTargetid = value; InviteeTargetidHasVal = true; }
		}
		public bool InviteeTargetidSpecified {
			get { _ = InviteeTargetid; return InviteeTargetidHasVal; }
		}
	}

	/// <summary>
	/// Members 1 to 3 are marked required and members 4 to 10 are optional.
	/// </summary>
	[global::MessageAttribute((ushort)406)]
	[ProtoBuf.ProtoContract()]
	public class GC_TeamInvite {
		public GC_TeamInvite() {
		}
		
		private bool UserNameHasVal = false;
		public string _UserName;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public string UserName {
			get { return _UserName; }
			set { _UserName = value; UserNameHasVal = true; }
		}
		public bool UserNameSpecified {
			// Null-aware like the other string members: null counts as absent.
			get { return UserName != null && UserNameHasVal;}
		}
		
		private bool UserGuidHasVal = false;
		public long _UserGuid;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long UserGuid {
			get { return _UserGuid; }
			set { _UserGuid = value; UserGuidHasVal = true; }
		}
		public bool UserGuidSpecified {
			get { _ = UserGuid; return UserGuidHasVal; }
		}
		
		private bool TeamIdHasVal = false;
		public int _TeamId;
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int TeamId {
			get { return _TeamId; }
			set { _TeamId = value; TeamIdHasVal = true; }
		}
		public bool TeamIdSpecified {
			get { _ = TeamId; return TeamIdHasVal; }
		}
		
		/// <summary>
		/// Optional long; assigning 0 still sets SenderGuidSpecified.
		/// </summary>
		private bool SenderGuidHasVal = false;
		public long _SenderGuid;
		[ProtoBuf.ProtoMember(4, IsRequired = false)]
		public long SenderGuid {
			get { return _SenderGuid; }
			set { _SenderGuid = value; SenderGuidHasVal = true; }
		}
		public bool SenderGuidSpecified {
			get { _ = SenderGuid; return SenderGuidHasVal; }
		}
		
		private bool LevelHasVal = false;
		public int _Level;
		[ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int Level {
			get { return _Level; }
			set { _Level = value; LevelHasVal = true; }
		}
		public bool LevelSpecified {
			get { _ = Level; return LevelHasVal; }
		}
		
		private bool MenPaiHasVal = false;
		public int _MenPai;
		[ProtoBuf.ProtoMember(6, IsRequired = false)]
		public int MenPai {
			get { return _MenPai; }
			set { _MenPai = value; MenPaiHasVal = true; }
		}
		public bool MenPaiSpecified {
			get { _ = MenPai; return MenPaiHasVal; }
		}
		
		private bool TeamTargetIdHasVal = false;
		public int _TeamTargetId;
		[ProtoBuf.ProtoMember(7, IsRequired = false)]
		public int TeamTargetId {
			get { return _TeamTargetId; }
			set { _TeamTargetId = value; TeamTargetIdHasVal = true; }
		}
		public bool TeamTargetIdSpecified {
			get { _ = TeamTargetId; return TeamTargetIdHasVal; }
		}
		
		/// <summary>
		/// As in GC_JoinTeam, MinLimit and MaxLimit are not checked against each other.
		/// </summary>
		private bool MinLimitHasVal = false;
		public int _MinLimit;
		[ProtoBuf.ProtoMember(8, IsRequired = false)]
		public int MinLimit {
			get { return _MinLimit; }
			set { _MinLimit = value; MinLimitHasVal = true; }
		}
		public bool MinLimitSpecified {
			get { _ = MinLimit; return MinLimitHasVal; }
		}
		
		private bool MaxLimitHasVal = false;
		public int _MaxLimit;
		[ProtoBuf.ProtoMember(9, IsRequired = false)]
		public int MaxLimit {
			get { return _MaxLimit; }
			set { _MaxLimit = value; MaxLimitHasVal = true; }
		}
		public bool MaxLimitSpecified {
			get { _ = MaxLimit; return MaxLimitHasVal; }
		}
		
		private bool SexHasVal = false;
		public int _Sex;
		[ProtoBuf.ProtoMember(10, IsRequired = false)]
		public int Sex {
			get { return _Sex; }
			set { _Sex = value; SexHasVal = true; }
		}
		public bool SexSpecified {
			get { _ = Sex; return SexHasVal; }
		}
	}

	/// <summary>
	/// All three members are marked required; InviteResult is a bool, so false is a real assigned
	/// value once set through the setter.
	/// </summary>
	[global::MessageAttribute((ushort)407)]
	[ProtoBuf.ProtoContract()]
	public class CG_InviteJoinTeam_Ret {
		public CG_InviteJoinTeam_Ret() {
		}
		
		private bool TeamIdHasVal = false;
		public int _TeamId;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int TeamId {
			get { return _TeamId; }
			set { _TeamId = value; TeamIdHasVal = true; }
		}
		public bool TeamIdSpecified {
			get { _ = TeamId; return TeamIdHasVal; }
		}
		
		private bool SenderGuidHasVal = false;
		public long _SenderGuid;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long SenderGuid {
			get { return _SenderGuid; }
			set { _SenderGuid = value; SenderGuidHasVal = true; }
		}
		public bool SenderGuidSpecified {
			get { _ = SenderGuid; return SenderGuidHasVal; }
		}
		
		private bool InviteResultHasVal = false;
		public bool _InviteResult;
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public bool InviteResult {
			get { return _InviteResult; }
			set { _InviteResult = value; InviteResultHasVal = true; }
		}
		public bool InviteResultSpecified {
			get { _ = InviteResult; return InviteResultHasVal; }
		}
	}

	/// <summary>
	/// One required long; the value is not validated here.
	/// </summary>
	[global::MessageAttribute((ushort)408)]
	[ProtoBuf.ProtoContract()]
	public class CG_AppointLeader_Ask {
		public CG_AppointLeader_Ask() {
		}
		
		private bool NewLeaderGuidHasVal = false;
		public long _NewLeaderGuid;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long NewLeaderGuid {
			get { return _NewLeaderGuid; }
			set { _NewLeaderGuid = value; NewLeaderGuidHasVal = true; }
		}
		public bool NewLeaderGuidSpecified {
			get { _ = NewLeaderGuid; return NewLeaderGuidHasVal; }
		}
	}

	/// <summary>
	/// LeaderGuid is marked required, and MemberList is an optional list of longs created empty.
	/// </summary>
	[global::MessageAttribute((ushort)409)]
	[ProtoBuf.ProtoContract()]
	public class GC_LeaderChange {
		public GC_LeaderChange() {
		}
		
		private bool LeaderGuidHasVal = false;
		public long _LeaderGuid;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long LeaderGuid {
			get { return _LeaderGuid; }
			set { _LeaderGuid = value; LeaderGuidHasVal = true; }
		}
		public bool LeaderGuidSpecified {
			get { _ = LeaderGuid; return LeaderGuidHasVal; }
		}
		/// <summary>
		/// A repeated long member with no flag; the list starts empty rather than null.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = false, TypeName = "Shark.long")]
		public List<long> MemberList = new List<long>();
	}

	/// <summary>
	/// Position is a plain int with no range check here.
	/// </summary>
	[global::MessageAttribute((ushort)410)]
	[ProtoBuf.ProtoContract()]
	public class CG_ChangeMemberPosition_Ask {
		public CG_ChangeMemberPosition_Ask() {
		}
		
		private bool UserGuidHasVal = false;
		public long _UserGuid;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long UserGuid {
			get { return _UserGuid; }
			set { _UserGuid = value; UserGuidHasVal = true; }
		}
		public bool UserGuidSpecified {
			get { _ = UserGuid; return UserGuidHasVal; }
		}
		
		private bool PositionHasVal = false;
		public int _Position;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Position {
			get { return _Position; }
			set { _Position = value; PositionHasVal = true; }
		}
		public bool PositionSpecified {
			get { _ = Position; return PositionHasVal; }
		}
	}

	/// <summary>
	/// Same member numbers and types as CG_ChangeMemberPosition_Ask: a long under 1 and an int
	/// under 2, both marked required.
	/// </summary>
	[global::MessageAttribute((ushort)411)]
	[ProtoBuf.ProtoContract()]
	public class GC_MemberPosChange {
		public GC_MemberPosChange() {
		}
		
		private bool UserGuidHasVal = false;
		public long _UserGuid;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long UserGuid {
			get { return _UserGuid; }
			set { _UserGuid = value; UserGuidHasVal = true; }
		}
		public bool UserGuidSpecified {
			get { _ = UserGuid; return UserGuidHasVal; }
		}
		
		private bool PositionHasVal = false;
		public int _Position;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Position {
			get { return _Position; }
			set { _Position = value; PositionHasVal = true; }
		}
		public bool PositionSpecified {
			get { _ = Position; return PositionHasVal; }
		}
	}

	/// <summary>
	/// Declares no members, so its serialized body is empty.
	/// </summary>
	[global::MessageAttribute((ushort)412)]
	[ProtoBuf.ProtoContract()]
	public class CG_RequestBecomeLeader_Ask {
		public CG_RequestBecomeLeader_Ask() {
		}
	}

}
