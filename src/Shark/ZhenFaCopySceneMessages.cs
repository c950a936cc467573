/*
 * Defines protobuf-net message contracts, each tagged through MessageAttribute with its own UInt16
 * message number, running from 435 to 467 with one number per class. Every non-list member follows
 * one shape: a public backing field, a ProtoMember property whose setter also raises a private
 * has-value flag, and a read-only Specified property that returns that flag. A value therefore
 * counts as present only once it has been assigned through its property, either by calling code or
 * by protobuf-net while reading a message. Six classes have no members at all. The classes share
 * no state and need no call order.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{

	/// <summary>
	/// The number passed to MessageAttribute is cast to UInt16, so any new message number must fit
	/// in 0 to 65535. Each class in this file uses a different one, from 435 up to 467, and a
	/// duplicate would make two contracts indistinguishable by number.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 435)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_GetOffTeamShipFly 
	{
		
		
		/// <summary>
		/// _ObjId is public, so code that writes it directly bypasses the setter and leaves
		/// ObjIdHasVal false; ObjIdSpecified then reports false even though the field holds a
		/// value. The same applies to every public backing field in this file, so assign through
		/// the property to keep value and flag in step.
		/// </summary>
		public int _ObjId;
		public bool _Flying;
		public float _PosX;
		public float _PosY;
		public float _PosZ;
		/// <summary>
		/// Only the field number 1 identifies this member in the binary encoding, and Name merely
		/// labels it. Renaming the member is harmless, but renumbering breaks agreement with the
		/// other end. TwosComplement writes a plain varint: ObjId = 5 takes one payload byte, while
		/// ObjId = -1 is sign-extended to 64 bits and takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ObjId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ObjId
		{
			get { return this._ObjId;}
			// The flag is raised on every assignment, including assigning the default 0, and no
			// member of the class ever sets it back to false.
			set { this._ObjId = value;
				ObjIdHasVal = true;
			}
		}
		
		/// <summary>
		/// Starts false, so a freshly constructed message reports ObjIdSpecified false until ObjId
		/// is assigned or filled in by deserialization.
		/// </summary>
		bool ObjIdHasVal = false;
		public bool ObjIdSpecified
		{
			// The discard only calls the ObjId getter, which has no side effect, so the result
			// comes solely from ObjIdHasVal. Every value-type Specified property below has this
			// same shape.
			get {_ = this.ObjId ; return this.ObjIdHasVal; }
		}
		/// <summary>
		/// A bool with DataFormat.Default is encoded as a varint of 0 or 1, so Flying costs one tag
		/// byte plus one payload byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Flying", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Flying
		{
			get { return this._Flying;}
			set { this._Flying = value;
				FlyingHasVal = true;
			}
		}
		
		bool FlyingHasVal = false;
		public bool FlyingSpecified
		{
			get {_ = this.Flying ; return this.FlyingHasVal; }
		}
		/// <summary>
		/// FixedSize writes each float as four raw bytes, so PosX, PosY and PosZ each cost five
		/// bytes with their one-byte tag, whatever the coordinate; 0.0f and 1234.5f take the same
		/// space.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"PosX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float PosX
		{
			get { return this._PosX;}
			set { this._PosX = value;
				PosXHasVal = true;
			}
		}
		
		bool PosXHasVal = false;
		public bool PosXSpecified
		{
			get {_ = this.PosX ; return this.PosXHasVal; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"PosY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float PosY
		{
			get { return this._PosY;}
			set { this._PosY = value;
				PosYHasVal = true;
			}
		}
		
		bool PosYHasVal = false;
		public bool PosYSpecified
		{
			get {_ = this.PosY ; return this.PosYHasVal; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"PosZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float PosZ
		{
			get { return this._PosZ;}
			set { this._PosZ = value;
				PosZHasVal = true;
			}
		}
		
		bool PosZHasVal = false;
		public bool PosZSpecified
		{
			get {_ = this.PosZ ; return this.PosZHasVal; }
		}
	}


	/// <summary>
	/// Uses the same ObjId and Flying members under field numbers 1 and 2 as GC_GetOffTeamShipFly,
	/// so those two fields encode identically in both classes for equal values. This class simply
	/// has no position fields.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 436)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_TeamShipFly 
	{
		
		
		public int _ObjId;
		public bool _Flying;
		/// <summary>
		/// ObjId is required here, like every member of this class. A reader can still check
		/// ObjIdSpecified to see whether the value was actually set rather than left at 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ObjId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ObjId
		{
			get { return this._ObjId;}
			set { this._ObjId = value;
				ObjIdHasVal = true;
			}
		}
		
		bool ObjIdHasVal = false;
		public bool ObjIdSpecified
		{
			get {_ = this.ObjId ; return this.ObjIdHasVal; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Flying", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Flying
		{
			get { return this._Flying;}
			set { this._Flying = value;
				FlyingHasVal = true;
			}
		}
		
		bool FlyingHasVal = false;
		public bool FlyingSpecified
		{
			get {_ = this.Flying ; return this.FlyingHasVal; }
		}
	}


	/// <summary>
	/// Has no members, so its serialized body is empty and the message number is its entire
	/// content. The same holds for the other memberless classes in this file.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 437)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_TeamFollow_Ask 
	{
		
	}


	/// <summary>
	/// Mixes required and optional members. LeaderObjId and IsFlying are marked IsRequired, while
	/// the three positions are not.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 438)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_TeamFollow_Ret 
	{
		
		
		public int _LeaderObjId;
		public bool _IsFlying;
		public float _PosX;
		public float _PosY;
		public float _PosZ;
		/// <summary>
		/// LeaderObjId keeps field number 1 as in the two ship-flight messages above, but it is a
		/// separate contract and has its own member name.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LeaderObjId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int LeaderObjId
		{
			get { return this._LeaderObjId;}
			set { this._LeaderObjId = value;
				LeaderObjIdHasVal = true;
			}
		}
		
		bool LeaderObjIdHasVal = false;
		public bool LeaderObjIdSpecified
		{
			get {_ = this.LeaderObjId ; return this.LeaderObjIdHasVal; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"IsFlying", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsFlying
		{
			get { return this._IsFlying;}
			set { this._IsFlying = value;
				IsFlyingHasVal = true;
			}
		}
		
		bool IsFlyingHasVal = false;
		public bool IsFlyingSpecified
		{
			get {_ = this.IsFlying ; return this.IsFlyingHasVal; }
		}
		/// <summary>
		/// After deserialization, PosXSpecified tells whether field 3 actually arrived. If it was
		/// absent, the setter never ran and the flag stays false, while PosX reads 0.0f, the same
		/// value a received zero would give. PosY and PosZ follow the same rule.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"PosX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float PosX
		{
			get { return this._PosX;}
			set { this._PosX = value;
				PosXHasVal = true;
			}
		}
		
		bool PosXHasVal = false;
		public bool PosXSpecified
		{
			get {_ = this.PosX ; return this.PosXHasVal; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"PosY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float PosY
		{
			get { return this._PosY;}
			set { this._PosY = value;
				PosYHasVal = true;
			}
		}
		
		bool PosYHasVal = false;
		public bool PosYSpecified
		{
			get {_ = this.PosY ; return this.PosYHasVal; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"PosZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float PosZ
		{
			get { return this._PosZ;}
			set { this._PosZ = value;
				PosZHasVal = true;
			}
		}
		
		bool PosZHasVal = false;
		public bool PosZSpecified
		{
			get {_ = this.PosZ ; return this.PosZHasVal; }
		}
	}


	/// <summary>
	/// Holds a single required ZhenFaId at field 1. The same one-field layout appears in
	/// GC_LearnNewZhenFa_Ret and CG_ChangeZhenFa_Ask, so their bodies are byte-identical for equal
	/// ids.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 439)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_LearnNewZhenFa_Ask 
	{
		
		
		public int _ZhenFaId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ZhenFaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ZhenFaId
		{
			get { return this._ZhenFaId;}
			set { this._ZhenFaId = value;
				ZhenFaIdHasVal = true;
			}
		}
		
		bool ZhenFaIdHasVal = false;
		public bool ZhenFaIdSpecified
		{
			get {_ = this.ZhenFaId ; return this.ZhenFaIdHasVal; }
		}
	}


	/// <summary>
	/// Same single ZhenFaId at field 1 as the request above. Only the message number from the
	/// attribute tells the two apart.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 440)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_LearnNewZhenFa_Ret 
	{
		
		
		public int _ZhenFaId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ZhenFaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ZhenFaId
		{
			get { return this._ZhenFaId;}
			set { this._ZhenFaId = value;
				ZhenFaIdHasVal = true;
			}
		}
		
		bool ZhenFaIdHasVal = false;
		public bool ZhenFaIdSpecified
		{
			get {_ = this.ZhenFaId ; return this.ZhenFaIdHasVal; }
		}
	}



	/// <summary>
	/// Combines one required id with two repeated lists. Only ZhenFaId has a Specified flag; the
	/// lists report presence only by their Count.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 441)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_ImproveZhenFa_Ask 
	{
		
		
		public int _ZhenFaId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ZhenFaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ZhenFaId
		{
			get { return this._ZhenFaId;}
			set { this._ZhenFaId = value;
				ZhenFaIdHasVal = true;
			}
		}
		
		bool ZhenFaIdHasVal = false;
		public bool ZhenFaIdSpecified
		{
			get {_ = this.ZhenFaId ; return this.ZhenFaIdHasVal; }
		}
		/// <summary>
		/// ItemGuid and ItemCount are independent repeated fields, and nothing in this class keeps
		/// their lengths equal. Both start as empty lists rather than null, and an empty list
		/// writes nothing. Without IsPacked, each element carries its own tag, so three guids
		/// produce three separate field-2 entries.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<long> ItemGuid = new List<long>();
		/// <summary>
		/// Each count is a TwosComplement varint: the counts 1, 20 and 300 take one, one and two
		/// payload bytes, each after its own one-byte tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"ItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> ItemCount = new List<int>();
	}


	[global::MessageAttribute((System.UInt16) 442)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_ImproveZhenFa_Ret 
	{
		
		
		/// <summary>
		/// Holds a nested message whose layout comes entirely from the SMDZhenFa contract. It is
		/// written length-delimited under field 1.
		/// </summary>
		public SMDZhenFa _ZhenFaData;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ZhenFaData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public SMDZhenFa ZhenFaData
		{
			get { return this._ZhenFaData;}
			set { this._ZhenFaData = value;
				ZhenFaDataHasVal = true;
			}
		}
		
		bool ZhenFaDataHasVal = false;
		public bool ZhenFaDataSpecified
		{
			// Unlike the value-type flags, this one also requires a non-null reference. Assigning
			// ZhenFaData = null sets ZhenFaDataHasVal to true, yet ZhenFaDataSpecified still
			// returns false.
			get {return this.ZhenFaData != null && this.ZhenFaDataHasVal; }
		}
	}


	[global::MessageAttribute((System.UInt16) 443)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_ChangeZhenFa_Ask 
	{
		
		
		public int _ZhenFaId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ZhenFaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ZhenFaId
		{
			get { return this._ZhenFaId;}
			set { this._ZhenFaId = value;
				ZhenFaIdHasVal = true;
			}
		}
		
		bool ZhenFaIdHasVal = false;
		public bool ZhenFaIdSpecified
		{
			get {_ = this.ZhenFaId ; return this.ZhenFaIdHasVal; }
		}
	}


	/// <summary>
	/// Extends the one-field ZhenFaId layout with an optional bool at field 2, so a body that omits
	/// SelfRequest has the same bytes as CG_ChangeZhenFa_Ask with the same id.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 444)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_ChangeZhenFa_Ret 
	{
		
		
		public int _ZhenFaId;
		public bool _SelfRequest;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ZhenFaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ZhenFaId
		{
			get { return this._ZhenFaId;}
			set { this._ZhenFaId = value;
				ZhenFaIdHasVal = true;
			}
		}
		
		bool ZhenFaIdHasVal = false;
		public bool ZhenFaIdSpecified
		{
			get {_ = this.ZhenFaId ; return this.ZhenFaIdHasVal; }
		}
		/// <summary>
		/// SelfRequest is optional. When it did not arrive, SelfRequest reads false, and only
		/// SelfRequestSpecified distinguishes that case from an explicit false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SelfRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool SelfRequest
		{
			get { return this._SelfRequest;}
			set { this._SelfRequest = value;
				SelfRequestHasVal = true;
			}
		}
		
		bool SelfRequestHasVal = false;
		public bool SelfRequestSpecified
		{
			get {_ = this.SelfRequest ; return this.SelfRequestHasVal; }
		}
	}


	/// <summary>
	/// Carries two required ints at fields 1 and 2. Swapping SenderId and TargetId values produces
	/// a different body, since each is tied to its own field number.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 445)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_EnemyChanged 
	{
		
		
		public int _SenderId;
		public int _TargetId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SenderId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SenderId
		{
			get { return this._SenderId;}
			set { this._SenderId = value;
				SenderIdHasVal = true;
			}
		}
		
		bool SenderIdHasVal = false;
		public bool SenderIdSpecified
		{
			get {_ = this.SenderId ; return this.SenderIdHasVal; }
		}
		/// <summary>
		/// TargetId is a plain varint like SenderId, so negative ids cost ten payload bytes here
		/// too.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TargetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TargetId
		{
			get { return this._TargetId;}
			set { this._TargetId = value;
				TargetIdHasVal = true;
			}
		}
		
		bool TargetIdHasVal = false;
		public bool TargetIdSpecified
		{
			get {_ = this.TargetId ; return this.TargetIdHasVal; }
		}
	}


	/// <summary>
	/// StartTime is required, while SceneClassId and TowerId are optional. Readers should check
	/// SceneClassIdSpecified and TowerIdSpecified before treating 0 as a real value.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 446)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_CopySceneStart 
	{
		
		
		public long _StartTime;
		public int _SceneClassId;
		public int _TowerId;
		/// <summary>
		/// StartTime is a 64-bit varint whose unit is not fixed by this class. Values up to 127 fit
		/// in one byte and each further 7 bits adds a byte, so a value near 2^40 takes six bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"StartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long StartTime
		{
			get { return this._StartTime;}
			set { this._StartTime = value;
				StartTimeHasVal = true;
			}
		}
		
		bool StartTimeHasVal = false;
		public bool StartTimeSpecified
		{
			get {_ = this.StartTime ; return this.StartTimeHasVal; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SceneClassId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SceneClassId
		{
			get { return this._SceneClassId;}
			set { this._SceneClassId = value;
				SceneClassIdHasVal = true;
			}
		}
		
		bool SceneClassIdHasVal = false;
		public bool SceneClassIdSpecified
		{
			get {_ = this.SceneClassId ; return this.SceneClassIdHasVal; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"TowerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TowerId
		{
			get { return this._TowerId;}
			set { this._TowerId = value;
				TowerIdHasVal = true;
			}
		}
		
		bool TowerIdHasVal = false;
		public bool TowerIdSpecified
		{
			get {_ = this.TowerId ; return this.TowerIdHasVal; }
		}
	}


			  /// <summary>
			  /// CopySceneId and CardId are optional around the required LeftSeconds at field 2.
			  /// Use their Specified flags before trusting a 0 in either.
			  /// </summary>
			  [global::MessageAttribute((System.UInt16) 447)]
			  [global::ProtoBuf.ProtoContract()]
			  public  class GC_CopySceneSuccess 
			  {
				  
				  
				  public int _CopySceneId;
				  public int _LeftSeconds;
				  public int _CardId;
					[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CopySceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				  public int CopySceneId
				  {
					  get { return this._CopySceneId;}
					  set { this._CopySceneId = value;
				   CopySceneIdHasVal = true;
				   }
				  }
				  
				  bool CopySceneIdHasVal = false;
				  public bool CopySceneIdSpecified
				  {
				   get {_ = this.CopySceneId ; return this.CopySceneIdHasVal; }
				  }
					/// <summary>
					/// LeftSeconds is a signed int encoded as TwosComplement, so a negative value
					/// is accepted and costs ten payload bytes.
					/// </summary>
					[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LeftSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				  public int LeftSeconds
				  {
					  get { return this._LeftSeconds;}
					  set { this._LeftSeconds = value;
				   LeftSecondsHasVal = true;
				   }
				  }
				  
				  bool LeftSecondsHasVal = false;
				  public bool LeftSecondsSpecified
				  {
				   get {_ = this.LeftSeconds ; return this.LeftSecondsHasVal; }
				  }
					[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				  public int CardId
				  {
					  get { return this._CardId;}
					  set { this._CardId = value;
				   CardIdHasVal = true;
				   }
				  }
				  
				  bool CardIdHasVal = false;
				  public bool CardIdSpecified
				  {
				   get {_ = this.CardId ; return this.CardIdHasVal; }
				  }
				}



													  /// <summary>
													  /// Member declaration order does not match field
													  /// numbering. Scalars take fields 1, 2 and 5 through
													  /// 14, the three lists take 3, 4 and 15, and 16 and
													  /// 17 come last. Only these numbers matter to the
													  /// encoding, so new members must avoid every number
													  /// already used, including 3 and 4 even though they
													  /// sit further down.
													  /// </summary>
													  [global::MessageAttribute((System.UInt16) 448)]
													  [global::ProtoBuf.ProtoContract()]
													  public  class GC_CopySceneEnd 
													  {
					  
					  
					  public bool _IsSuccess;
					  public int _CurTimeCost;
					  public int _CombatEvaluate;
					  public int _LestTimeCost;
					  public int _BossRewardItem;
					  public int _CopySceneId;
					  public bool _IsFirstVictory;
					  public long _Exp;
					  public bool _IsWin;
					  public int _CopySceneParam;
					  public int _CopySceneType;
					  public int _LastJLCSbaseId;
					  public long _TotalDamage;
					  public int _PingJi;
						/// <summary>
						/// IsSuccess, CopySceneId, IsFirstVictory and Exp are the only required
						/// members here, and every other scalar is optional. Check its Specified
						/// flag to tell an absent value from a transmitted zero or false.
						/// </summary>
						[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"IsSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
					  public bool IsSuccess
					  {
						  get { return this._IsSuccess;}
						  set { this._IsSuccess = value;
					   IsSuccessHasVal = true;
					   }
					  }
					  
					  bool IsSuccessHasVal = false;
					  public bool IsSuccessSpecified
					  {
					   get {_ = this.IsSuccess ; return this.IsSuccessHasVal; }
					  }
						[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"CurTimeCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					  public int CurTimeCost
					  {
						  get { return this._CurTimeCost;}
						  set { this._CurTimeCost = value;
					   CurTimeCostHasVal = true;
					   }
					  }
					  
					  bool CurTimeCostHasVal = false;
					  public bool CurTimeCostSpecified
					  {
					   get {_ = this.CurTimeCost ; return this.CurTimeCostHasVal; }
					  }
						[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"CombatEvaluate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					  public int CombatEvaluate
					  {
						  get { return this._CombatEvaluate;}
						  set { this._CombatEvaluate = value;
					   CombatEvaluateHasVal = true;
					   }
					  }
					  
					  bool CombatEvaluateHasVal = false;
					  public bool CombatEvaluateSpecified
					  {
					   get {_ = this.CombatEvaluate ; return this.CombatEvaluateHasVal; }
					  }
						[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"LestTimeCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					  public int LestTimeCost
					  {
						  get { return this._LestTimeCost;}
						  set { this._LestTimeCost = value;
					   LestTimeCostHasVal = true;
					   }
					  }
					  
					  bool LestTimeCostHasVal = false;
					  public bool LestTimeCostSpecified
					  {
					   get {_ = this.LestTimeCost ; return this.LestTimeCostHasVal; }
					  }
						[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"BossRewardItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					  public int BossRewardItem
					  {
						  get { return this._BossRewardItem;}
						  set { this._BossRewardItem = value;
					   BossRewardItemHasVal = true;
					   }
					  }
					  
					  bool BossRewardItemHasVal = false;
					  public bool BossRewardItemSpecified
					  {
					   get {_ = this.BossRewardItem ; return this.BossRewardItemHasVal; }
					  }
						[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"CopySceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					  public int CopySceneId
					  {
						  get { return this._CopySceneId;}
						  set { this._CopySceneId = value;
					   CopySceneIdHasVal = true;
					   }
					  }
					  
					  bool CopySceneIdHasVal = false;
					  public bool CopySceneIdSpecified
					  {
					   get {_ = this.CopySceneId ; return this.CopySceneIdHasVal; }
					  }
						[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"IsFirstVictory", DataFormat = global::ProtoBuf.DataFormat.Default)]
					  public bool IsFirstVictory
					  {
						  get { return this._IsFirstVictory;}
						  set { this._IsFirstVictory = value;
					   IsFirstVictoryHasVal = true;
					   }
					  }
					  
					  bool IsFirstVictoryHasVal = false;
					  public bool IsFirstVictorySpecified
					  {
					   get {_ = this.IsFirstVictory ; return this.IsFirstVictoryHasVal; }
					  }
						/// <summary>
						/// Exp is a 64-bit varint, so a value of 1,000,000 takes three payload
						/// bytes, since it needs 20 bits and each byte carries 7.
						/// </summary>
						[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					  public long Exp
					  {
						  get { return this._Exp;}
						  set { this._Exp = value;
					   ExpHasVal = true;
					   }
					  }
					  
					  bool ExpHasVal = false;
					  public bool ExpSpecified
					  {
					   get {_ = this.Exp ; return this.ExpHasVal; }
					  }
						/// <summary>
						/// IsWin is optional and separate from the required IsSuccess at field 1.
						/// The class does not tie the two together, so a reader gets whatever each
						/// side set.
						/// </summary>
						[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"IsWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
					  public bool IsWin
					  {
						  get { return this._IsWin;}
						  set { this._IsWin = value;
					   IsWinHasVal = true;
					   }
					  }
					  
					  bool IsWinHasVal = false;
					  public bool IsWinSpecified
					  {
					   get {_ = this.IsWin ; return this.IsWinHasVal; }
					  }
						[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"CopySceneParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					  public int CopySceneParam
					  {
						  get { return this._CopySceneParam;}
						  set { this._CopySceneParam = value;
					   CopySceneParamHasVal = true;
					   }
					  }
					  
					  bool CopySceneParamHasVal = false;
					  public bool CopySceneParamSpecified
					  {
					   get {_ = this.CopySceneParam ; return this.CopySceneParamHasVal; }
					  }
						[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"CopySceneType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					  public int CopySceneType
					  {
						  get { return this._CopySceneType;}
						  set { this._CopySceneType = value;
					   CopySceneTypeHasVal = true;
					   }
					  }
					  
					  bool CopySceneTypeHasVal = false;
					  public bool CopySceneTypeSpecified
					  {
					   get {_ = this.CopySceneType ; return this.CopySceneTypeHasVal; }
					  }
						[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"LastJLCSbaseId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					  public int LastJLCSbaseId
					  {
						  get { return this._LastJLCSbaseId;}
						  set { this._LastJLCSbaseId = value;
					   LastJLCSbaseIdHasVal = true;
					   }
					  }
					  
					  bool LastJLCSbaseIdHasVal = false;
					  public bool LastJLCSbaseIdSpecified
					  {
					   get {_ = this.LastJLCSbaseId ; return this.LastJLCSbaseIdHasVal; }
					  }
					  /// <summary>
					  /// RewardItemId, RewardItemCount and RewardItemBind are three separate
					  /// repeated fields (3, 4 and 15) with no length check between them. Each
					  /// element carries its own tag because none is packed, so two rewards produce
					  /// two entries under each of fields 3, 4 and 15.
					  /// </summary>
					  [global::ProtoBuf.ProtoMember(3, Name=@"RewardItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					  public List<int> RewardItemId = new List<int>();
					  [global::ProtoBuf.ProtoMember(4, Name=@"RewardItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					  public List<int> RewardItemCount = new List<int>();
					  /// <summary>
					  /// Each bool element costs two bytes: a one-byte tag, since (15 &lt;&lt; 3)
					  /// is 120 and stays below 128, plus a one-byte 0 or 1.
					  /// </summary>
					  [global::ProtoBuf.ProtoMember(15, Name=@"RewardItemBind", DataFormat = global::ProtoBuf.DataFormat.Default)]
					  public List<bool> RewardItemBind = new List<bool>();
						/// <summary>
						/// Fields 16 and 17 are the first in this class whose tags exceed one byte.
						/// (16 &lt;&lt; 3) is 128, which needs a two-byte varint, so TotalDamage
						/// costs at least three bytes whenever it is written, even as 0.
						/// </summary>
						[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"TotalDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					  public long TotalDamage
					  {
						  get { return this._TotalDamage;}
						  set { this._TotalDamage = value;
					   TotalDamageHasVal = true;
					   }
					  }
					  
					  bool TotalDamageHasVal = false;
					  public bool TotalDamageSpecified
					  {
					   get {_ = this.TotalDamage ; return this.TotalDamageHasVal; }
					  }
						[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"PingJi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					  public int PingJi
					  {
						  get { return this._PingJi;}
						  set { this._PingJi = value;
					   PingJiHasVal = true;
					   }
					  }
					  
					  bool PingJiHasVal = false;
					  public bool PingJiSpecified
					  {
					   get {_ = this.PingJi ; return this.PingJiHasVal; }
					  }
					}


	/// <summary>
	/// Memberless like CG_TeamFollow_Ask, so it sends an empty body.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 449)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_LuanZhanEnd 
	{
		
	}


	[global::MessageAttribute((System.UInt16) 450)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_OptOnCSEnd 
	{
		public int _OptRequest;
		/// <summary>
		/// OptRequest is declared as int rather than as OptRequestType, so any integer is accepted
		/// on both ends. Callers cast, for example (int)OptRequestType.OptLeave sends 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"OptRequest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int OptRequest
		{
			get { return this._OptRequest;}
			set { this._OptRequest = value;
				OptRequestHasVal = true;
			}
		}
		
		bool OptRequestHasVal = false;
		public bool OptRequestSpecified
		{
			get {_ = this.OptRequest ; return this.OptRequestHasVal; }
		}
		/// <summary>
		/// OptRequest values sent at the end of a copy scene (the team leader's transmit, or leave).
		/// </summary>
		public enum OptRequestType
		{
			/// <summary>
			/// These are the integers placed in OptRequest. 0 has no name here, and _OptRequest
			/// holds 0 until it is assigned.
			/// </summary>
			OptTriggerTransnmit = 1,
			OptLeave = 2,
		}
	}


	/// <summary>
	/// ItemGuid, ItemId and Price are required, while Password is optional. The guid is 64-bit and
	/// the other two are 32-bit varints.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 451)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_ReStallOn 
	{
		
		
		public long _ItemGuid;
		public int _ItemId;
		public int _Price;
		public string _Password;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long ItemGuid
		{
			get { return this._ItemGuid;}
			set { this._ItemGuid = value;
				ItemGuidHasVal = true;
			}
		}
		
		bool ItemGuidHasVal = false;
		public bool ItemGuidSpecified
		{
			get {_ = this.ItemGuid ; return this.ItemGuidHasVal; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ItemId
		{
			get { return this._ItemId;}
			set { this._ItemId = value;
				ItemIdHasVal = true;
			}
		}
		
		bool ItemIdHasVal = false;
		public bool ItemIdSpecified
		{
			get {_ = this.ItemId ; return this.ItemIdHasVal; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Price
		{
			get { return this._Price;}
			set { this._Price = value;
				PriceHasVal = true;
			}
		}
		
		bool PriceHasVal = false;
		public bool PriceSpecified
		{
			get {_ = this.Price ; return this.PriceHasVal; }
		}
		/// <summary>
		/// Password is an optional length-prefixed string, which protobuf encodes as UTF-8.
		/// PasswordSpecified needs both a non-null value and a prior assignment, so setting
		/// Password = null leaves it reporting false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Password", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Password
		{
			get { return this._Password;}
			set { this._Password = value;
				PasswordHasVal = true;
			}
		}
		
		bool PasswordHasVal = false;
		public bool PasswordSpecified
		{
			get {return this.Password != null && this.PasswordHasVal; }
		}
	}


	/// <summary>
	/// Both members are required. IsOnline is a plain bool, so the message can carry either online
	/// state despite the class name.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 452)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_FriendOffline 
	{
		
		
		public long _Guid;
		public bool _IsOnline;
		/// <summary>
		/// Inside these classes the member named Guid hides the System.Guid type, so code added
		/// here that needs the framework type must write System.Guid in full.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long Guid
		{
			get { return this._Guid;}
			set { this._Guid = value;
				GuidHasVal = true;
			}
		}
		
		bool GuidHasVal = false;
		public bool GuidSpecified
		{
			get {_ = this.Guid ; return this.GuidHasVal; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"IsOnline", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsOnline
		{
			get { return this._IsOnline;}
			set { this._IsOnline = value;
				IsOnlineHasVal = true;
			}
		}
		
		bool IsOnlineHasVal = false;
		public bool IsOnlineSpecified
		{
			get {_ = this.IsOnline ; return this.IsOnlineHasVal; }
		}
	}


	/// <summary>
	/// Holds a single required 64-bit Guid at field 1, with the same layout as GC_FriendOffline's
	/// first field.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 453)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_DelRecent 
	{
		
		
		public long _Guid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long Guid
		{
			get { return this._Guid;}
			set { this._Guid = value;
				GuidHasVal = true;
			}
		}
		
		bool GuidHasVal = false;
		public bool GuidSpecified
		{
			get {_ = this.Guid ; return this.GuidHasVal; }
		}
	}


	[global::MessageAttribute((System.UInt16) 454)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_RequestTowerData 
	{
		
	}


	[global::MessageAttribute((System.UInt16) 455)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_RetTowerData 
	{
		
		/// <summary>
		/// TowerData and TowerReward are independent repeated int fields, each element tagged
		/// separately because neither is packed. Both lists are created at construction, so a
		/// message that carried none reads as two empty lists rather than null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"TowerData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> TowerData = new List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"TowerReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> TowerReward = new List<int>();
	}


	/// <summary>
	/// Holds a single required TowerId at field 1. The same name in GC_CopySceneStart is optional
	/// at field 3 and belongs to a different contract.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 456)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_RequestTower 
	{
		
		
		public int _TowerId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"TowerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TowerId
		{
			get { return this._TowerId;}
			set { this._TowerId = value;
				TowerIdHasVal = true;
			}
		}
		
		bool TowerIdHasVal = false;
		public bool TowerIdSpecified
		{
			get {_ = this.TowerId ; return this.TowerIdHasVal; }
		}
	}


	/// <summary>
	/// JuLingType is required and IsFreeChallenge is optional. An absent IsFreeChallenge reads
	/// false, with IsFreeChallengeSpecified false.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 457)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_RequestJuLingChallenge 
	{
		
		
		public int _JuLingType;
		public bool _IsFreeChallenge;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"JuLingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int JuLingType
		{
			get { return this._JuLingType;}
			set { this._JuLingType = value;
				JuLingTypeHasVal = true;
			}
		}
		
		bool JuLingTypeHasVal = false;
		public bool JuLingTypeSpecified
		{
			get {_ = this.JuLingType ; return this.JuLingTypeHasVal; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"IsFreeChallenge", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsFreeChallenge
		{
			get { return this._IsFreeChallenge;}
			set { this._IsFreeChallenge = value;
				IsFreeChallengeHasVal = true;
			}
		}
		
		bool IsFreeChallengeHasVal = false;
		public bool IsFreeChallengeSpecified
		{
			get {_ = this.IsFreeChallenge ; return this.IsFreeChallengeHasVal; }
		}
	}


	/// <summary>
	/// Holds a single required CardChallengeId at field 1, encoded as a varint.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 458)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_RequestCardChallenge 
	{
		
		
		public int _CardChallengeId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CardChallengeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CardChallengeId
		{
			get { return this._CardChallengeId;}
			set { this._CardChallengeId = value;
				CardChallengeIdHasVal = true;
			}
		}
		
		bool CardChallengeIdHasVal = false;
		public bool CardChallengeIdSpecified
		{
			get {_ = this.CardChallengeId ; return this.CardChallengeIdHasVal; }
		}
	}


	/// <summary>
	/// Memberless, so the message number alone is its content.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 459)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_ClientCopySceneReady 
	{
		
	}


	/// <summary>
	/// Inside this class the member named Type hides System.Type, so any new code here needing the
	/// framework type must qualify it.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 460)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_RequestAchievement 
	{
		public int _Type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Type
		{
			get { return this._Type;}
			set { this._Type = value;
				TypeHasVal = true;
			}
		}
		
		bool TypeHasVal = false;
		public bool TypeSpecified
		{
			get {_ = this.Type ; return this.TypeHasVal; }
		}
	}


	[global::MessageAttribute((System.UInt16) 461)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_RetAchievement 
	{
		
		/// <summary>
		/// Each SMDAchievementUnitData element is written as its own length-delimited entry under
		/// field 1, in list order. The list starts empty, never null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<global::Shark.SMDAchievementUnitData> Data = new List<global::Shark.SMDAchievementUnitData>();
	}


	/// <summary>
	/// Holds a single required Id, with the same layout as GC_NewAchievement and GC_NewTitle
	/// further down.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 462)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_RequestAchievementAward 
	{
		
		
		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Id
		{
			get { return this._Id;}
			set { this._Id = value;
				IdHasVal = true;
			}
		}
		
		bool IdHasVal = false;
		public bool IdSpecified
		{
			get {_ = this.Id ; return this.IdHasVal; }
		}
	}


	/// <summary>
	/// Pairs the requested Id at field 1 with an int Result at field 2. Result's values are not
	/// defined anywhere in this class.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 463)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_RetAchievementAward 
	{
		
		
		public int _Id;
		public int _Result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Id
		{
			get { return this._Id;}
			set { this._Id = value;
				IdHasVal = true;
			}
		}
		
		bool IdHasVal = false;
		public bool IdSpecified
		{
			get {_ = this.Id ; return this.IdHasVal; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Result
		{
			get { return this._Result;}
			set { this._Result = value;
				ResultHasVal = true;
			}
		}
		
		bool ResultHasVal = false;
		public bool ResultSpecified
		{
			get {_ = this.Result ; return this.ResultHasVal; }
		}
	}


	/// <summary>
	/// Holds a single required Id at field 1, with the same body as GC_NewTitle for equal ids.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 464)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_NewAchievement 
	{
		
		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Id
		{
			get { return this._Id;}
			set { this._Id = value;
				IdHasVal = true;
			}
		}
		
		bool IdHasVal = false;
		public bool IdSpecified
		{
			get {_ = this.Id ; return this.IdHasVal; }
		}
	}

	/// <summary>
	/// Same one-field layout as GC_NewAchievement. Only the message number separates them.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 465)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_NewTitle 
	{
		
		
		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Id
		{
			get { return this._Id;}
			set { this._Id = value;
				IdHasVal = true;
			}
		}
		
		bool IdHasVal = false;
		public bool IdSpecified
		{
			get {_ = this.Id ; return this.IdHasVal; }
		}
	}

	/// <summary>
	/// Memberless like the other empty contracts, so it sends an empty body.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 466)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_MakeGodWordCharm 
	{
		
	}
	/// <summary>
	/// Also memberless. It has no result fields, so its message number is all it conveys.
	/// </summary>
	[global::MessageAttribute((System.UInt16) 467)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_MakeGodWordCharmRet 
	{
		
	}

}
