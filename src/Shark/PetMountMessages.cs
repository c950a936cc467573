/*
 * Declares protobuf-net data contracts, one class per message, each tagged with a MessageAttribute
 * number running from 345 to 371 in declaration order. Every scalar member follows one pattern: a
 * public property carrying the ProtoMember tag, a public backing field, a private HasVal flag that
 * only the property setter raises, and a read-only XxxSpecified property that protobuf-net's
 * Specified naming convention consults to decide whether the member is present. Repeated members
 * are plain List fields created empty, so they are never null after construction and carry no
 * flag. The classes hold no logic and share no state; an instance is filled through its setters
 * and passed to the serializer, or produced by deserialization, which also assigns through the
 * tagged properties.
 */
using System.Collections.Generic;

namespace Shark
{
	/// <summary>
	/// Request-style contract with three optional members, tags 1 to 3. A freshly constructed
	/// instance has all three flags false, so with nothing assigned no member counts as present.
	/// </summary>
	[global::MessageAttribute(345)]
	[global::ProtoBuf.ProtoContract]
	public class CG_PetAddExp_Ask
	{
		/// <summary>
		/// Reading before any assignment returns 0 from the backing field, and only
		/// UseMoneyTypeSpecified tells that apart from an explicit 0. Example: on a new instance
		/// UseMoneyType is 0 and the flag is false; after UseMoneyType = 0 the value is still 0 but
		/// the flag is true, so the member now counts as present.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int UseMoneyType
		{
			get
			{
				return this._UseMoneyType;
			}
			set
			{
				// The value is stored before the flag is raised, and the flag is raised on every
				// assignment, even of the default value; nothing in the class ever lowers it
				// again.
				this._UseMoneyType = value;
				this.UseMoneyTypeHasVal = true;
			}
		}

		public bool UseMoneyTypeSpecified
		{
			get
			{
				// The result depends only on the HasVal flag, not on the value.
				return this.UseMoneyTypeHasVal;
			}
		}

		/// <summary>
		/// An unset bool and an explicit false read the same through this getter; only
		/// IsAutoAddExpSpecified separates them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public bool IsAutoAddExp
		{
			get
			{
				return this._IsAutoAddExp;
			}
			set
			{
				this._IsAutoAddExp = value;
				this.IsAutoAddExpHasVal = true;
			}
		}

