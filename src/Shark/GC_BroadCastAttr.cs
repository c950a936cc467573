/*
 * Holds the state of one game object as a protobuf-net message: sixty single-valued members on
 * tags 1 to 63, and four repeated lists on tags 16, 17, 24 and 64. Each single-valued member has a
 * public backing field, a private HasVal flag and a property carrying the ProtoMember tag. The
 * property setter stores the value and raises the flag, and a read-only Specified property reports
 * the flag back. protobuf-net's Specified convention uses that property to decide whether a member
 * is written. So a sender emits only what it assigned through properties, and a receiver can tell
 * which members arrived.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Shark{
	/// <summary>
	/// Attaches the ushort 79 to the class through MessageAttribute; it is the only attribute here
	/// that is not protobuf-net's.
	/// </summary>
	[global::MessageAttribute((ushort)79)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_BroadCastAttr {
		
		/// <summary>
		/// The backing field is public, so code can write it directly. A direct write to _ObjId
		/// changes the value without raising ObjIdHasVal, so ObjIdSpecified keeps its old answer.
		/// Every other member follows this same field, flag and property pattern.
		/// </summary>
		public int _ObjId;
		/// <summary>
		/// Starts false on every new instance. No code in this class ever sets it back to false.
		/// Once any value is assigned through the property, the member stays specified for the life
		/// of the object, so a reused instance still reports members set for an earlier message.
		/// </summary>
		private bool ObjIdHasVal = false;
		
		/// <summary>
		/// Tag 1 is the only member declared with IsRequired = true; every other single-valued
		/// member uses IsRequired = false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ObjId {
			get { return _ObjId; }
			// Raises the flag on every assignment, whatever the value. Setting ObjId to 0
			// therefore still makes ObjIdSpecified true, which lets a zero that was sent be told
			// apart from a member that was never set.
			set {
				_ObjId = value;
				ObjIdHasVal = true;
			}
		}
		/// <summary>
		/// Read-only and returns the flag unchanged. When protobuf-net fills this object, it
		/// assigns each member that arrived through its property setter. That raises the flag, so
		/// after deserialization the property reports true exactly for members present in the
		/// stream.
		/// </summary>
		public bool ObjIdSpecified {
			get { return ObjIdHasVal; }
		}
		
		public int _KillerObjId;
		private bool KillerObjIdHasVal = false;
		
		/// <summary>
		/// Optional tag 2. For example, a new instance with KillerObjId = 0 assigned has
		/// KillerObjIdSpecified true and is written with the value 0. A new instance that never
		/// assigns it has KillerObjIdSpecified false, and the member is left out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int KillerObjId {
			get { return _KillerObjId; }
			set {
				_KillerObjId = value;
				KillerObjIdHasVal = true;
			}
		}
		public bool KillerObjIdSpecified {
			get { return KillerObjIdHasVal; }
		}
		
		public bool _IsDie;
		private bool IsDieHasVal = false;
		
		/// <summary>
		/// For bool members, false is a real value once assigned. IsDie = false raises IsDieHasVal
		/// just as true would, so the receiver sees an explicit false rather than an absent member.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public bool IsDie {
			get { return _IsDie; }
			set {
				_IsDie = value;
				IsDieHasVal = true;
			}
		}
		public bool IsDieSpecified {
			get { return IsDieHasVal; }
		}
		
		public int _ModleId;
		private bool ModleIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int ModleId {
			get { return _ModleId; }
			set {
				_ModleId = value;
				ModleIdHasVal = true;
			}
		}
		public bool ModleIdSpecified {
			get { return ModleIdHasVal; }
		}
		
		public int _WeaponId;
		private bool WeaponIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int WeaponId {
			get { return _WeaponId; }
			set {
				_WeaponId = value;
				WeaponIdHasVal = true;
			}
		}
		public bool WeaponIdSpecified {
			get { return WeaponIdHasVal; }
		}
		
		public int _CampId;
		private bool CampIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public int CampId {
			get { return _CampId; }
			set {
				_CampId = value;
				CampIdHasVal = true;
			}
		}
		public bool CampIdSpecified {
			get { return CampIdHasVal; }
		}
		
		public int _MoveSpeed;
		private bool MoveSpeedHasVal = false;
		
		/// <summary>
		/// An int member with no range check. Negative values and int.MaxValue are stored and
		/// flagged like any other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public int MoveSpeed {
			get { return _MoveSpeed; }
			set {
				_MoveSpeed = value;
				MoveSpeedHasVal = true;
			}
		}
		public bool MoveSpeedSpecified {
			get { return MoveSpeedHasVal; }
		}
		
		public int _CombatState;
		private bool CombatStateHasVal = false;
		
		[global::ProtoBuf.ProtoMember(8, IsRequired = false)]
		public int CombatState {
			get { return _CombatState; }
			set {
				_CombatState = value;
				CombatStateHasVal = true;
			}
		}
		public bool CombatStateSpecified {
			get { return CombatStateHasVal; }
		}
		
		public bool _IsReLive;
		private bool IsReLiveHasVal = false;
		
		[global::ProtoBuf.ProtoMember(9, IsRequired = false)]
		public bool IsReLive {
			get { return _IsReLive; }
			set {
				_IsReLive = value;
				IsReLiveHasVal = true;
			}
		}
		public bool IsReLiveSpecified {
			get { return IsReLiveHasVal; }
		}
		
		public int _RealmBigLevel;
		private bool RealmBigLevelHasVal = false;
		
		/// <summary>
		/// RealmBigLevel and RealmSmallLevel keep separate flags. Assigning one does not mark the
		/// other, so a sender can send either one alone.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false)]
		public int RealmBigLevel {
			get { return _RealmBigLevel; }
			set {
				_RealmBigLevel = value;
				RealmBigLevelHasVal = true;
			}
		}
		public bool RealmBigLevelSpecified {
			get { return RealmBigLevelHasVal; }
		}
		
		public int _RealmSmallLevel;
		private bool RealmSmallLevelHasVal = false;
		
		[global::ProtoBuf.ProtoMember(11, IsRequired = false)]
		public int RealmSmallLevel {
			get { return _RealmSmallLevel; }
			set {
				_RealmSmallLevel = value;
				RealmSmallLevelHasVal = true;
			}
		}
		public bool RealmSmallLevelSpecified {
			get { return RealmSmallLevelHasVal; }
		}
		
		public int _WingId;
		private bool WingIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(12, IsRequired = false)]
		public int WingId {
			get { return _WingId; }
			set {
				_WingId = value;
				WingIdHasVal = true;
			}
		}
		public bool WingIdSpecified {
			get { return WingIdHasVal; }
		}
		
		public int _TitleId;
		private bool TitleIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(13, IsRequired = false)]
		public int TitleId {
			get { return _TitleId; }
			set {
				_TitleId = value;
				TitleIdHasVal = true;
			}
		}
		public bool TitleIdSpecified {
			get { return TitleIdHasVal; }
		}
		
		public int _PoseId;
		private bool PoseIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(14, IsRequired = false)]
		public int PoseId {
			get { return _PoseId; }
			set {
				_PoseId = value;
				PoseIdHasVal = true;
			}
		}
		public bool PoseIdSpecified {
			get { return PoseIdHasVal; }
		}
		
		public int _BindParent;
		private bool BindParentHasVal = false;
		
		/// <summary>
		/// BindParent on tag 15 and BindType on tag 18 are independent. Nothing here links their
		/// flags or the two child lists between them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired = false)]
		public int BindParent {
			get { return _BindParent; }
			set {
				_BindParent = value;
				BindParentHasVal = true;
			}
		}
		public bool BindParentSpecified {
			get { return BindParentHasVal; }
		}
		
		/// <summary>
		/// A repeated member with no HasVal flag or Specified property. It starts as an empty list,
		/// and an empty list puts no entries on the wire. Adding ints through the list fills it; a
		/// receiver finds the list empty when none arrived.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, TypeName = "Shark.int")]
		public List<int> AddBindChildren = new List<int>();
		
		/// <summary>
		/// The name is spelled DeleteBindChildrean and must stay as it stands for code that uses
		/// it. Tag 17 is what peers match on. Nothing stops the same int from appearing both here
		/// and in AddBindChildren.
		/// </summary>
		[global::ProtoBuf.ProtoMember(17, TypeName = "Shark.int")]
		public List<int> DeleteBindChildrean = new List<int>();
		
		public int _BindType;
		private bool BindTypeHasVal = false;
		
		[global::ProtoBuf.ProtoMember(18, IsRequired = false)]
		public int BindType {
			get { return _BindType; }
			set {
				_BindType = value;
				BindTypeHasVal = true;
			}
		}
		public bool BindTypeSpecified {
			get { return BindTypeHasVal; }
		}
		
		public int _BianShenId;
		private bool BianShenIdHasVal = false;
		
		/// <summary>
		/// Follows the same pattern on tag 19. Assigning BianShenId sets only BianShenIdHasVal, and
		/// it stays set from then on.
		/// </summary>
		[global::ProtoBuf.ProtoMember(19, IsRequired = false)]
		public int BianShenId {
			get { return _BianShenId; }
			set {
				_BianShenId = value;
				BianShenIdHasVal = true;
			}
		}
		public bool BianShenIdSpecified {
			get { return BianShenIdHasVal; }
		}
		
		public int _TeamId;
		private bool TeamIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(20, IsRequired = false)]
		public int TeamId {
			get { return _TeamId; }
			set {
				_TeamId = value;
				TeamIdHasVal = true;
			}
		}
		public bool TeamIdSpecified {
			get { return TeamIdHasVal; }
		}
		
		public int _SkillExId;
		private bool SkillExIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(21, IsRequired = false)]
		public int SkillExId {
			get { return _SkillExId; }
			set {
				_SkillExId = value;
				SkillExIdHasVal = true;
			}
		}
		public bool SkillExIdSpecified {
			get { return SkillExIdHasVal; }
		}
		
		public int _SkillTargetId;
		private bool SkillTargetIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(22, IsRequired = false)]
		public int SkillTargetId {
			get { return _SkillTargetId; }
			set {
				_SkillTargetId = value;
				SkillTargetIdHasVal = true;
			}
		}
		public bool SkillTargetIdSpecified {
			get { return SkillTargetIdHasVal; }
		}
		
		public bool _AvatarColorChange;
		private bool AvatarColorChangeHasVal = false;
		
		/// <summary>
		/// AvatarColorChange and the AvatarColorInfo list on tag 24 are separate members. Setting
		/// the flag does not fill the list, and filling the list does not set the flag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(23, IsRequired = false)]
		public bool AvatarColorChange {
			get { return _AvatarColorChange; }
			set {
				_AvatarColorChange = value;
				AvatarColorChangeHasVal = true;
			}
		}
		public bool AvatarColorChangeSpecified {
			get { return AvatarColorChangeHasVal; }
		}
		
		/// <summary>
		/// A repeated member of AvatarColorInfo messages, which is the same name as its element
		/// type. It starts empty and has no Specified property.
		/// </summary>
		[global::ProtoBuf.ProtoMember(24, TypeName = "Shark.AvatarColorInfo")]
		public List<AvatarColorInfo> AvatarColorInfo = new List<AvatarColorInfo>();
		
		public int _BoardTeamShipId;
		private bool BoardTeamShipIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(25, IsRequired = false)]
		public int BoardTeamShipId {
			get { return _BoardTeamShipId; }
			set {
				_BoardTeamShipId = value;
				BoardTeamShipIdHasVal = true;
			}
		}
		public bool BoardTeamShipIdSpecified {
			get { return BoardTeamShipIdHasVal; }
		}
		
		public int _PkValue;
		private bool PkValueHasVal = false;
		
		[global::ProtoBuf.ProtoMember(26, IsRequired = false)]
		public int PkValue {
			get { return _PkValue; }
			set {
				_PkValue = value;
				PkValueHasVal = true;
			}
		}
		public bool PkValueSpecified {
			get { return PkValueHasVal; }
		}
		
		public int _GroupPointModelId;
		private bool GroupPointModelIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(27, IsRequired = false)]
		public int GroupPointModelId {
			get { return _GroupPointModelId; }
			set {
				_GroupPointModelId = value;
				GroupPointModelIdHasVal = true;
			}
		}
		public bool GroupPointModelIdSpecified {
			get { return GroupPointModelIdHasVal; }
		}
		
		public int _ActiveBloodAwakenId;
		private bool ActiveBloodAwakenIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(28, IsRequired = false)]
		public int ActiveBloodAwakenId {
			get { return _ActiveBloodAwakenId; }
			set {
				_ActiveBloodAwakenId = value;
				ActiveBloodAwakenIdHasVal = true;
			}
		}
		public bool ActiveBloodAwakenIdSpecified {
			get { return ActiveBloodAwakenIdHasVal; }
		}
		
		public long _GuildGuid;
		private bool GuildGuidHasVal = false;
		
		/// <summary>
		/// A 64-bit member; the other long member is ShowWarPetGuid. It keeps the full long range,
		/// unlike the int members around it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(29, IsRequired = false)]
		public long GuildGuid {
			get { return _GuildGuid; }
			set {
				_GuildGuid = value;
				GuildGuidHasVal = true;
			}
		}
		public bool GuildGuidSpecified {
			get { return GuildGuidHasVal; }
		}
		
		public string _GuildName;
		private bool GuildNameHasVal = false;
		
		/// <summary>
		/// The only string member. Its backing field starts as null, not as an empty string.
		/// </summary>
		[global::ProtoBuf.ProtoMember(30, IsRequired = false)]
		public string GuildName {
			get { return _GuildName; }
			set {
				_GuildName = value;
				GuildNameHasVal = true;
			}
		}
		public bool GuildNameSpecified {
			// The only Specified property that checks the value as well as the flag. Assigning
			// GuildName = null raises GuildNameHasVal, yet GuildNameSpecified stays false, so a
			// null name is never written. Assigning any non-null string, including an empty one,
			// makes it true.
			get { return GuildNameHasVal && GuildName != default(string); }
		}
		
		public int _GuildPosition;
		private bool GuildPositionHasVal = false;
		
		[global::ProtoBuf.ProtoMember(31, IsRequired = false)]
		public int GuildPosition {
			get { return _GuildPosition; }
			set {
				_GuildPosition = value;
				GuildPositionHasVal = true;
			}
		}
		public bool GuildPositionSpecified {
			get { return GuildPositionHasVal; }
		}
		
		public int _PvpCamp;
		private bool PvpCampHasVal = false;
		
		[global::ProtoBuf.ProtoMember(32, IsRequired = false)]
		public int PvpCamp {
			get { return _PvpCamp; }
			set {
				_PvpCamp = value;
				PvpCampHasVal = true;
			}
		}
		public bool PvpCampSpecified {
			get { return PvpCampHasVal; }
		}
		
		public int _WorldBossAwardObjId;
		private bool WorldBossAwardObjIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(33, IsRequired = false)]
		public int WorldBossAwardObjId {
			get { return _WorldBossAwardObjId; }
			set {
				_WorldBossAwardObjId = value;
				WorldBossAwardObjIdHasVal = true;
			}
		}
		public bool WorldBossAwardObjIdSpecified {
			get { return WorldBossAwardObjIdHasVal; }
		}
		
		public int _ChangeJobLevel;
		private bool ChangeJobLevelHasVal = false;
		
		[global::ProtoBuf.ProtoMember(34, IsRequired = false)]
		public int ChangeJobLevel {
			get { return _ChangeJobLevel; }
			set {
				_ChangeJobLevel = value;
				ChangeJobLevelHasVal = true;
			}
		}
		public bool ChangeJobLevelSpecified {
			get { return ChangeJobLevelHasVal; }
		}
		
		public int _ShowStarSoulId;
		private bool ShowStarSoulIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(35, IsRequired = false)]
		public int ShowStarSoulId {
			get { return _ShowStarSoulId; }
			set {
				_ShowStarSoulId = value;
				ShowStarSoulIdHasVal = true;
			}
		}
		public bool ShowStarSoulIdSpecified {
			get { return ShowStarSoulIdHasVal; }
		}
		
		public int _StarCount;
		private bool StarCountHasVal = false;
		
		[global::ProtoBuf.ProtoMember(36, IsRequired = false)]
		public int StarCount {
			get { return _StarCount; }
			set {
				_StarCount = value;
				StarCountHasVal = true;
			}
		}
		public bool StarCountSpecified {
			get { return StarCountHasVal; }
		}
		
		public bool _IsStun;
		private bool IsStunHasVal = false;
		
		/// <summary>
		/// IsStun, IsJump, IsFrozen and the other bool members each have their own flag. Sending
		/// one state does not imply a value for the others, and unsent ones stay false with
		/// Specified false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(37, IsRequired = false)]
		public bool IsStun {
			get { return _IsStun; }
			set {
				_IsStun = value;
				IsStunHasVal = true;
			}
		}
		public bool IsStunSpecified {
			get { return IsStunHasVal; }
		}
		
		public bool _IsJump;
		private bool IsJumpHasVal = false;
		
		[global::ProtoBuf.ProtoMember(38, IsRequired = false)]
		public bool IsJump {
			get { return _IsJump; }
			set {
				_IsJump = value;
				IsJumpHasVal = true;
			}
		}
		public bool IsJumpSpecified {
			get { return IsJumpHasVal; }
		}
		
		public int _HeadWear;
		private bool HeadWearHasVal = false;
		
		[global::ProtoBuf.ProtoMember(39, IsRequired = false)]
		public int HeadWear {
			get { return _HeadWear; }
			set {
				_HeadWear = value;
				HeadWearHasVal = true;
			}
		}
		public bool HeadWearSpecified {
			get { return HeadWearHasVal; }
		}
		
		public int _TalkBubbleID;
		private bool TalkBubbleIDHasVal = false;
		
		[global::ProtoBuf.ProtoMember(40, IsRequired = false)]
		public int TalkBubbleID {
			get { return _TalkBubbleID; }
			set {
				_TalkBubbleID = value;
				TalkBubbleIDHasVal = true;
			}
		}
		public bool TalkBubbleIDSpecified {
			get { return TalkBubbleIDHasVal; }
		}
		
		public int _XingHunSelectId;
		private bool XingHunSelectIdHasVal = false;
		
		/// <summary>
		/// Tag 41, and another optional int with its own flag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(41, IsRequired = false)]
		public int XingHunSelectId {
			get { return _XingHunSelectId; }
			set {
				_XingHunSelectId = value;
				XingHunSelectIdHasVal = true;
			}
		}
		public bool XingHunSelectIdSpecified {
			get { return XingHunSelectIdHasVal; }
		}
		
		public int _ChiJiRankId;
		private bool ChiJiRankIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(42, IsRequired = false)]
		public int ChiJiRankId {
			get { return _ChiJiRankId; }
			set {
				_ChiJiRankId = value;
				ChiJiRankIdHasVal = true;
			}
		}
		public bool ChiJiRankIdSpecified {
			get { return ChiJiRankIdHasVal; }
		}
		
		public bool _IsChiJiRuMo;
		private bool IsChiJiRuMoHasVal = false;
		
		[global::ProtoBuf.ProtoMember(43, IsRequired = false)]
		public bool IsChiJiRuMo {
			get { return _IsChiJiRuMo; }
			set {
				_IsChiJiRuMo = value;
				IsChiJiRuMoHasVal = true;
			}
		}
		public bool IsChiJiRuMoSpecified {
			get { return IsChiJiRuMoHasVal; }
		}
		
		public int _PassiveSkill;
		private bool PassiveSkillHasVal = false;
		
		[global::ProtoBuf.ProtoMember(44, IsRequired = false)]
		public int PassiveSkill {
			get { return _PassiveSkill; }
			set {
				_PassiveSkill = value;
				PassiveSkillHasVal = true;
			}
		}
		public bool PassiveSkillSpecified {
			get { return PassiveSkillHasVal; }
		}
		
		public int _ShowCharSouId;
		private bool ShowCharSouIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(45, IsRequired = false)]
		public int ShowCharSouId {
			get { return _ShowCharSouId; }
			set {
				_ShowCharSouId = value;
				ShowCharSouIdHasVal = true;
			}
		}
		public bool ShowCharSouIdSpecified {
			get { return ShowCharSouIdHasVal; }
		}
		
		public int _HairId;
		private bool HairIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(46, IsRequired = false)]
		public int HairId {
			get { return _HairId; }
			set {
				_HairId = value;
				HairIdHasVal = true;
			}
		}
		public bool HairIdSpecified {
			get { return HairIdHasVal; }
		}
		
		public int _FreeVipLevel;
		private bool FreeVipLevelHasVal = false;
		
		[global::ProtoBuf.ProtoMember(47, IsRequired = false)]
		public int FreeVipLevel {
			get { return _FreeVipLevel; }
			set {
				_FreeVipLevel = value;
				FreeVipLevelHasVal = true;
			}
		}
		public bool FreeVipLevelSpecified {
			get { return FreeVipLevelHasVal; }
		}
		
		public bool _IsDieAndBlood;
		private bool IsDieAndBloodHasVal = false;
		
		[global::ProtoBuf.ProtoMember(48, IsRequired = false)]
		public bool IsDieAndBlood {
			get { return _IsDieAndBlood; }
			set {
				_IsDieAndBlood = value;
				IsDieAndBloodHasVal = true;
			}
		}
		public bool IsDieAndBloodSpecified {
			get { return IsDieAndBloodHasVal; }
		}
		
		public bool _IsLingGangCD;
		private bool IsLingGangCDHasVal = false;
		
		[global::ProtoBuf.ProtoMember(49, IsRequired = false)]
		public bool IsLingGangCD {
			get { return _IsLingGangCD; }
			set {
				_IsLingGangCD = value;
				IsLingGangCDHasVal = true;
			}
		}
		public bool IsLingGangCDSpecified {
			get { return IsLingGangCDHasVal; }
		}
		
		public int _LingGangStepLevel;
		private bool LingGangStepLevelHasVal = false;
		
		[global::ProtoBuf.ProtoMember(50, IsRequired = false)]
		public int LingGangStepLevel {
			get { return _LingGangStepLevel; }
			set {
				_LingGangStepLevel = value;
				LingGangStepLevelHasVal = true;
			}
		}
		public bool LingGangStepLevelSpecified {
			get { return LingGangStepLevelHasVal; }
		}
		
		public bool _bAction;
		private bool bActionHasVal = false;
		
		/// <summary>
		/// Follows the same pattern despite the lowercase prefix. The property bAction on tag 51
		/// pairs with bActionSpecified, and assigning false still marks it specified.
		/// </summary>
		[global::ProtoBuf.ProtoMember(51, IsRequired = false)]
		public bool bAction {
			get { return _bAction; }
			set {
				_bAction = value;
				bActionHasVal = true;
			}
		}
		public bool bActionSpecified {
			get { return bActionHasVal; }
		}
		
		public bool _IsFrozen;
		private bool IsFrozenHasVal = false;
		
		[global::ProtoBuf.ProtoMember(52, IsRequired = false)]
		public bool IsFrozen {
			get { return _IsFrozen; }
			set {
				_IsFrozen = value;
				IsFrozenHasVal = true;
			}
		}
		public bool IsFrozenSpecified {
			get { return IsFrozenHasVal; }
		}
		
		public int _Menpai;
		private bool MenpaiHasVal = false;
		
		[global::ProtoBuf.ProtoMember(53, IsRequired = false)]
		public int Menpai {
			get { return _Menpai; }
			set {
				_Menpai = value;
				MenpaiHasVal = true;
			}
		}
		public bool MenpaiSpecified {
			get { return MenpaiHasVal; }
		}
		
		public int _Sex;
		private bool SexHasVal = false;
		
		/// <summary>
		/// Optional int on tag 54. As with every int member here, assigning 0 makes it specified.
		/// </summary>
		[global::ProtoBuf.ProtoMember(54, IsRequired = false)]
		public int Sex {
			get { return _Sex; }
			set {
				_Sex = value;
				SexHasVal = true;
			}
		}
		public bool SexSpecified {
			get { return SexHasVal; }
		}
		
		/// <summary>
		/// Holds a reference to a nested SMDKneadFaceFinalData message, and the setter stores that
		/// reference as given. Changes made to that object after assignment therefore show up when
		/// this message is serialized.
		/// </summary>
		public SMDKneadFaceFinalData _KneadFaceFinalData;
		private bool KneadFaceFinalDataHasVal = false;
		
		[global::ProtoBuf.ProtoMember(55, IsRequired = false)]
		public SMDKneadFaceFinalData KneadFaceFinalData {
			get { return _KneadFaceFinalData; }
			set {
				_KneadFaceFinalData = value;
				KneadFaceFinalDataHasVal = true;
			}
		}
		public bool KneadFaceFinalDataSpecified {
			// Checks the reference as well as the flag, like GuildNameSpecified. Assigning null
			// raises KneadFaceFinalDataHasVal, but the member still reports false and is not
			// written. Only a non-null object that was assigned through the property is sent.
			get { return KneadFaceFinalData != null && KneadFaceFinalDataHasVal; }
		}
		
		public bool _Confinement;
		private bool ConfinementHasVal = false;
		
		[global::ProtoBuf.ProtoMember(56, IsRequired = false)]
		public bool Confinement {
			get { return _Confinement; }
			set {
				_Confinement = value;
				ConfinementHasVal = true;
			}
		}
		public bool ConfinementSpecified {
			get { return ConfinementHasVal; }
		}
		
		public int _ShowWarPetId;
		private bool ShowWarPetIdHasVal = false;
		
		/// <summary>
		/// ShowWarPetId on tag 57 and ShowWarPetGuid on tag 58 are flagged separately, so a sender
		/// can set either one without the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(57, IsRequired = false)]
		public int ShowWarPetId {
			get { return _ShowWarPetId; }
			set {
				_ShowWarPetId = value;
				ShowWarPetIdHasVal = true;
			}
		}
		public bool ShowWarPetIdSpecified {
			get { return ShowWarPetIdHasVal; }
		}
		
		public long _ShowWarPetGuid;
		private bool ShowWarPetGuidHasVal = false;
		
		/// <summary>
		/// The second 64-bit member. It follows the same pattern as GuildGuid.
		/// </summary>
		[global::ProtoBuf.ProtoMember(58, IsRequired = false)]
		public long ShowWarPetGuid {
			get { return _ShowWarPetGuid; }
			set {
				_ShowWarPetGuid = value;
				ShowWarPetGuidHasVal = true;
			}
		}
		public bool ShowWarPetGuidSpecified {
			get { return ShowWarPetGuidHasVal; }
		}
		
		public int _SubmitType;
		private bool SubmitTypeHasVal = false;
		
		[global::ProtoBuf.ProtoMember(59, IsRequired = false)]
		public int SubmitType {
			get { return _SubmitType; }
			set {
				_SubmitType = value;
				SubmitTypeHasVal = true;
			}
		}
		public bool SubmitTypeSpecified {
			get { return SubmitTypeHasVal; }
		}
		
		public int _GroupPointCamp;
		private bool GroupPointCampHasVal = false;
		
		/// <summary>
		/// GroupPointCamp on tag 60 is separate from GroupPointModelId on tag 27, and from CampId
		/// and PvpCamp. Each keeps its own flag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(60, IsRequired = false)]
		public int GroupPointCamp {
			get { return _GroupPointCamp; }
			set {
				_GroupPointCamp = value;
				GroupPointCampHasVal = true;
			}
		}
		public bool GroupPointCampSpecified {
			get { return GroupPointCampHasVal; }
		}
		
		public int _ShenYuFengHaoId;
		private bool ShenYuFengHaoIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(61, IsRequired = false)]
		public int ShenYuFengHaoId {
			get { return _ShenYuFengHaoId; }
			set {
				_ShenYuFengHaoId = value;
				ShenYuFengHaoIdHasVal = true;
			}
		}
		public bool ShenYuFengHaoIdSpecified {
			get { return ShenYuFengHaoIdHasVal; }
		}
		
		public int _BloodLongHunId;
		private bool BloodLongHunIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(62, IsRequired = false)]
		public int BloodLongHunId {
			get { return _BloodLongHunId; }
			set {
				_BloodLongHunId = value;
				BloodLongHunIdHasVal = true;
			}
		}
		public bool BloodLongHunIdSpecified {
			get { return BloodLongHunIdHasVal; }
		}
		
		public int _RuleAura;
		private bool RuleAuraHasVal = false;
		
		/// <summary>
		/// Tag 63 is the last single-valued member. Tags run from 1 to 64 with no gaps, so a new
		/// member needs 65 or above, and changing an existing tag breaks agreement with peers that
		/// use the old one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(63, IsRequired = false)]
		public int RuleAura {
			get { return _RuleAura; }
			set {
				_RuleAura = value;
				RuleAuraHasVal = true;
			}
		}
		public bool RuleAuraSpecified {
			get { return RuleAuraHasVal; }
		}
		
		/// <summary>
		/// The last repeated int list, on tag 64. Like the other three lists it is a public field
		/// that starts empty and carries no Specified flag, so the only way to send nothing is to
		/// leave it empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(64, TypeName = "Shark.int")]
		public List<int> LingJiang = new List<int>();
	}
	

}
