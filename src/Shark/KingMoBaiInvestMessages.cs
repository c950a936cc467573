/*
 * Declares protobuf-net contracts for a run of numbered messages, each a plain data holder with no
 * logic beyond recording which members were assigned. Every non-list member follows one pattern: a
 * public backing field, a private flag that starts false, a property whose setter stores the value
 * and raises the flag, and a read-only Specified property that reports whether the value counts as
 * present. The ProtoMember attributes sit on the properties, so protobuf-net reads and writes
 * through them, and a value decoded from the wire passes through the setter and comes out marked
 * as set. Repeated members are plain lists created at construction with no presence flag, and four
 * messages declare no members at all.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
   
	
	/// <summary>
	/// Tagged with message id 819; field 1 is declared required and field 2 optional, and each has
	/// its own presence flag.
	/// </summary>
	[Message(819)]
	[ProtoContract]
	public class GC_ShowAlertTip
	{
		/// <summary>
		/// Public, so other code can read or write it directly, but a direct write skips the
		/// setter, leaves contentHasVal false and keeps contentSpecified false; assign through
		/// content to mark the value as set.
		/// </summary>
		public string _content;
		/// <summary>
		/// Starts false on every new instance and only the content setter turns it on; nothing in
		/// the class turns it back off, so once set the member stays marked even if later assigned
		/// a default.
		/// </summary>
		private bool contentHasVal = false;
		/// <summary>
		/// The tag number, not the property name, identifies the value on the wire, so it has to
		/// match on both ends; IsRequired = true declares field 1 as required in the contract.
		/// </summary>
		[ProtoMember(1,IsRequired = true)]
		public string content
		{
			get { return this._content;}
			set 
			{
				this._content = value;
				// Raising the flag on every assignment, rather than comparing with a default, lets
				// an explicit empty string still count as set.
				contentHasVal = true;
			}
		}
		public bool contentSpecified
		{
			// protobuf-net treats a public bool property named after a member plus the Specified
			// suffix as the switch for whether that member is written. For a string both
			// conditions matter: a fresh instance gives false because the flag is down, and
			// assigning null through the setter raises the flag but still gives false.
			get { return this.content != null && this.contentHasVal;}
			
		}
		public int _attackerObjId;
		private bool attackerObjIdHasVal = false;
		/// <summary>
		/// Optional field 2; when it is never assigned, the property reads 0 and the matching
		/// Specified check reads false.
		/// </summary>
		[ProtoMember(2,IsRequired = false)]
		public int attackerObjId
		{
			get { return this._attackerObjId;}
			set 
			{
				this._attackerObjId = value;
				attackerObjIdHasVal = true;
			}
		}
		public bool attackerObjIdSpecified
		{
			// Because int is a value type, the comparison with null always holds, so the result is
			// exactly the flag: a new instance reports false, and after the property is set to 0
			// it reports true.
			get { return this.attackerObjId != null && this.attackerObjIdHasVal;}
			
		}
	}
	
	/// <summary>
	/// Carries three required scalars at tags 1 to 3 followed by two repeated int lists at tags 4
	/// and 5.
	/// </summary>
	[Message(820)]
	[ProtoContract]
	public class GC_XiLianFuBenEnd
	{
		/// <summary>
		/// Setting IsWin to false through the property still raises the flag, which is the only way
		/// to tell an explicit false from an untouched instance, since both read false.
		/// </summary>
		public bool _IsWin;
		private bool IsWinHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public bool IsWin
		{
			get { return this._IsWin;}
			set 
			{
				this._IsWin = value;
				IsWinHasVal = true;
			}
		}
		public bool IsWinSpecified
		{
			get { return this.IsWin != null && this.IsWinHasVal;}
			
		}
		public int _Time;
		private bool TimeHasVal = false;
		[ProtoMember(2,IsRequired = true)]
		public int Time
		{
			get { return this._Time;}
			set 
			{
				this._Time = value;
				TimeHasVal = true;
			}
		}
		public bool TimeSpecified
		{
			get { return this.Time != null && this.TimeHasVal;}
			
		}
		public long _lExp;
		private bool lExpHasVal = false;
		[ProtoMember(3,IsRequired = true)]
		public long lExp
		{
			get { return this._lExp;}
			set 
			{
				this._lExp = value;
				lExpHasVal = true;
			}
		}
		public bool lExpSpecified
		{
			get { return this.lExp != null && this.lExpHasVal;}
			
		}
		/// <summary>
		/// Created at construction, so the list is never null on a new instance; protobuf-net adds
		/// decoded elements to it, and an absent field leaves it empty because repeated members
		/// carry no Specified flag.
		/// </summary>
		[ProtoMember(4, TypeName = "Shark.int")]
		public List<int> ItemId = new List<int>();
		/// <summary>
		/// Nothing in the class ties the length of this list to ItemId; any pairing by index is
		/// left to the code that fills and reads them.
		/// </summary>
		[ProtoMember(5, TypeName = "Shark.int")]
		public List<int> ItemCount = new List<int>();
	}
	
	/// <summary>
	/// Holds one required int; StageSpecified tells a 0 assigned through the setter from a 0 that
	/// was never assigned.
	/// </summary>
	[Message(821)]
	[ProtoContract]
	public class GC_XiLianFuBenStage
	{
		public int _Stage;
		private bool StageHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public int Stage
		{
			get { return this._Stage;}
			set 
			{
				this._Stage = value;
				StageHasVal = true;
			}
		}
		public bool StageSpecified
		{
			get { return this.Stage != null && this.StageHasVal;}
			
		}
	}
	
	/// <summary>
	/// Only Type is required; KingGuid and KingObjid are optional tags 2 and 3, so a sender may
	/// fill either, both or neither, and the Specified checks show which were assigned.
	/// </summary>
	[Message(822)]
	[ProtoContract]
	public class CG_KingMoBai_Ask
	{
		public int _Type;
		private bool TypeHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public int Type
		{
			get { return this._Type;}
			set 
			{
				this._Type = value;
				TypeHasVal = true;
			}
		}
		public bool TypeSpecified
		{
			get { return this.Type != null && this.TypeHasVal;}
			
		}
		/// <summary>
		/// A 64-bit value kept apart from the 32-bit KingObjid at tag 3; the two are independent
		/// fields with separate flags, and setting one does not mark the other.
		/// </summary>
		public long _KingGuid;
		private bool KingGuidHasVal = false;
		[ProtoMember(2,IsRequired = false)]
		public long KingGuid
		{
			get { return this._KingGuid;}
			set 
			{
				this._KingGuid = value;
				KingGuidHasVal = true;
			}
		}
		public bool KingGuidSpecified
		{
			get { return this.KingGuid != null && this.KingGuidHasVal;}
			
		}
		public int _KingObjid;
		private bool KingObjidHasVal = false;
		[ProtoMember(3,IsRequired = false)]
		public int KingObjid
		{
			get { return this._KingObjid;}
			set 
			{
				this._KingObjid = value;
				KingObjidHasVal = true;
			}
		}
		public bool KingObjidSpecified
		{
			get { return this.KingObjid != null && this.KingObjidHasVal;}
			
		}
	}
	
	/// <summary>
	/// Three of its four fields are required; only TargetKingObjId at tag 3 is optional, so its
	/// Specified check is how a reader learns whether a value was assigned.
	/// </summary>
	[Message(823)]
	[ProtoContract]
	public class GC_KingMoBai_Ret
	{
		public int _Type;
		private bool TypeHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public int Type
		{
			get { return this._Type;}
			set 
			{
				this._Type = value;
				TypeHasVal = true;
			}
		}
		public bool TypeSpecified
		{
			get { return this.Type != null && this.TypeHasVal;}
			
		}
		public int _TargetPlayerObjId;
		private bool TargetPlayerObjIdHasVal = false;
		[ProtoMember(2,IsRequired = true)]
		public int TargetPlayerObjId
		{
			get { return this._TargetPlayerObjId;}
			set 
			{
				this._TargetPlayerObjId = value;
				TargetPlayerObjIdHasVal = true;
			}
		}
		public bool TargetPlayerObjIdSpecified
		{
			get { return this.TargetPlayerObjId != null && this.TargetPlayerObjIdHasVal;}
			
		}
		public int _TargetKingObjId;
		private bool TargetKingObjIdHasVal = false;
		[ProtoMember(3,IsRequired = false)]
		public int TargetKingObjId
		{
			get { return this._TargetKingObjId;}
			set 
			{
				this._TargetKingObjId = value;
				TargetKingObjIdHasVal = true;
			}
		}
		public bool TargetKingObjIdSpecified
		{
			get { return this.TargetKingObjId != null && this.TargetKingObjIdHasVal;}
			
		}
		/// <summary>
		/// Declared last but tagged 4; the tag numbers, not declaration order, fix each field's
		/// identity, so reordering properties is harmless while renumbering is not.
		/// </summary>
		public long _TargetPlayerGuid;
		private bool TargetPlayerGuidHasVal = false;
		[ProtoMember(4,IsRequired = true)]
		public long TargetPlayerGuid
		{
			get { return this._TargetPlayerGuid;}
			set 
			{
				this._TargetPlayerGuid = value;
				TargetPlayerGuidHasVal = true;
			}
		}
		public bool TargetPlayerGuidSpecified
		{
			get { return this.TargetPlayerGuid != null && this.TargetPlayerGuidHasVal;}
			
		}
	}
	
	/// <summary>
	/// Type is the only required member; the other four are optional and independent, each with its
	/// own flag.
	/// </summary>
	[Message(824)]
	[ProtoContract]
	public class CG_KingMessage_Ask
	{
		public int _Type;
		private bool TypeHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public int Type
		{
			get { return this._Type;}
			set 
			{
				this._Type = value;
				TypeHasVal = true;
			}
		}
		public bool TypeSpecified
		{
			get { return this.Type != null && this.TypeHasVal;}
			
		}
		public long _KingGuid;
		private bool KingGuidHasVal = false;
		[ProtoMember(2,IsRequired = false)]
		public long KingGuid
		{
			get { return this._KingGuid;}
			set 
			{
				this._KingGuid = value;
				KingGuidHasVal = true;
			}
		}
		public bool KingGuidSpecified
		{
			get { return this.KingGuid != null && this.KingGuidHasVal;}
			
		}
		/// <summary>
		/// A string, so MessageSpecified needs both a non-null value and the flag; an empty string
		/// assigned through the setter counts as set, while null does not.
		/// </summary>
		public string _Message;
		private bool MessageHasVal = false;
		[ProtoMember(3,IsRequired = false)]
		public string Message
		{
			get { return this._Message;}
			set 
			{
				this._Message = value;
				MessageHasVal = true;
			}
		}
		public bool MessageSpecified
		{
			get { return this.Message != null && this.MessageHasVal;}
			
		}
		/// <summary>
		/// No range check is made here; any int, negative values included, is stored and marked as
		/// set.
		/// </summary>
		public int _KingIndex;
		private bool KingIndexHasVal = false;
		[ProtoMember(4,IsRequired = false)]
		public int KingIndex
		{
			get { return this._KingIndex;}
			set 
			{
				this._KingIndex = value;
				KingIndexHasVal = true;
			}
		}
		public bool KingIndexSpecified
		{
			get { return this.KingIndex != null && this.KingIndexHasVal;}
			
		}
		public int _ObjId;
		private bool ObjIdHasVal = false;
		[ProtoMember(5,IsRequired = false)]
		public int ObjId
		{
			get { return this._ObjId;}
			set 
			{
				this._ObjId = value;
				ObjIdHasVal = true;
			}
		}
		public bool ObjIdSpecified
		{
			get { return this.ObjId != null && this.ObjIdHasVal;}
			
		}
	}
	
	/// <summary>
	/// The whole payload is one repeated field of SMDKingMsgData at tag 1; the list exists from
	/// construction, so an empty result is an empty list rather than null.
	/// </summary>
	[Message(825)]
	[ProtoContract]
	public class GC_KingMessage_Ret
	{
		[ProtoMember(1, TypeName = "Shark.SMDKingMsgData")]
		public List<SMDKingMsgData> KingMsgList = new List<SMDKingMsgData>();
	}
	
	[Message(826)]
	[ProtoContract]
	public class GC_BroadCastKingMsg_Ret
	{
		/// <summary>
		/// Required 64-bit field at tag 1; like every scalar here, its Specified check reduces to
		/// the flag.
		/// </summary>
		public long _TargetKingGuid;
		private bool TargetKingGuidHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public long TargetKingGuid
		{
			get { return this._TargetKingGuid;}
			set 
			{
				this._TargetKingGuid = value;
				TargetKingGuidHasVal = true;
			}
		}
		public bool TargetKingGuidSpecified
		{
			get { return this.TargetKingGuid != null && this.TargetKingGuidHasVal;}
			
		}
		/// <summary>
		/// An object member: MessageSpecified stays false while the value is null, even after the
		/// setter has run, so a null assigned here is not reported as present.
		/// </summary>
		public SMDKingMsgUnit _Message;
		private bool MessageHasVal = false;
		[ProtoMember(2,IsRequired = true)]
		public SMDKingMsgUnit Message
		{
			get { return this._Message;}
			set 
			{
				this._Message = value;
				MessageHasVal = true;
			}
		}
		public bool MessageSpecified
		{
			get { return this.Message != null && this.MessageHasVal;}
			
		}
	}
	
	/// <summary>
	/// Type is required while both counts are optional; an unset count reads as 0, so check
	/// FlowerCountSpecified or BombCountSpecified before treating 0 as a real count.
	/// </summary>
	[Message(827)]
	[ProtoContract]
	public class GC_MoBaiSkillCD_Ret
	{
		public int _Type;
		private bool TypeHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public int Type
		{
			get { return this._Type;}
			set 
			{
				this._Type = value;
				TypeHasVal = true;
			}
		}
		public bool TypeSpecified
		{
			get { return this.Type != null && this.TypeHasVal;}
			
		}
		public int _FlowerCount;
		private bool FlowerCountHasVal = false;
		[ProtoMember(2,IsRequired = false)]
		public int FlowerCount
		{
			get { return this._FlowerCount;}
			set 
			{
				this._FlowerCount = value;
				FlowerCountHasVal = true;
			}
		}
		public bool FlowerCountSpecified
		{
			get { return this.FlowerCount != null && this.FlowerCountHasVal;}
			
		}
		public int _BombCount;
		private bool BombCountHasVal = false;
		[ProtoMember(3,IsRequired = false)]
		public int BombCount
		{
			get { return this._BombCount;}
			set 
			{
				this._BombCount = value;
				BombCountHasVal = true;
			}
		}
		public bool BombCountSpecified
		{
			get { return this.BombCount != null && this.BombCountHasVal;}
			
		}
	}
	
	/// <summary>
	/// Pairs a required int with a required object member at tag 2.
	/// </summary>
	[Message(828)]
	[ProtoContract]
	public class GC_UpdateKingNpc
	{
		public int _ObjId;
		private bool ObjIdHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public int ObjId
		{
			get { return this._ObjId;}
			set 
			{
				this._ObjId = value;
				ObjIdHasVal = true;
			}
		}
		public bool ObjIdSpecified
		{
			get { return this.ObjId != null && this.ObjIdHasVal;}
			
		}
		/// <summary>
		/// Declared required but still a reference; KingDataSpecified stays false until a non-null
		/// value goes through the setter.
		/// </summary>
		public SMDKingAvatarData _KingData;
		private bool KingDataHasVal = false;
		[ProtoMember(2,IsRequired = true)]
		public SMDKingAvatarData KingData
		{
			get { return this._KingData;}
			set 
			{
				this._KingData = value;
				KingDataHasVal = true;
			}
		}
		public bool KingDataSpecified
		{
			get { return this.KingData != null && this.KingDataHasVal;}
			
		}
	}

	/// <summary>
	/// Two required ints at tags 1 and 2; both setters must be called for both Specified checks to
	/// report true.
	/// </summary>
	[Message(829)]
	[ProtoContract]
	public class CG_ChangeShenTong_Ask
	{
		public int _SkillId;
		private bool SkillIdHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public int SkillId
		{
			get { return this._SkillId;}
			set 
			{
				this._SkillId = value;
				SkillIdHasVal = true;
			}
		}
		public bool SkillIdSpecified
		{
			get { return this.SkillId != null && this.SkillIdHasVal;}
			
		}
		public int _ShenTongId;
		private bool ShenTongIdHasVal = false;
		[ProtoMember(2,IsRequired = true)]
		public int ShenTongId
		{
			get { return this._ShenTongId;}
			set 
			{
				this._ShenTongId = value;
				ShenTongIdHasVal = true;
			}
		}
		public bool ShenTongIdSpecified
		{
			get { return this.ShenTongId != null && this.ShenTongIdHasVal;}
			
		}
	}
	
	/// <summary>
	/// Carries a single required string, stored exactly as given; no trimming, length or format
	/// check happens in this class.
	/// </summary>
	[Message(830)]
	[ProtoContract]
	public class CG_DuiHuanCode_Ask
	{
		public string _InputValue;
		private bool InputValueHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public string InputValue
		{
			get { return this._InputValue;}
			set 
			{
				this._InputValue = value;
				InputValueHasVal = true;
			}
		}
		public bool InputValueSpecified
		{
			get { return this.InputValue != null && this.InputValueHasVal;}
			
		}
	}
	
	/// <summary>
	/// Declares no members, so it serialises to an empty body and only its type and message id set
	/// it apart.
	/// </summary>
	[Message(831)]
	[ProtoContract]
	public class CG_RequestGuildBlessInfo
	{
	}
	
	/// <summary>
	/// ChampionInfo at tag 1 is optional while Rettype and ChampionGuildInfo are required; both
	/// object members report Specified only when non-null and assigned through their setters.
	/// </summary>
	[Message(832)]
	[ProtoContract]
	public class GC_RequestGuildBlessInfo
	{
		public SMDGuildBattleChampion _ChampionInfo;
		private bool ChampionInfoHasVal = false;
		[ProtoMember(1,IsRequired = false)]
		public SMDGuildBattleChampion ChampionInfo
		{
			get { return this._ChampionInfo;}
			set 
			{
				this._ChampionInfo = value;
				ChampionInfoHasVal = true;
			}
		}
		public bool ChampionInfoSpecified
		{
			get { return this.ChampionInfo != null && this.ChampionInfoHasVal;}
			
		}
		public int _Rettype;
		private bool RettypeHasVal = false;
		[ProtoMember(2,IsRequired = true)]
		public int Rettype
		{
			get { return this._Rettype;}
			set 
			{
				this._Rettype = value;
				RettypeHasVal = true;
			}
		}
		public bool RettypeSpecified
		{
			get { return this.Rettype != null && this.RettypeHasVal;}
			
		}
		public SMDGuildData _ChampionGuildInfo;
		private bool ChampionGuildInfoHasVal = false;
		[ProtoMember(3,IsRequired = true)]
		public SMDGuildData ChampionGuildInfo
		{
			get { return this._ChampionGuildInfo;}
			set 
			{
				this._ChampionGuildInfo = value;
				ChampionGuildInfoHasVal = true;
			}
		}
		public bool ChampionGuildInfoSpecified
		{
			get { return this.ChampionGuildInfo != null && this.ChampionGuildInfoHasVal;}
			
		}
	}
	
	/// <summary>
	/// OptType is required; VIPInvestType and Index are optional, so a valid instance may carry
	/// OptType alone.
	/// </summary>
	[Message(833)]
	[ProtoContract]
	public class CG_VIPInvest_Ask
	{
		public int _OptType;
		private bool OptTypeHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public int OptType
		{
			get { return this._OptType;}
			set 
			{
				this._OptType = value;
				OptTypeHasVal = true;
			}
		}
		public bool OptTypeSpecified
		{
			get { return this.OptType != null && this.OptTypeHasVal;}
			
		}
		public int _VIPInvestType;
		private bool VIPInvestTypeHasVal = false;
		[ProtoMember(2,IsRequired = false)]
		public int VIPInvestType
		{
			get { return this._VIPInvestType;}
			set 
			{
				this._VIPInvestType = value;
				VIPInvestTypeHasVal = true;
			}
		}
		public bool VIPInvestTypeSpecified
		{
			get { return this.VIPInvestType != null && this.VIPInvestTypeHasVal;}
			
		}
		public int _Index;
		private bool IndexHasVal = false;
		[ProtoMember(3,IsRequired = false)]
		public int Index
		{
			get { return this._Index;}
			set 
			{
				this._Index = value;
				IndexHasVal = true;
			}
		}
		public bool IndexSpecified
		{
			get { return this.Index != null && this.IndexHasVal;}
			
		}
	}
	
	/// <summary>
	/// Only OptType is required; the other five ints are optional, and because an unset field and
	/// an explicit 0 both read 0, each Specified property is the way to tell them apart.
	/// </summary>
	[Message(834)]
	[ProtoContract]
	public class GC_VIPInvest_Ret
	{
		public int _OptType;
		private bool OptTypeHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public int OptType
		{
			get { return this._OptType;}
			set 
			{
				this._OptType = value;
				OptTypeHasVal = true;
			}
		}
		public bool OptTypeSpecified
		{
			get { return this.OptType != null && this.OptTypeHasVal;}
			
		}
		public int _VIPInvestStartTime;
		private bool VIPInvestStartTimeHasVal = false;
		[ProtoMember(2,IsRequired = false)]
		public int VIPInvestStartTime
		{
			get { return this._VIPInvestStartTime;}
			set 
			{
				this._VIPInvestStartTime = value;
				VIPInvestStartTimeHasVal = true;
			}
		}
		public bool VIPInvestStartTimeSpecified
		{
			get { return this.VIPInvestStartTime != null && this.VIPInvestStartTimeHasVal;}
			
		}
		public int _VIPInvestType;
		private bool VIPInvestTypeHasVal = false;
		[ProtoMember(3,IsRequired = false)]
		public int VIPInvestType
		{
			get { return this._VIPInvestType;}
			set 
			{
				this._VIPInvestType = value;
				VIPInvestTypeHasVal = true;
			}
		}
		public bool VIPInvestTypeSpecified
		{
			get { return this.VIPInvestType != null && this.VIPInvestTypeHasVal;}
			
		}
		public int _InvestTags;
		private bool InvestTagsHasVal = false;
		[ProtoMember(4,IsRequired = false)]
		public int InvestTags
		{
			get { return this._InvestTags;}
			set 
			{
				this._InvestTags = value;
				InvestTagsHasVal = true;
			}
		}
		public bool InvestTagsSpecified
		{
			get { return this.InvestTags != null && this.InvestTagsHasVal;}
			
		}
		public int _RefreshType;
		private bool RefreshTypeHasVal = false;
		[ProtoMember(5,IsRequired = false)]
		public int RefreshType
		{
			get { return this._RefreshType;}
			set 
			{
				this._RefreshType = value;
				RefreshTypeHasVal = true;
			}
		}
		public bool RefreshTypeSpecified
		{
			get { return this.RefreshType != null && this.RefreshTypeHasVal;}
			
		}
		public int _ResidueInvestDays;
		private bool ResidueInvestDaysHasVal = false;
		[ProtoMember(6,IsRequired = false)]
		public int ResidueInvestDays
		{
			get { return this._ResidueInvestDays;}
			set 
			{
				this._ResidueInvestDays = value;
				ResidueInvestDaysHasVal = true;
			}
		}
		public bool ResidueInvestDaysSpecified
		{
			get { return this.ResidueInvestDays != null && this.ResidueInvestDaysHasVal;}
			
		}
	}
	
	/// <summary>
	/// Unlike the request at id 833, the type at tag 2 is required here; only Index stays optional.
	/// </summary>
	[Message(835)]
	[ProtoContract]
	public class CG_YuanBaoInvest_Ask
	{
		public int _OptType;
		private bool OptTypeHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public int OptType
		{
			get { return this._OptType;}
			set 
			{
				this._OptType = value;
				OptTypeHasVal = true;
			}
		}
		public bool OptTypeSpecified
		{
			get { return this.OptType != null && this.OptTypeHasVal;}
			
		}
		public int _YuanBaoInvestType;
		private bool YuanBaoInvestTypeHasVal = false;
		[ProtoMember(2,IsRequired = true)]
		public int YuanBaoInvestType
		{
			get { return this._YuanBaoInvestType;}
			set 
			{
				this._YuanBaoInvestType = value;
				YuanBaoInvestTypeHasVal = true;
			}
		}
		public bool YuanBaoInvestTypeSpecified
		{
			get { return this.YuanBaoInvestType != null && this.YuanBaoInvestTypeHasVal;}
			
		}
		public int _Index;
		private bool IndexHasVal = false;
		[ProtoMember(3,IsRequired = false)]
		public int Index
		{
			get { return this._Index;}
			set 
			{
				this._Index = value;
				IndexHasVal = true;
			}
		}
		public bool IndexSpecified
		{
			get { return this.Index != null && this.IndexHasVal;}
			
		}
	}
	
	/// <summary>
	/// Single required int; RetTypeSpecified separates an assigned 0 from an untouched instance.
	/// </summary>
	[Message(836)]
	[ProtoContract]
	public class GC_YuanBaoInvest_Ret
	{
		public int _RetType;
		private bool RetTypeHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public int RetType
		{
			get { return this._RetType;}
			set 
			{
				this._RetType = value;
				RetTypeHasVal = true;
			}
		}
		public bool RetTypeSpecified
		{
			get { return this.RetType != null && this.RetTypeHasVal;}
			
		}
	}
	
	/// <summary>
	/// AskType is required; nTimes and TouZiType are optional, each flagged on its own.
	/// </summary>
	[Message(837)]
	[ProtoContract]
	public class CG_YueKa_Ask
	{
		public int _AskType;
		private bool AskTypeHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public int AskType
		{
			get { return this._AskType;}
			set 
			{
				this._AskType = value;
				AskTypeHasVal = true;
			}
		}
		public bool AskTypeSpecified
		{
			get { return this.AskType != null && this.AskTypeHasVal;}
			
		}
		public int _nTimes;
		private bool nTimesHasVal = false;
		[ProtoMember(2,IsRequired = false)]
		public int nTimes
		{
			get { return this._nTimes;}
			set 
			{
				this._nTimes = value;
				nTimesHasVal = true;
			}
		}
		public bool nTimesSpecified
		{
			get { return this.nTimes != null && this.nTimesHasVal;}
			
		}
		public int _TouZiType;
		private bool TouZiTypeHasVal = false;
		[ProtoMember(3,IsRequired = false)]
		public int TouZiType
		{
			get { return this._TouZiType;}
			set 
			{
				this._TouZiType = value;
				TouZiTypeHasVal = true;
			}
		}
		public bool TouZiTypeSpecified
		{
			get { return this.TouZiType != null && this.TouZiTypeHasVal;}
			
		}
	}
	
	/// <summary>
	/// A required int followed by an optional long and an optional bool, each with a separate
	/// presence flag.
	/// </summary>
	[Message(838)]
	[ProtoContract]
	public class GC_YueKa_Ret
	{
		public int _RetType;
		private bool RetTypeHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public int RetType
		{
			get { return this._RetType;}
			set 
			{
				this._RetType = value;
				RetTypeHasVal = true;
			}
		}
		public bool RetTypeSpecified
		{
			get { return this.RetType != null && this.RetTypeHasVal;}
			
		}
		public long _YueKaStage;
		private bool YueKaStageHasVal = false;
		[ProtoMember(2,IsRequired = false)]
		public long YueKaStage
		{
			get { return this._YueKaStage;}
			set 
			{
				this._YueKaStage = value;
				YueKaStageHasVal = true;
			}
		}
		public bool YueKaStageSpecified
		{
			get { return this.YueKaStage != null && this.YueKaStageHasVal;}
			
		}
		/// <summary>
		/// An unset instance reads false and so does an explicit false; only IsMergeTouZiSpecified
		/// separates the two.
		/// </summary>
		public bool _IsMergeTouZi;
		private bool IsMergeTouZiHasVal = false;
		[ProtoMember(3,IsRequired = false)]
		public bool IsMergeTouZi
		{
			get { return this._IsMergeTouZi;}
			set 
			{
				this._IsMergeTouZi = value;
				IsMergeTouZiHasVal = true;
			}
		}
		public bool IsMergeTouZiSpecified
		{
			get { return this.IsMergeTouZi != null && this.IsMergeTouZiHasVal;}
			
		}
	}

	/// <summary>
	/// No members, so it serialises to an empty body and is distinguished only by its type and
	/// message id.
	/// </summary>
	[Message(839)]
	[ProtoContract]
	public class CG_RequestChampionReward
	{
	}
	
	/// <summary>
	/// Holds one required int at tag 1.
	/// </summary>
	[Message(840)]
	[ProtoContract]
	public class GC_RequestChampionReward
	{
		public int _ReqType;
		private bool ReqTypeHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public int ReqType
		{
			get { return this._ReqType;}
			set 
			{
				this._ReqType = value;
				ReqTypeHasVal = true;
			}
		}
		public bool ReqTypeSpecified
		{
			get { return this.ReqType != null && this.ReqTypeHasVal;}
			
		}
	}

	/// <summary>
	/// Its only member is optional, so an instance with LeaderInfo unset or null is complete and
	/// reports LeaderInfoSpecified as false.
	/// </summary>
	[Message(841)]
	[ProtoContract]
	public class GC_SyncChampionAvatar
	{
		public SMDKingAvatarData _LeaderInfo;
		private bool LeaderInfoHasVal = false;
		[ProtoMember(1,IsRequired = false)]
		public SMDKingAvatarData LeaderInfo
		{
			get { return this._LeaderInfo;}
			set 
			{
				this._LeaderInfo = value;
				LeaderInfoHasVal = true;
			}
		}
		public bool LeaderInfoSpecified
		{
			get { return this.LeaderInfo != null && this.LeaderInfoHasVal;}
			
		}
	}
	
	/// <summary>
	/// Holds a single required long, stored as given with no comparison against any clock.
	/// </summary>
	[Message(842)]
	[ProtoContract]
	public class GC_SyncCollectActivityInfo
	{
		public long _CollectActivityEndTime;
		private bool CollectActivityEndTimeHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public long CollectActivityEndTime
		{
			get { return this._CollectActivityEndTime;}
			set 
			{
				this._CollectActivityEndTime = value;
				CollectActivityEndTimeHasVal = true;
			}
		}
		public bool CollectActivityEndTimeSpecified
		{
			get { return this.CollectActivityEndTime != null && this.CollectActivityEndTimeHasVal;}
			
		}
	}
	
	/// <summary>
	/// Holds one required int index, stored without a range check.
	/// </summary>
	[Message(843)]
	[ProtoContract]
	public class CG_ExchangeGift_Req
	{
		public int _ExchangeIndex;
		private bool ExchangeIndexHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public int ExchangeIndex
		{
			get { return this._ExchangeIndex;}
			set 
			{
				this._ExchangeIndex = value;
				ExchangeIndexHasVal = true;
			}
		}
		public bool ExchangeIndexSpecified
		{
			get { return this.ExchangeIndex != null && this.ExchangeIndexHasVal;}
			
		}
	}
	
	/// <summary>
	/// Declares no members, so it carries nothing beyond its type and message id.
	/// </summary>
	[Message(844)]
	[ProtoContract]
	public class GC_ExchangeGift_Ask
	{
	}
	
	/// <summary>
	/// Holds one required int at tag 1.
	/// </summary>
	[Message(845)]
	[ProtoContract]
	public class CG_GetKaiFuPaiHang_Ask
	{
		public int _RankId;
		private bool RankIdHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public int RankId
		{
			get { return this._RankId;}
			set 
			{
				this._RankId = value;
				RankIdHasVal = true;
			}
		}
		public bool RankIdSpecified
		{
			get { return this.RankId != null && this.RankIdHasVal;}
			
		}
	}
	
	/// <summary>
	/// Holds one required int at tag 1; any int is accepted and marked as set.
	/// </summary>
	[Message(846)]
	[ProtoContract]
	public class CG_GetKaiFuPaiHangReward_Ask
	{
		public int _Index;
		private bool IndexHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public int Index
		{
			get { return this._Index;}
			set 
			{
				this._Index = value;
				IndexHasVal = true;
			}
		}
		public bool IndexSpecified
		{
			get { return this.Index != null && this.IndexHasVal;}
			
		}
	}
	
	/// <summary>
	/// Pairs a required Rank with an optional OldRank of the same type at tag 3; OldRankSpecified
	/// is false when OldRank was never set or was set to null.
	/// </summary>
	[Message(847)]
	[ProtoContract]
	public class GC_UpdateKaiFuPaiHangRank
	{
		public int _RankId;
		private bool RankIdHasVal = false;
		[ProtoMember(1,IsRequired = true)]
		public int RankId
		{
			get { return this._RankId;}
			set 
			{
				this._RankId = value;
				RankIdHasVal = true;
			}
		}
		public bool RankIdSpecified
		{
			get { return this.RankId != null && this.RankIdHasVal;}
			
		}
		public SMDKaiFuPaiHangRankData _Rank;
		private bool RankHasVal = false;
		[ProtoMember(2,IsRequired = true)]
		public SMDKaiFuPaiHangRankData Rank
		{
			get { return this._Rank;}
			set 
			{
				this._Rank = value;
				RankHasVal = true;
			}
		}
		public bool RankSpecified
		{
			get { return this.Rank != null && this.RankHasVal;}
		}
		public SMDKaiFuPaiHangRankData _OldRank;
		private bool OldRankHasVal = false;
		[ProtoMember(3,IsRequired = false)]
		public SMDKaiFuPaiHangRankData OldRank
		{
			get { return this._OldRank;}
			set 
			{
				this._OldRank = value;
				OldRankHasVal = true;
			}
		}
		public bool OldRankSpecified
		{
			get { return this.OldRank != null && this.OldRankHasVal;}
		}
	}
	
	/// <summary>
	/// Mixes a repeated list at tag 1 with a required int at tag 2; the list has no presence flag,
	/// while MyRank does.
	/// </summary>
	[Message(848)]
	[ProtoContract]
	public class GC_InitKaiFuPaiHangRankInfo
	{
		/// <summary>
		/// Initialised at construction so decoded elements are added to an existing list, and an
		/// absent field leaves it empty rather than null.
		/// </summary>
		[ProtoMember(1, TypeName = "Shark.SMDKaiFuPaiHangRankData")]
		public List<SMDKaiFuPaiHangRankData> RankList = new List<SMDKaiFuPaiHangRankData>();
		public int _MyRank;
		private bool MyRankHasVal = false;
		[ProtoMember(2,IsRequired = true)]
		public int MyRank
		{
			get { return this._MyRank;}
			set 
			{
				this._MyRank = value;
				MyRankHasVal = true;
			}
		}
		public bool MyRankSpecified
		{
			get { return this.MyRank != null && this.MyRankHasVal;}
			
		}
	}
	
	/// <summary>
	/// Declares no members and so serialises to an empty body marked only by its type and message
	/// id.
	/// </summary>
	[Message(849)]
	[ProtoContract]
	public class GC_RechargeGift_Ret
	{
	}
}