		public bool IsAutoAddExpSpecified
		{
			get
			{
				return this.IsAutoAddExpHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public bool IsUseMoney
		{
			get
			{
				return this._IsUseMoney;
			}
			set
			{
				this._IsUseMoney = value;
				this.IsUseMoneyHasVal = true;
			}
		}

		public bool IsUseMoneySpecified
		{
			get
			{
				return this.IsUseMoneyHasVal;
			}
		}

		public CG_PetAddExp_Ask()
		{
		}

		/// <summary>
		/// These backing fields are public, but writing one directly skips the setter, so the
		/// matching HasVal flag stays unchanged and a value stored only this way is not reported by
		/// the Specified property.
		/// </summary>
		public int _UseMoneyType;

		public bool _IsAutoAddExp;

		public bool _IsUseMoney;

		/// <summary>
		/// Private and initialised false, so the property setter is the only code that can mark a
		/// member present.
		/// </summary>
		private bool UseMoneyTypeHasVal = false;

		private bool IsAutoAddExpHasVal = false;

		private bool IsUseMoneyHasVal = false;
	}

	/// <summary>
	/// Combines required tags 1 and 2 with optional tags 4 to 7; tag 3 is taken by the
	/// CriticalCount list declared further down among the fields. Tag numbers, not declaration
	/// order, fix the wire layout.
	/// </summary>
	[global::MessageAttribute(346)]
	[global::ProtoBuf.ProtoContract]
	public class GC_PetAddExp_Ret
	{
		/// <summary>
		/// IsRequired = true appears on the attribute, yet CurExpSpecified still reports only
		/// whether the setter ran, exactly as for the optional members.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int CurExp
		{
			get
			{
				return this._CurExp;
			}
			set
			{
				this._CurExp = value;
				this.CurExpHasVal = true;
			}
		}

		public bool CurExpSpecified
		{
			get
			{
				return this.CurExpHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get
			{
				return this._Level;
			}
			set
			{
				this._Level = value;
				this.LevelHasVal = true;
			}
		}

		public bool LevelSpecified
		{
			get
			{
				return this.LevelHasVal;
			}
		}

		/// <summary>
		/// Tag 4, optional; an unset cost reads 0, indistinguishable from a zero cost unless
		/// MoneyCostSpecified is checked.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int MoneyCost
		{
			get
			{
				return this._MoneyCost;
			}
			set
			{
				this._MoneyCost = value;
				this.MoneyCostHasVal = true;
			}
		}

		public bool MoneyCostSpecified
		{
			get
			{
				return this.MoneyCostHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public bool IsQuick
		{
			get
			{
				return this._IsQuick;
			}
			set
			{
				this._IsQuick = value;
				this.IsQuickHasVal = true;
			}
		}

		public bool IsQuickSpecified
		{
			get
			{
				return this.IsQuickHasVal;
			}
		}

		/// <summary>
		/// SmallLevel and SmallTotalLevel are separate optional members with their own flags, so
		/// either can be present without the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public int SmallLevel
		{
			get
			{
				return this._SmallLevel;
			}
			set
			{
				this._SmallLevel = value;
				this.SmallLevelHasVal = true;
			}
		}

		public bool SmallLevelSpecified
		{
			get
			{
				return this.SmallLevelHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public int SmallTotalLevel
		{
			get
			{
				return this._SmallTotalLevel;
			}
			set
			{
				this._SmallTotalLevel = value;
				this.SmallTotalLevelHasVal = true;
			}
		}

		public bool SmallTotalLevelSpecified
		{
			get
			{
				return this.SmallTotalLevelHasVal;
			}
		}

		public GC_PetAddExp_Ret()
		{
		}

		public int _CurExp;

		public int _Level;

		public int _MoneyCost;

		public bool _IsQuick;

		public int _SmallLevel;

		public int _SmallTotalLevel;

		private bool CurExpHasVal = false;

		private bool LevelHasVal = false;

		/// <summary>
		/// Repeated int member on tag 3. It is created empty at construction, so callers can Add
		/// without a null check; an empty list contributes no bytes to the encoded message, and
		/// there is no flag to mark it present.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.int")]
		public List<int> CriticalCount = new List<int>();

		private bool MoneyCostHasVal = false;

		private bool IsQuickHasVal = false;

		private bool SmallLevelHasVal = false;

		private bool SmallTotalLevelHasVal = false;
	}

	/// <summary>
	/// One required int on tag 1; GC_PetSetSelMountIdx_Ret below has the same shape, and the two
	/// differ only in class name and MessageAttribute number, 347 against 348.
	/// </summary>
	[global::MessageAttribute(347)]
	[global::ProtoBuf.ProtoContract]
	public class CG_PetSetSelMountIdx_Ask
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Index
		{
			get
			{
				return this._Index;
			}
			set
			{
				this._Index = value;
				this.IndexHasVal = true;
			}
		}

		public bool IndexSpecified
		{
			get
			{
				return this.IndexHasVal;
			}
		}

		public CG_PetSetSelMountIdx_Ask()
		{
		}

		public int _Index;

		private bool IndexHasVal = false;
	}

	[global::MessageAttribute(348)]
	[global::ProtoBuf.ProtoContract]
	public class GC_PetSetSelMountIdx_Ret
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Index
		{
			get
			{
				return this._Index;
			}
			set
			{
				this._Index = value;
				this.IndexHasVal = true;
			}
		}

		public bool IndexSpecified
		{
			get
			{
				return this.IndexHasVal;
			}
		}

		public GC_PetSetSelMountIdx_Ret()
		{
		}

		public int _Index;

		private bool IndexHasVal = false;
	}

	/// <summary>
	/// Pairs a required int Id (tag 1) with a required 64-bit ExpireTime (tag 2).
	/// </summary>
	[global::MessageAttribute(349)]
	[global::ProtoBuf.ProtoContract]
	public class GC_PetGetMount
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				this._Id = value;
				this.IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				return this.IdHasVal;
			}
		}

		/// <summary>
		/// The only long in this class; narrowing it to int in caller code would lose values above
		/// int.MaxValue, 2147483647.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long ExpireTime
		{
			get
			{
				return this._ExpireTime;
			}
			set
			{
				this._ExpireTime = value;
				this.ExpireTimeHasVal = true;
			}
		}

		public bool ExpireTimeSpecified
		{
			get
			{
				return this.ExpireTimeHasVal;
			}
		}

		public GC_PetGetMount()
		{
		}

		public int _Id;

		public long _ExpireTime;

		private bool IdHasVal = false;

		private bool ExpireTimeHasVal = false;
	}

	/// <summary>
	/// Index uses tag 2 and the class declares no tag 1, so a peer must read this member by tag 2,
	/// not by position.
	/// </summary>
	[global::MessageAttribute(350)]
	[global::ProtoBuf.ProtoContract]
	public class CG_PetRideMount_Ask
	{
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Index
		{
			get
			{
				return this._Index;
			}
			set
			{
				this._Index = value;
				this.IndexHasVal = true;
			}
		}

		public bool IndexSpecified
		{
			get
			{
				return this.IndexHasVal;
			}
		}

		public CG_PetRideMount_Ask()
		{
		}

		public int _Index;

		private bool IndexHasVal = false;
	}

	/// <summary>
	/// Two required ints and one optional float; MoveSpeed can be absent while the other two are
	/// present.
	/// </summary>
	[global::MessageAttribute(351)]
	[global::ProtoBuf.ProtoContract]
	public class GC_PetRideMount_Ret
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ObjId
		{
			get
			{
				return this._ObjId;
			}
			set
			{
				this._ObjId = value;
				this.ObjIdHasVal = true;
			}
		}

		public bool ObjIdSpecified
		{
			get
			{
				return this.ObjIdHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int CharMountId
		{
			get
			{
				return this._CharMountId;
			}
			set
			{
				this._CharMountId = value;
				this.CharMountIdHasVal = true;
			}
		}

		public bool CharMountIdSpecified
		{
			get
			{
				return this.CharMountIdHasVal;
			}
		}

		/// <summary>
		/// An unset speed reads 0f, so code that branches on a zero speed needs MoveSpeedSpecified
		/// to tell absence from a real 0f.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public float MoveSpeed
		{
			get
			{
				return this._MoveSpeed;
			}
			set
			{
				this._MoveSpeed = value;
				this.MoveSpeedHasVal = true;
			}
		}

		public bool MoveSpeedSpecified
		{
			get
			{
				return this.MoveSpeedHasVal;
			}
		}

		public GC_PetRideMount_Ret()
		{
		}

		public int _ObjId;

		public int _CharMountId;

		public float _MoveSpeed;

		private bool ObjIdHasVal = false;

		private bool CharMountIdHasVal = false;

		private bool MoveSpeedHasVal = false;
	}

	/// <summary>
	/// Single required ObjId on tag 1; GC_PetGetOffMount_Ret has the identical member layout under
	/// number 353.
	/// </summary>
	[global::MessageAttribute(352)]
	[global::ProtoBuf.ProtoContract]
	public class CG_PetGetOffMount_Ask
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ObjId
		{
			get
			{
				return this._ObjId;
			}
			set
			{
				this._ObjId = value;
				this.ObjIdHasVal = true;
			}
		}

		public bool ObjIdSpecified
		{
			get
			{
				return this.ObjIdHasVal;
			}
		}

		public CG_PetGetOffMount_Ask()
		{
		}

		public int _ObjId;

		private bool ObjIdHasVal = false;
	}

	[global::MessageAttribute(353)]
	[global::ProtoBuf.ProtoContract]
	public class GC_PetGetOffMount_Ret
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ObjId
		{
			get
			{
				return this._ObjId;
			}
			set
			{
				this._ObjId = value;
				this.ObjIdHasVal = true;
			}
		}

		public bool ObjIdSpecified
		{
			get
			{
				return this.ObjIdHasVal;
			}
		}

		public GC_PetGetOffMount_Ret()
		{
		}

		public int _ObjId;

		private bool ObjIdHasVal = false;
	}

