/*
 * Declares protobuf-net message contracts, each tagged with a numeric message id from 603 to 612
 * through MessageAttribute. Nearly every scalar member follows one pattern: a public backing
 * field, a private flag, a property whose setter stores the value and raises the flag, and a
 * read-only XxxSpecified property. protobuf-net checks XxxSpecified to decide whether to write
 * that member. Deserialization assigns through the setters, so a decoded message also reports
 * which fields arrived. Two classes carry no fields and are told apart only by their id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;
using Shark;
namespace Shark
{
	/// <summary>
	/// Message id 603. All six members are optional, so a sender can fill only some of them. A
	/// field that was not sent reads as 0 or false, and only its Specified property tells that
	/// apart from a 0 or false that was actually sent.
	/// </summary>
	[global::MessageAttribute((ushort)603)]
	[ProtoBuf.ProtoContract()]
	public  class GC_OnDebuff
	{
		/// <summary>
		/// Empty constructor: every HasVal flag starts false, so a new instance reports each member
		/// as absent until its property is assigned.
		/// </summary>
		public GC_OnDebuff(){}
		/// <summary>
		/// Public backing field. Assigning it directly skips the setter, so LimitIdHasVal stays
		/// false and LimitIdSpecified still reports the value as absent, and the value is not
		/// written.
		/// </summary>
		public int _LimitId;
		/// <summary>
		/// No member of this class resets this flag to false, so once the property has been
		/// assigned the field stays marked as present for the life of the object.
		/// </summary>
		private bool LimitIdHasVal = false;
		[ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int LimitId
		{
			get{return _LimitId;}
			set
			{
				// Any assignment marks the field present, including the default. After LimitId =
				// 0, LimitIdSpecified is true and the 0 is serialized; if LimitId is never
				// assigned, it is left out of the encoded message.
				_LimitId = value;
				LimitIdHasVal=true;
			}
		}
		/// <summary>
		/// protobuf-net treats a public bool named after a member plus Specified as that member's
		/// presence test. For this value-typed member it returns the flag alone, so the stored
		/// number plays no part in the answer.
		/// </summary>
		public bool LimitIdSpecified { get { var x = LimitId; return LimitIdHasVal; } }

		public bool _LimitState;
		private bool LimitStateHasVal = false;
		[ProtoBuf.ProtoMember(2, IsRequired = false)]
		public bool LimitState
		{
			get{return _LimitState;}
			set
			{
				_LimitState = value;
				LimitStateHasVal=true;
			}
		}
		public bool LimitStateSpecified { get { var x = LimitState; return LimitStateHasVal; } }

		public long _LimitStateDuration;
		private bool LimitStateDurationHasVal = false;
		[ProtoBuf.ProtoMember(3, IsRequired = false)]
		public long LimitStateDuration
		{
			get{return _LimitStateDuration;}
			set
			{
				_LimitStateDuration = value;
				LimitStateDurationHasVal=true;
			}
		}
		public bool LimitStateDurationSpecified { get { var x = LimitStateDuration; return LimitStateDurationHasVal; } }

		public int _AnimaState;
		private bool AnimaStateHasVal = false;
		[ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int AnimaState
		{
			get{return _AnimaState;}
			set
			{
				_AnimaState = value;
				AnimaStateHasVal=true;
			}
		}
		public bool AnimaStateSpecified { get { var x = AnimaState; return AnimaStateHasVal; } }

		public int _AnimaId;
		private bool AnimaIdHasVal = false;
		[ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int AnimaId
		{
			get{return _AnimaId;}
			set
			{
				_AnimaId = value;
				AnimaIdHasVal=true;
			}
		}
		public bool AnimaIdSpecified { get { var x = AnimaId; return AnimaIdHasVal; } }

		public bool _Action;
		private bool ActionHasVal = false;
		[ProtoBuf.ProtoMember(6, IsRequired = false)]
		public bool Action
		{
			get{return _Action;}
			set
			{
				_Action = value;
				ActionHasVal=true;
			}
		}
		public bool ActionSpecified { get { var x = Action; return ActionHasVal; } }

	}
	/// <summary>
	/// Message id 604 with a single member marked IsRequired = true. Its Specified property still
	/// follows the assignment flag, so a freshly constructed instance reports SceneIdSpecified as
	/// false until SceneId is set through the property.
	/// </summary>
	[global::MessageAttribute((ushort)604)]
	[ProtoBuf.ProtoContract()]
	public  class CG_ReconnectCreateObj_Ask
	{
		public CG_ReconnectCreateObj_Ask(){}
		public int _SceneId;
		private bool SceneIdHasVal = false;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int SceneId
		{
			get{return _SceneId;}
			set
			{
				_SceneId = value;
				SceneIdHasVal=true;
			}
		}
		public bool SceneIdSpecified { get { var x = SceneId; return SceneIdHasVal; } }

	}
	/// <summary>
	/// Message ids 605 and 606 declare no members, so an instance carries no payload and only the
	/// id on its attribute distinguishes it.
	/// </summary>
	[global::MessageAttribute((ushort)605)]
	[ProtoBuf.ProtoContract()]
	public  class GC_RequestMarryTwice_Ask
	{
		public GC_RequestMarryTwice_Ask(){}
	}
	[global::MessageAttribute((ushort)606)]
	[ProtoBuf.ProtoContract()]
	public  class CG_RequestMarryTwice_Ret
	{
		public CG_RequestMarryTwice_Ret(){}
	}
	/// <summary>
	/// Message id 607; all six members are marked required. For the string member and the
	/// SMDKneadFaceFinalData member, the Specified property also requires a non-null value, so
	/// assigning null sets the flag but still reports the member as absent.
	/// </summary>
	[global::MessageAttribute((ushort)607)]
	[ProtoBuf.ProtoContract()]
	public  class GC_MarrySuccess
	{
		public GC_MarrySuccess(){}
		public string _PartnerName;
		private bool PartnerNameHasVal = false;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public string PartnerName
		{
			get{return _PartnerName;}
			set
			{
				_PartnerName = value;
				PartnerNameHasVal=true;
			}
		}
		/// <summary>
		/// Example: after PartnerName = null, PartnerNameHasVal is true, but this returns false
		/// because x is null, so the name is not written.
		/// </summary>
		public bool PartnerNameSpecified { get { var x = PartnerName; return PartnerNameHasVal && x != null; } }

		public long _PartnerGuid;
		private bool PartnerGuidHasVal = false;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long PartnerGuid
		{
			get{return _PartnerGuid;}
			set
			{
				_PartnerGuid = value;
				PartnerGuidHasVal=true;
			}
		}
		public bool PartnerGuidSpecified { get { var x = PartnerGuid; return PartnerGuidHasVal; } }

		public int _PartnerMenPai;
		private bool PartnerMenPaiHasVal = false;
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int PartnerMenPai
		{
			get{return _PartnerMenPai;}
			set
			{
				_PartnerMenPai = value;
				PartnerMenPaiHasVal=true;
			}
		}
		public bool PartnerMenPaiSpecified { get { var x = PartnerMenPai; return PartnerMenPaiHasVal; } }

		/// <summary>
		/// Nested contract type. Its own fields are encoded inside member 4, and only when
		/// PartnerKneadfaceDataSpecified is true, which needs both an assignment and a non-null
		/// object.
		/// </summary>
		public SMDKneadFaceFinalData _PartnerKneadfaceData;
		private bool PartnerKneadfaceDataHasVal = false;
		[ProtoBuf.ProtoMember(4, IsRequired = true)]
		public SMDKneadFaceFinalData PartnerKneadfaceData
		{
			get{return _PartnerKneadfaceData;}
			set
			{
				_PartnerKneadfaceData = value;
				PartnerKneadfaceDataHasVal=true;
			}
		}
		public bool PartnerKneadfaceDataSpecified { get { var x = PartnerKneadfaceData; return PartnerKneadfaceDataHasVal && x != null; } }

		public int _PartnerHair;
		private bool PartnerHairHasVal = false;
		[ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int PartnerHair
		{
			get{return _PartnerHair;}
			set
			{
				_PartnerHair = value;
				PartnerHairHasVal=true;
			}
		}
		public bool PartnerHairSpecified { get { var x = PartnerHair; return PartnerHairHasVal; } }

		public long _lParam;
		private bool lParamHasVal = false;
		[ProtoBuf.ProtoMember(6, IsRequired = true)]
		public long lParam
		{
			get{return _lParam;}
			set
			{
				_lParam = value;
				lParamHasVal=true;
			}
		}
		public bool lParamSpecified { get { var x = lParam; return lParamHasVal; } }

	}
	/// <summary>
	/// Message id 608 with two optional long members. An assigned 0 is still sent, because presence
	/// comes from the flag and not from the value.
	/// </summary>
	[global::MessageAttribute((ushort)608)]
	[ProtoBuf.ProtoContract()]
	public  class GC_DivorceSuccess
	{
		public GC_DivorceSuccess(){}
		public long _lSenderGuid;
		private bool lSenderGuidHasVal = false;
		[ProtoBuf.ProtoMember(1, IsRequired = false)]
		public long lSenderGuid
		{
			get{return _lSenderGuid;}
			set
			{
				_lSenderGuid = value;
				lSenderGuidHasVal=true;
			}
		}
		public bool lSenderGuidSpecified { get { var x = lSenderGuid; return lSenderGuidHasVal; } }

		public long _lRecGuid;
		private bool lRecGuidHasVal = false;
		[ProtoBuf.ProtoMember(2, IsRequired = false)]
		public long lRecGuid
		{
			get{return _lRecGuid;}
			set
			{
				_lRecGuid = value;
				lRecGuidHasVal=true;
			}
		}
		public bool lRecGuidSpecified { get { var x = lRecGuid; return lRecGuidHasVal; } }

	}
	/// <summary>
	/// Message id 609 interleaves two longs with two strings. The string members use the null-aware
	/// Specified test, while the long members use the flag alone.
	/// </summary>
	[global::MessageAttribute((ushort)609)]
	[ProtoBuf.ProtoContract()]
	public  class GC_MarryBroadCast
	{
		public GC_MarryBroadCast(){}
		public long _lSenderGuid;
		private bool lSenderGuidHasVal = false;
		[ProtoBuf.ProtoMember(1, IsRequired = false)]
		public long lSenderGuid
		{
			get{return _lSenderGuid;}
			set
			{
				_lSenderGuid = value;
				lSenderGuidHasVal=true;
			}
		}
		public bool lSenderGuidSpecified { get { var x = lSenderGuid; return lSenderGuidHasVal; } }

		public string _SenderPartnerName;
		private bool SenderPartnerNameHasVal = false;
		[ProtoBuf.ProtoMember(2, IsRequired = false)]
		public string SenderPartnerName
		{
			get{return _SenderPartnerName;}
			set
			{
				_SenderPartnerName = value;
				SenderPartnerNameHasVal=true;
			}
		}
		public bool SenderPartnerNameSpecified { get { var x = SenderPartnerName; return SenderPartnerNameHasVal && x != null; } }

		public long _lRecGuid;
		private bool lRecGuidHasVal = false;
		[ProtoBuf.ProtoMember(3, IsRequired = false)]
		public long lRecGuid
		{
			get{return _lRecGuid;}
			set
			{
				_lRecGuid = value;
				lRecGuidHasVal=true;
			}
		}
		public bool lRecGuidSpecified { get { var x = lRecGuid; return lRecGuidHasVal; } }

		public string _RecPartnerName;
		private bool RecPartnerNameHasVal = false;
		[ProtoBuf.ProtoMember(4, IsRequired = false)]
		public string RecPartnerName
		{
			get{return _RecPartnerName;}
			set
			{
				_RecPartnerName = value;
				RecPartnerNameHasVal=true;
			}
		}
		public bool RecPartnerNameSpecified { get { var x = RecPartnerName; return RecPartnerNameHasVal && x != null; } }

	}
	/// <summary>
	/// Message id 610. Members 1 to 8 are flag-tracked scalars, all marked required. Members 9 and
	/// 10 are plain list fields with no presence flag or Specified property.
	/// </summary>
	[global::MessageAttribute((ushort)610)]
	[ProtoBuf.ProtoContract()]
	public  class GC_SyncTeamInfo
	{
		public GC_SyncTeamInfo(){}
		public int _TeamId;
		private bool TeamIdHasVal = false;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int TeamId
		{
			get{return _TeamId;}
			set
			{
				_TeamId = value;
				TeamIdHasVal=true;
			}
		}
		public bool TeamIdSpecified { get { var x = TeamId; return TeamIdHasVal; } }

		public long _TeamLeader;
		private bool TeamLeaderHasVal = false;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long TeamLeader
		{
			get{return _TeamLeader;}
			set
			{
				_TeamLeader = value;
				TeamLeaderHasVal=true;
			}
		}
		public bool TeamLeaderSpecified { get { var x = TeamLeader; return TeamLeaderHasVal; } }

		public int _TargetId;
		private bool TargetIdHasVal = false;
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int TargetId
		{
			get{return _TargetId;}
			set
			{
				_TargetId = value;
				TargetIdHasVal=true;
			}
		}
		public bool TargetIdSpecified { get { var x = TargetId; return TargetIdHasVal; } }

		public int _MinLimit;
		private bool MinLimitHasVal = false;
		[ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int MinLimit
		{
			get{return _MinLimit;}
			set
			{
				_MinLimit = value;
				MinLimitHasVal=true;
			}
		}
		public bool MinLimitSpecified { get { var x = MinLimit; return MinLimitHasVal; } }

		public int _MaxLimit;
		private bool MaxLimitHasVal = false;
		[ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int MaxLimit
		{
			get{return _MaxLimit;}
			set
			{
				_MaxLimit = value;
				MaxLimitHasVal=true;
			}
		}
		public bool MaxLimitSpecified { get { var x = MaxLimit; return MaxLimitHasVal; } }

		public bool _IsAutoMatch;
		private bool IsAutoMatchHasVal = false;
		[ProtoBuf.ProtoMember(6, IsRequired = true)]
		public bool IsAutoMatch
		{
			get{return _IsAutoMatch;}
			set
			{
				_IsAutoMatch = value;
				IsAutoMatchHasVal=true;
			}
		}
		public bool IsAutoMatchSpecified { get { var x = IsAutoMatch; return IsAutoMatchHasVal; } }

		public int _TeamShipId;
		private bool TeamShipIdHasVal = false;
		[ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int TeamShipId
		{
			get{return _TeamShipId;}
			set
			{
				_TeamShipId = value;
				TeamShipIdHasVal=true;
			}
		}
		public bool TeamShipIdSpecified { get { var x = TeamShipId; return TeamShipIdHasVal; } }

		public bool _IsInTeamShip;
		private bool IsInTeamShipHasVal = false;
		[ProtoBuf.ProtoMember(8, IsRequired = true)]
		public bool IsInTeamShip
		{
			get{return _IsInTeamShip;}
			set
			{
				_IsInTeamShip = value;
				IsInTeamShipHasVal=true;
			}
		}
		public bool IsInTeamShipSpecified { get { var x = IsInTeamShip; return IsInTeamShipHasVal; } }

		/// <summary>
		/// Both lists are created empty along with the object. Code reading the message can
		/// therefore iterate them without a null check, even when no entries were set or sent.
		/// </summary>
		[ProtoBuf.ProtoMember(9, TypeName = "Shark.TeamMemberInfo")]
		public List<global::Shark.TeamMemberInfo> TeamMemberList = new List<global::Shark.TeamMemberInfo>();
		[ProtoBuf.ProtoMember(10, TypeName = "Shark.TeamMemberInfo")]
		public List<global::Shark.TeamMemberInfo> ApplicantList = new List<global::Shark.TeamMemberInfo>();}
	/// <summary>
	/// Message id 611 with eleven members. Members 1 to 8 and 11 are marked required; 9 and 10 are
	/// optional.
	/// </summary>
	[global::MessageAttribute((ushort)611)]
	[ProtoBuf.ProtoContract()]
	public  class GC_ReconnectSyncData
	{
		public GC_ReconnectSyncData(){}
		public bool _IsDie;
		private bool IsDieHasVal = false;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public bool IsDie
		{
			get{return _IsDie;}
			set
			{
				_IsDie = value;
				IsDieHasVal=true;
			}
		}
		public bool IsDieSpecified { get { var x = IsDie; return IsDieHasVal; } }

		public int _MountId;
		private bool MountIdHasVal = false;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int MountId
		{
			get{return _MountId;}
			set
			{
				_MountId = value;
				MountIdHasVal=true;
			}
		}
		public bool MountIdSpecified { get { var x = MountId; return MountIdHasVal; } }

		/// <summary>
		/// Field numbers run PosX = 3, PosZ = 4, PosY = 5. The wire contract is these numbers, not
		/// the order of the axis letters, so a peer decoding this message must keep the same
		/// numbering.
		/// </summary>
		public float _PosX;
		private bool PosXHasVal = false;
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public float PosX
		{
			get{return _PosX;}
			set
			{
				_PosX = value;
				PosXHasVal=true;
			}
		}
		public bool PosXSpecified { get { var x = PosX; return PosXHasVal; } }

		public float _PosZ;
		private bool PosZHasVal = false;
		[ProtoBuf.ProtoMember(4, IsRequired = true)]
		public float PosZ
		{
			get{return _PosZ;}
			set
			{
				_PosZ = value;
				PosZHasVal=true;
			}
		}
		public bool PosZSpecified { get { var x = PosZ; return PosZHasVal; } }

		public float _PosY;
		private bool PosYHasVal = false;
		[ProtoBuf.ProtoMember(5, IsRequired = true)]
		public float PosY
		{
			get{return _PosY;}
			set
			{
				_PosY = value;
				PosYHasVal=true;
			}
		}
		public bool PosYSpecified { get { var x = PosY; return PosYHasVal; } }

		public float _FaceDir;
		private bool FaceDirHasVal = false;
		[ProtoBuf.ProtoMember(6, IsRequired = true)]
		public float FaceDir
		{
			get{return _FaceDir;}
			set
			{
				_FaceDir = value;
				FaceDirHasVal=true;
			}
		}
		public bool FaceDirSpecified { get { var x = FaceDir; return FaceDirHasVal; } }

		public bool _IsFlying;
		private bool IsFlyingHasVal = false;
		[ProtoBuf.ProtoMember(7, IsRequired = true)]
		public bool IsFlying
		{
			get{return _IsFlying;}
			set
			{
				_IsFlying = value;
				IsFlyingHasVal=true;
			}
		}
		public bool IsFlyingSpecified { get { var x = IsFlying; return IsFlyingHasVal; } }

		public long _Hp;
		private bool HpHasVal = false;
		[ProtoBuf.ProtoMember(8, IsRequired = true)]
		public long Hp
		{
			get{return _Hp;}
			set
			{
				_Hp = value;
				HpHasVal=true;
			}
		}
		public bool HpSpecified { get { var x = Hp; return HpHasVal; } }

		/// <summary>
		/// isMoving and isBloodAwake are the only optional members in this message. When omitted
		/// they read false, with their Specified properties also false.
		/// </summary>
		public bool _isMoving;
		private bool isMovingHasVal = false;
		[ProtoBuf.ProtoMember(9, IsRequired = false)]
		public bool isMoving
		{
			get{return _isMoving;}
			set
			{
				_isMoving = value;
				isMovingHasVal=true;
			}
		}
		public bool isMovingSpecified { get { var x = isMoving; return isMovingHasVal; } }

		public bool _isBloodAwake;
		private bool isBloodAwakeHasVal = false;
		[ProtoBuf.ProtoMember(10, IsRequired = false)]
		public bool isBloodAwake
		{
			get{return _isBloodAwake;}
			set
			{
				_isBloodAwake = value;
				isBloodAwakeHasVal=true;
			}
		}
		public bool isBloodAwakeSpecified { get { var x = isBloodAwake; return isBloodAwakeHasVal; } }

		/// <summary>
		/// MissionDataSpecified adds a null check, so a null SMDMission is reported absent and left
		/// out even after it has been assigned.
		/// </summary>
		public SMDMission _MissionData;
		private bool MissionDataHasVal = false;
		[ProtoBuf.ProtoMember(11, IsRequired = true)]
		public SMDMission MissionData
		{
			get{return _MissionData;}
			set
			{
				_MissionData = value;
				MissionDataHasVal=true;
			}
		}
		public bool MissionDataSpecified { get { var x = MissionData; return MissionDataHasVal && x != null; } }

	}
	/// <summary>
	/// Message id 612 with one required int. As in the other classes, presence depends on the
	/// setter having run, so a default-constructed instance reports SceneInstIdSpecified as false.
	/// </summary>
	[global::MessageAttribute((ushort)612)]
	[ProtoBuf.ProtoContract()]
	public  class CG_ChangeSceneMirror
	{
		public CG_ChangeSceneMirror(){}
		public int _SceneInstId;
		private bool SceneInstIdHasVal = false;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int SceneInstId
		{
			get{return _SceneInstId;}
			set
			{
				_SceneInstId = value;
				SceneInstIdHasVal=true;
			}
		}
		public bool SceneInstIdSpecified { get { var x = SceneInstId; return SceneInstIdHasVal; } }

	}
}