	/// <summary>
	/// Single required SkillId on tag 1; the contract after it repeats SkillId on tag 1 and adds
	/// Level on tag 2.
	/// </summary>
	[global::MessageAttribute(354)]
	[global::ProtoBuf.ProtoContract]
	public class CG_LearnPetMountSkill_Ask
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int SkillId
		{
			get
			{
				return this._SkillId;
			}
			set
			{
				this._SkillId = value;
				this.SkillIdHasVal = true;
			}
		}

		public bool SkillIdSpecified
		{
			get
			{
				return this.SkillIdHasVal;
			}
		}

		public CG_LearnPetMountSkill_Ask()
		{
		}

		public int _SkillId;

		private bool SkillIdHasVal = false;
	}

	[global::MessageAttribute(355)]
	[global::ProtoBuf.ProtoContract]
	public class GC_LearnPetMountSkill_Ret
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int SkillId
		{
			get
			{
				return this._SkillId;
			}
			set
			{
				this._SkillId = value;
				this.SkillIdHasVal = true;
			}
		}

		public bool SkillIdSpecified
		{
			get
			{
				return this.SkillIdHasVal;
			}
		}

		/// <summary>
		/// Tag 2, required; like every int here, an unset Level reads 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get
			{
				return this._Level;
			}
			set
			{
				this._Level = value;
				this.LevelHasVal = true;
			}
		}

		public bool LevelSpecified
		{
			get
			{
				return this.LevelHasVal;
			}
		}

		public GC_LearnPetMountSkill_Ret()
		{
		}

		public int _SkillId;

		public int _Level;

		private bool SkillIdHasVal = false;

		private bool LevelHasVal = false;
	}

	/// <summary>
	/// Has no scalar members and therefore no flags; its only content is SkillList, and an instance
	/// whose list is empty encodes to an empty payload.
	/// </summary>
	[global::MessageAttribute(356)]
	[global::ProtoBuf.ProtoContract]
	public class GC_GetNewPetMoutSkill
	{
		public GC_GetNewPetMoutSkill()
		{
		}

		/// <summary>
		/// Created empty; duplicates and order are kept as added, since List imposes no uniqueness.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
		public List<int> SkillList = new List<int>();
	}

	/// <summary>
	/// Single required Id on tag 1, the same layout as the Id member of the contracts around it.
	/// </summary>
	[global::MessageAttribute(357)]
	[global::ProtoBuf.ProtoContract]
	public class CG_UnlockPetMount
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				this._Id = value;
				this.IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				return this.IdHasVal;
			}
		}

		public CG_UnlockPetMount()
		{
		}

		public int _Id;

		private bool IdHasVal = false;
	}

	/// <summary>
	/// All four members are required. SmallLevel and SmallTotalLevel here sit on tags 3 and 4,
	/// while in GC_PetAddExp_Ret the same names are optional tags 6 and 7, so encodings of the two
	/// classes cannot be matched by tag.
	/// </summary>
	[global::MessageAttribute(358)]
	[global::ProtoBuf.ProtoContract]
	public class GC_UnlockPetMount_Ret
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				this._Id = value;
				this.IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				return this.IdHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int LevelID
		{
			get
			{
				return this._LevelID;
			}
			set
			{
				this._LevelID = value;
				this.LevelIDHasVal = true;
			}
		}

		public bool LevelIDSpecified
		{
			get
			{
				return this.LevelIDHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int SmallLevel
		{
			get
			{
				return this._SmallLevel;
			}
			set
			{
				this._SmallLevel = value;
				this.SmallLevelHasVal = true;
			}
		}

		public bool SmallLevelSpecified
		{
			get
			{
				return this.SmallLevelHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int SmallTotalLevel
		{
			get
			{
				return this._SmallTotalLevel;
			}
			set
			{
				this._SmallTotalLevel = value;
				this.SmallTotalLevelHasVal = true;
			}
		}

		public bool SmallTotalLevelSpecified
		{
			get
			{
				return this.SmallTotalLevelHasVal;
			}
		}

		public GC_UnlockPetMount_Ret()
		{
		}

		public int _Id;

		public int _LevelID;

		public int _SmallLevel;

		public int _SmallTotalLevel;

		private bool IdHasVal = false;

		private bool LevelIDHasVal = false;

		private bool SmallLevelHasVal = false;

		private bool SmallTotalLevelHasVal = false;
	}

	/// <summary>
	/// Required Id on tag 1 plus a repeated int list on tag 2 declared after the flag field.
	/// </summary>
	[global::MessageAttribute(359)]
	[global::ProtoBuf.ProtoContract]
	public class GC_DelPetMount
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				this._Id = value;
				this.IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				return this.IdHasVal;
			}
		}

		public GC_DelPetMount()
		{
		}

		public int _Id;

		private bool IdHasVal = false;

		/// <summary>
		/// Created empty, so an instance sent without additions carries only Id.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
		public List<int> SkillId = new List<int>();
	}

	/// <summary>
	/// Declares no members at all, so it encodes to zero bytes; everything a receiver learns comes
	/// from which contract arrived.
	/// </summary>
	[global::MessageAttribute(360)]
	[global::ProtoBuf.ProtoContract]
	public class GC_OpenPetSystem
	{
		public GC_OpenPetSystem()
		{
		}
	}

	/// <summary>
	/// All nine members are optional, tags 1 to 9, each with its own flag. A sender sets only the
	/// members it needs, and a receiver should test each Specified property, since unset ints read
	/// 0 and unset floats 0f.
	/// </summary>
	[global::MessageAttribute(361)]
	[global::ProtoBuf.ProtoContract]
	public class GC_StoryEvent
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int StoryAnimationId
		{
			get
			{
				return this._StoryAnimationId;
			}
			set
			{
				this._StoryAnimationId = value;
				this.StoryAnimationIdHasVal = true;
			}
		}

		public bool StoryAnimationIdSpecified
		{
			get
			{
				return this.StoryAnimationIdHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int ObjId
		{
			get
			{
				return this._ObjId;
			}
			set
			{
				this._ObjId = value;
				this.ObjIdHasVal = true;
			}
		}

		public bool ObjIdSpecified
		{
			get
			{
				return this.ObjIdHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int NpcPaoPaoId
		{
			get
			{
				return this._NpcPaoPaoId;
			}
			set
			{
				this._NpcPaoPaoId = value;
				this.NpcPaoPaoIdHasVal = true;
			}
		}

		public bool NpcPaoPaoIdSpecified
		{
			get
			{
				return this.NpcPaoPaoIdHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int NpcAnimationId
		{
			get
			{
				return this._NpcAnimationId;
			}
			set
			{
				this._NpcAnimationId = value;
				this.NpcAnimationIdHasVal = true;
			}
		}

		public bool NpcAnimationIdSpecified
		{
			get
			{
				return this.NpcAnimationIdHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int ClientStoryId
		{
			get
			{
				return this._ClientStoryId;
			}
			set
			{
				this._ClientStoryId = value;
				this.ClientStoryIdHasVal = true;
			}
		}

		public bool ClientStoryIdSpecified
		{
			get
			{
				return this.ClientStoryIdHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public int EffectId
		{
			get
			{
				return this._EffectId;
			}
			set
			{
				this._EffectId = value;
				this.EffectIdHasVal = true;
			}
		}

		public bool EffectIdSpecified
		{
			get
			{
				return this.EffectIdHasVal;
			}
		}

		/// <summary>
		/// EffectPosX and EffectPosZ are independent optional floats on tags 7 and 8; one can be
		/// present without the other, and the class has no third coordinate.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public float EffectPosX
		{
			get
			{
				return this._EffectPosX;
			}
			set
			{
				this._EffectPosX = value;
				this.EffectPosXHasVal = true;
			}
		}

		public bool EffectPosXSpecified
		{
			get
			{
				return this.EffectPosXHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired = false)]
		public float EffectPosZ
		{
			get
			{
				return this._EffectPosZ;
			}
			set
			{
				this._EffectPosZ = value;
				this.EffectPosZHasVal = true;
			}
		}

		public bool EffectPosZSpecified
		{
			get
			{
				return this.EffectPosZHasVal;
			}
		}

		/// <summary>
		/// Tag 9, optional, declared last; its flag is the last field in the class but that order
		/// has no effect on encoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false)]
		public int ObjRoleBaseId
		{
			get
			{
				return this._ObjRoleBaseId;
			}
			set
			{
				this._ObjRoleBaseId = value;
				this.ObjRoleBaseIdHasVal = true;
			}
		}

		public bool ObjRoleBaseIdSpecified
		{
			get
			{
				return this.ObjRoleBaseIdHasVal;
			}
		}

		public GC_StoryEvent()
		{
		}

		public int _StoryAnimationId;

		public int _ObjId;

		public int _NpcPaoPaoId;

		public int _NpcAnimationId;

		public int _ClientStoryId;

		public int _EffectId;

		public float _EffectPosX;

		public float _EffectPosZ;

		public int _ObjRoleBaseId;

		private bool StoryAnimationIdHasVal = false;

		private bool ObjIdHasVal = false;

		private bool NpcPaoPaoIdHasVal = false;

		private bool NpcAnimationIdHasVal = false;

		private bool ClientStoryIdHasVal = false;

		private bool EffectIdHasVal = false;

		private bool EffectPosXHasVal = false;

		private bool EffectPosZHasVal = false;

		private bool ObjRoleBaseIdHasVal = false;
	}

	/// <summary>
	/// Three required ints on tags 1 to 3; nothing in the class checks that StartMoneyType and
	/// EndMoneyType differ or that MoneyNum is positive.
	/// </summary>
	[global::MessageAttribute(362)]
	[global::ProtoBuf.ProtoContract]
	public class CG_MoneyChange_Ask
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int StartMoneyType
		{
			get
			{
				return this._StartMoneyType;
			}
			set
			{
				this._StartMoneyType = value;
				this.StartMoneyTypeHasVal = true;
			}
		}

		public bool StartMoneyTypeSpecified
		{
			get
			{
				return this.StartMoneyTypeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int EndMoneyType
		{
			get
			{
				return this._EndMoneyType;
			}
			set
			{
				this._EndMoneyType = value;
				this.EndMoneyTypeHasVal = true;
			}
		}

		public bool EndMoneyTypeSpecified
		{
			get
			{
				return this.EndMoneyTypeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int MoneyNum
		{
			get
			{
				return this._MoneyNum;
			}
			set
			{
				this._MoneyNum = value;
				this.MoneyNumHasVal = true;
			}
		}

		public bool MoneyNumSpecified
		{
			get
			{
				return this.MoneyNumHasVal;
			}
		}

		public CG_MoneyChange_Ask()
		{
		}

		public int _StartMoneyType;

		public int _EndMoneyType;

		public int _MoneyNum;

		private bool StartMoneyTypeHasVal = false;

		private bool EndMoneyTypeHasVal = false;

		private bool MoneyNumHasVal = false;
	}

	[global::MessageAttribute(363)]
	[global::ProtoBuf.ProtoContract]
	public class GC_MoneyChange_Ret
	{
		/// <summary>
		/// Before Succ is assigned it reads false, the same as an explicit false; SuccSpecified is
		/// the only way to tell an unset result apart.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public bool Succ
		{
			get
			{
				return this._Succ;
			}
			set
			{
				this._Succ = value;
				this.SuccHasVal = true;
			}
		}

		public bool SuccSpecified
		{
			get
			{
				return this.SuccHasVal;
			}
		}

		public GC_MoneyChange_Ret()
		{
		}

		public bool _Succ;

		private bool SuccHasVal = false;
	}

	/// <summary>
	/// StoryAnimationId and ClientStoryId use tags 1 and 2 here, while GC_StoryEvent carries
	/// ClientStoryId on tag 5, so the same name maps to different tags in the two contracts.
	/// </summary>
	[global::MessageAttribute(364)]
	[global::ProtoBuf.ProtoContract]
	public class CG_StoryEventEnd
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int StoryAnimationId
		{
			get
			{
				return this._StoryAnimationId;
			}
			set
			{
				this._StoryAnimationId = value;
				this.StoryAnimationIdHasVal = true;
			}
		}

		public bool StoryAnimationIdSpecified
		{
			get
			{
				return this.StoryAnimationIdHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int ClientStoryId
		{
			get
			{
				return this._ClientStoryId;
			}
			set
			{
				this._ClientStoryId = value;
				this.ClientStoryIdHasVal = true;
			}
		}

		public bool ClientStoryIdSpecified
		{
			get
			{
				return this.ClientStoryIdHasVal;
			}
		}

		public CG_StoryEventEnd()
		{
		}

		public int _StoryAnimationId;

		public int _ClientStoryId;

		private bool StoryAnimationIdHasVal = false;

		private bool ClientStoryIdHasVal = false;
	}

	/// <summary>
	/// SearchType is required on tag 1; Guid (tag 2) and Name (tag 3) are optional and flagged
	/// independently, so any combination of them can be present.
	/// </summary>
	[global::MessageAttribute(365)]
	[global::ProtoBuf.ProtoContract]
	public class CG_SearchFriend_Ask
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int SearchType
		{
			get
			{
				return this._SearchType;
			}
			set
			{
				this._SearchType = value;
				this.SearchTypeHasVal = true;
			}
		}

		public bool SearchTypeSpecified
		{
			get
			{
				return this.SearchTypeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public long Guid
		{
			get
			{
				return this._Guid;
			}
			set
			{
				this._Guid = value;
				this.GuidHasVal = true;
			}
		}

		public bool GuidSpecified
		{
			get
			{
				return this.GuidHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				this._Name = value;
				this.NameHasVal = true;
			}
		}

		/// <summary>
		/// Unlike the value-type members, this also requires a non-null value: after Name = null
		/// the flag is true but NameSpecified is false, so a null string counts as absent.
		/// </summary>
		public bool NameSpecified
		{
			get
			{
				return this.Name != null && this.NameHasVal;
			}
		}

		public CG_SearchFriend_Ask()
		{
		}

		public int _SearchType;

		public long _Guid;

		public string _Name;

		private bool SearchTypeHasVal = false;

		private bool GuidHasVal = false;

		private bool NameHasVal = false;
	}

	/// <summary>
	/// Element contract for GC_SearchFriend_Ret.SearchUnits; it also has its own MessageAttribute
	/// number, 366.
	/// </summary>
	[global::MessageAttribute(366)]
	[global::ProtoBuf.ProtoContract]
	public class SearchUnit
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public SMDFriendMember FriendMember
		{
			get
			{
				return this._FriendMember;
			}
			set
			{
				this._FriendMember = value;
				this.FriendMemberHasVal = true;
			}
		}

		/// <summary>
		/// Although FriendMember is marked required, this still returns false when the property was
		/// never set or was set to null.
		/// </summary>
		public bool FriendMemberSpecified
		{
			get
			{
				return this.FriendMember != null && this.FriendMemberHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int RecommendType
		{
			get
			{
				return this._RecommendType;
			}
			set
			{
				this._RecommendType = value;
				this.RecommendTypeHasVal = true;
			}
		}

		public bool RecommendTypeSpecified
		{
			get
			{
				return this.RecommendTypeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public SMDQQGameData QQData
		{
			get
			{
				return this._QQData;
			}
			set
			{
				this._QQData = value;
				this.QQDataHasVal = true;
			}
		}

		/// <summary>
		/// Same null guard as FriendMemberSpecified; assigning null to QQData leaves the member
		/// absent.
		/// </summary>
		public bool QQDataSpecified
		{
			get
			{
				return this.QQData != null && this.QQDataHasVal;
			}
		}

		public SearchUnit()
		{
		}

		public SMDFriendMember _FriendMember;

		public int _RecommendType;

		public SMDQQGameData _QQData;

		private bool FriendMemberHasVal = false;

		private bool RecommendTypeHasVal = false;

		private bool QQDataHasVal = false;
	}

	/// <summary>
	/// SearchUnits holds tag 1 and sits among the fields, while the SearchType property holds tag
	/// 2.
	/// </summary>
	[global::MessageAttribute(367)]
	[global::ProtoBuf.ProtoContract]
	public class GC_SearchFriend_Ret
	{
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int SearchType
		{
			get
			{
				return this._SearchType;
			}
			set
			{
				this._SearchType = value;
				this.SearchTypeHasVal = true;
			}
		}

		public bool SearchTypeSpecified
		{
			get
			{
				return this.SearchTypeHasVal;
			}
		}

		public GC_SearchFriend_Ret()
		{
		}

		public int _SearchType;

		/// <summary>
		/// Created empty; each SearchUnit element keeps its own flags, so members missing in one
		/// element do not affect the others.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SearchUnit")]
		public List<SearchUnit> SearchUnits = new List<SearchUnit>();

		private bool SearchTypeHasVal = false;
	}

	/// <summary>
	/// Six required members on tags 1 to 6, each with its own flag.
	/// </summary>
	[global::MessageAttribute(368)]
	[global::ProtoBuf.ProtoContract]
	public class CG_AutoSearchChangeScene
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ChangeType
		{
			get
			{
				return this._ChangeType;
			}
			set
			{
				this._ChangeType = value;
				this.ChangeTypeHasVal = true;
			}
		}

		public bool ChangeTypeSpecified
		{
			get
			{
				return this.ChangeTypeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ChangeBindId
		{
			get
			{
				return this._ChangeBindId;
			}
			set
			{
				this._ChangeBindId = value;
				this.ChangeBindIdHasVal = true;
			}
		}

		public bool ChangeBindIdSpecified
		{
			get
			{
				return this.ChangeBindIdHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int SceneId
		{
			get
			{
				return this._SceneId;
			}
			set
			{
				this._SceneId = value;
				this.SceneIdHasVal = true;
			}
		}

		public bool SceneIdSpecified
		{
			get
			{
				return this.SceneIdHasVal;
			}
		}

		/// <summary>
		/// UseFlyShoe and ShoeType are separate members; nothing in the class makes ShoeType depend
		/// on UseFlyShoe being true.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public bool UseFlyShoe
		{
			get
			{
				return this._UseFlyShoe;
			}
			set
			{
				this._UseFlyShoe = value;
				this.UseFlyShoeHasVal = true;
			}
		}

		public bool UseFlyShoeSpecified
		{
			get
			{
				return this.UseFlyShoeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int ShoeType
		{
			get
			{
				return this._ShoeType;
			}
			set
			{
				this._ShoeType = value;
				this.ShoeTypeHasVal = true;
			}
		}

		public bool ShoeTypeSpecified
		{
			get
			{
				return this.ShoeTypeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int InstId
		{
			get
			{
				return this._InstId;
			}
			set
			{
				this._InstId = value;
				this.InstIdHasVal = true;
			}
		}

		public bool InstIdSpecified
		{
			get
			{
				return this.InstIdHasVal;
			}
		}

		public CG_AutoSearchChangeScene()
		{
		}

		public int _ChangeType;

		public int _ChangeBindId;

		public int _SceneId;

		public bool _UseFlyShoe;

		public int _ShoeType;

		public int _InstId;

		private bool ChangeTypeHasVal = false;

		private bool ChangeBindIdHasVal = false;

		private bool SceneIdHasVal = false;

		private bool UseFlyShoeHasVal = false;

		private bool ShoeTypeHasVal = false;

		private bool InstIdHasVal = false;
	}

	/// <summary>
	/// Tags 1 and 2 are properties, tags 3 and 4 are repeated lists declared among the fields, and
	/// tag 5 is the optional Message.
	/// </summary>
	[global::MessageAttribute(369)]
	[global::ProtoBuf.ProtoContract]
	public class CG_SendItemToFriend
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				this._Type = value;
				this.TypeHasVal = true;
			}
		}

		public bool TypeSpecified
		{
			get
			{
				return this.TypeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long RecGuid
		{
			get
			{
				return this._RecGuid;
			}
			set
			{
				this._RecGuid = value;
				this.RecGuidHasVal = true;
			}
		}

		public bool RecGuidSpecified
		{
			get
			{
				return this.RecGuidHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public string Message
		{
			get
			{
				return this._Message;
			}
			set
			{
				this._Message = value;
				this.MessageHasVal = true;
			}
		}

		public bool MessageSpecified
		{
			get
			{
				// Null-guarded like the other string members: a null Message counts as absent even
				// after its setter ran.
				return this.Message != null && this.MessageHasVal;
			}
		}

		public CG_SendItemToFriend()
		{
		}

		public int _Type;

		public long _RecGuid;

		/// <summary>
		/// ItemIdList and ItemCountList are independent repeated members; nothing here keeps their
		/// lengths equal, so two ids with one count are stored exactly as given.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.int")]
		public List<int> ItemIdList = new List<int>();

		[global::ProtoBuf.ProtoMember(4, TypeName = "Shark.int")]
		public List<int> ItemCountList = new List<int>();

		public string _Message;

		private bool TypeHasVal = false;

		private bool RecGuidHasVal = false;

		private bool MessageHasVal = false;
	}

	/// <summary>
	/// Single required reference-type member on tag 1.
	/// </summary>
	[global::MessageAttribute(370)]
	[global::ProtoBuf.ProtoContract]
	public class GC_SyncFriendSendItemRecord
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public SMDFriendSendItemRecord Record
		{
			get
			{
				return this._Record;
			}
			set
			{
				this._Record = value;
				this.RecordHasVal = true;
			}
		}

		public bool RecordSpecified
		{
			get
			{
				// A record that was never assigned, or was assigned null, makes RecordSpecified
				// return false.
				return this.Record != null && this.RecordHasVal;
			}
		}

		public GC_SyncFriendSendItemRecord()
		{
		}

		public SMDFriendSendItemRecord _Record;

		private bool RecordHasVal = false;
	}

	/// <summary>
	/// Single required int on tag 1, the last contract in the numbered run, at 371.
	/// </summary>
	[global::MessageAttribute(371)]
	[global::ProtoBuf.ProtoContract]
	public class CG_TransPoint
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int TransPointId
		{
			get
			{
				return this._TransPointId;
			}
			set
			{
				this._TransPointId = value;
				this.TransPointIdHasVal = true;
			}
		}

		public bool TransPointIdSpecified
		{
			get
			{
				return this.TransPointIdHasVal;
			}
		}

		public CG_TransPoint()
		{
		}

		public int _TransPointId;

		private bool TransPointIdHasVal = false;
	}
}
