/*
 * Defines protobuf-net data contracts, each class tagged with a Message number running
 * consecutively from 712 to 751 and holding data only. Each scalar member follows one pattern: a
 * public backing field, a property whose setter also raises a private has-value flag, and a
 * read-only Specified property that exposes that flag. This pattern separates a value explicitly
 * set to zero or false from one never assigned. Repeated members are lists created empty at
 * construction. Many classes pair up by name through _Ask and _Ret suffixes and repeat the same
 * members, though not always under the same tag numbers.
 */
namespace Shark
{
	using global::System.Collections.Generic;
	using global::ProtoBuf;
	
	/// <summary>
	/// Both members are optional (IsRequired = false), so an instance may carry either one alone.
	/// ProcessingLevelSpecified and ProcessingStageSpecified report which of them were actually
	/// assigned through their properties.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(712)]
	public class GC_ActiveChangeJob
	{
		/// <summary>
		/// protobuf-net creates instances through a parameterless constructor when deserializing,
		/// and every class here declares one. The field initializers then leave every has-value
		/// flag false and every list empty.
		/// </summary>
		public GC_ActiveChangeJob() {}
		
		/// <summary>
		/// This backing field is public, so code can write it directly and skip the setter. That
		/// changes the value but leaves ProcessingLevelSpecified false, so assign through
		/// ProcessingLevel whenever the value must count as set.
		/// </summary>
		public int _ProcessingLevel;
		/// <summary>
		/// The tag number, not the property name, identifies this value in the encoded bytes.
		/// Renaming the property leaves the encoding unchanged, but renumbering it breaks agreement
		/// with data encoded under the old number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int ProcessingLevel
		{
			get { return _ProcessingLevel; }
			// The setter marks presence on every assignment, including the default value. For
			// example, ProcessingLevel = 0 leaves the stored value at 0 but turns
			// ProcessingLevelSpecified from false to true.
			set {
				_ProcessingLevel = value;
				ProcessingLevelHasVal = true;
				
			}
		}

		/// <summary>
		/// This property follows the Specified naming convention that protobuf-net checks when
		/// deciding whether to write an optional member. As a result, only values assigned through
		/// the property count as present.
		/// </summary>
		public bool ProcessingLevelSpecified
		{
			get { return ProcessingLevelHasVal; }
		}

		/// <summary>
		/// No member ever clears this flag, so once it is set it stays true for the life of the
		/// instance. To mark the value as unset again, create a new instance.
		/// </summary>
		private bool ProcessingLevelHasVal = false;

		public int _ProcessingStage;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int ProcessingStage
		{
			get { return _ProcessingStage; }
			set {
				_ProcessingStage = value;
				ProcessingStageHasVal = true;
				
			}
		}

		public bool ProcessingStageSpecified
		{
			get { return ProcessingStageHasVal; }
		}

		private bool ProcessingStageHasVal = false;
	}

	/// <summary>
	/// Type is required while EquipGuid is optional. EquipGuidSpecified is the way to tell whether
	/// an instance carries a guid alongside its Type.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(713)]
	public class CG_GuaJiOperation_Ask
	{
		public CG_GuaJiOperation_Ask() {}
		
		public int _Type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set {
				_Type = value;
				TypeHasVal = true;
				
			}
		}

		public bool TypeSpecified
		{
			get { return TypeHasVal; }
		}

		private bool TypeHasVal = false;

		/// <summary>
		/// This member is a long holding a 64-bit identifier. Every guid-named member in this file
		/// is a long, not System.Guid.
		/// </summary>
		public long _EquipGuid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public long EquipGuid
		{
			get { return _EquipGuid; }
			set {
				_EquipGuid = value;
				EquipGuidHasVal = true;
				
			}
		}

		public bool EquipGuidSpecified
		{
			get { return EquipGuidHasVal; }
		}

		private bool EquipGuidHasVal = false;
	}

	/// <summary>
	/// Carries a single required Index and nothing else.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(714)]
	public class CG_CSShopExchange_Ask
	{
		public CG_CSShopExchange_Ask() {}
		
		public int _Index;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Index
		{
			get { return _Index; }
			set {
				_Index = value;
				IndexHasVal = true;
				
			}
		}

		public bool IndexSpecified
		{
			get { return IndexHasVal; }
		}

		private bool IndexHasVal = false;
	}

	/// <summary>
	/// IsSucceed is required, and false is also its default. IsSucceedSpecified therefore separates
	/// an explicit false from an instance whose result was never assigned.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(715)]
	public class GC_CSShopExchange_Ret
	{
		public GC_CSShopExchange_Ret() {}
		
		public bool _IsSucceed;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public bool IsSucceed
		{
			get { return _IsSucceed; }
			set {
				_IsSucceed = value;
				IsSucceedHasVal = true;
				
			}
		}

		public bool IsSucceedSpecified
		{
			get { return IsSucceedHasVal; }
		}

		private bool IsSucceedHasVal = false;
	}

	/// <summary>
	/// Mixes required members (ItemId, IsEquipCompound) with optional ones (IsAllCompound,
	/// IsPeiShiCompound). The MaterialEquip list sits between them at tag 4.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(716)]
	public class CG_NewCompound_Ask
	{
		public CG_NewCompound_Ask() {}
		
		public int _ItemId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ItemId
		{
			get { return _ItemId; }
			set {
				_ItemId = value;
				ItemIdHasVal = true;
				
			}
		}

		public bool ItemIdSpecified
		{
			get { return ItemIdHasVal; }
		}

		private bool ItemIdHasVal = false;

		public bool _IsAllCompound;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public bool IsAllCompound
		{
			get { return _IsAllCompound; }
			set {
				_IsAllCompound = value;
				IsAllCompoundHasVal = true;
				
			}
		}

		public bool IsAllCompoundSpecified
		{
			get { return IsAllCompoundHasVal; }
		}

		private bool IsAllCompoundHasVal = false;

		public bool _IsEquipCompound;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public bool IsEquipCompound
		{
			get { return _IsEquipCompound; }
			set {
				_IsEquipCompound = value;
				IsEquipCompoundHasVal = true;
				
			}
		}

		public bool IsEquipCompoundSpecified
		{
			get { return IsEquipCompoundHasVal; }
		}

		private bool IsEquipCompoundHasVal = false;

		/// <summary>
		/// This repeated member has no Specified flag. It starts as an empty list, so callers can
		/// Add to it without a null check, and an empty list stands for no materials.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, TypeName = "Shark.long")]
		public List<long> MaterialEquip = new List<long>();

		public bool _IsPeiShiCompound;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public bool IsPeiShiCompound
		{
			get { return _IsPeiShiCompound; }
			set {
				_IsPeiShiCompound = value;
				IsPeiShiCompoundHasVal = true;
				
			}
		}

		public bool IsPeiShiCompoundSpecified
		{
			get { return IsPeiShiCompoundHasVal; }
		}

		private bool IsPeiShiCompoundHasVal = false;
	}

	/// <summary>
	/// Repeats ItemId, IsEquipCompound and IsPeiShiCompound from CG_NewCompound_Ask alongside
	/// Result. ItemId and IsEquipCompound keep tags 1 and 3 in both classes, but IsPeiShiCompound
	/// moves from tag 5 to tag 4, so copy these values by property name.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(717)]
	public class GC_NewCompound_Ret
	{
		public GC_NewCompound_Ret() {}
		
		public int _ItemId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ItemId
		{
			get { return _ItemId; }
			set {
				_ItemId = value;
				ItemIdHasVal = true;
				
			}
		}

		public bool ItemIdSpecified
		{
			get { return ItemIdHasVal; }
		}

		private bool ItemIdHasVal = false;

		public bool _Result;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public bool Result
		{
			get { return _Result; }
			set {
				_Result = value;
				ResultHasVal = true;
				
			}
		}

		public bool ResultSpecified
		{
			get { return ResultHasVal; }
		}

		private bool ResultHasVal = false;

		public bool _IsEquipCompound;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public bool IsEquipCompound
		{
			get { return _IsEquipCompound; }
			set {
				_IsEquipCompound = value;
				IsEquipCompoundHasVal = true;
				
			}
		}

		public bool IsEquipCompoundSpecified
		{
			get { return IsEquipCompoundHasVal; }
		}

		private bool IsEquipCompoundHasVal = false;

		public bool _IsPeiShiCompound;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public bool IsPeiShiCompound
		{
			get { return _IsPeiShiCompound; }
			set {
				_IsPeiShiCompound = value;
				IsPeiShiCompoundHasVal = true;
				
			}
		}

		public bool IsPeiShiCompoundSpecified
		{
			get { return IsPeiShiCompoundHasVal; }
		}

		private bool IsPeiShiCompoundHasVal = false;
	}

	/// <summary>
	/// Carries only a required int Type, and nothing in this class limits its range.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(718)]
	public class CG_TreasureItem_Ask
	{
		public CG_TreasureItem_Ask() {}
		
		public int _Type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set {
				_Type = value;
				TypeHasVal = true;
				
			}
		}

		public bool TypeSpecified
		{
			get { return TypeHasVal; }
		}

		private bool TypeHasVal = false;
	}

	/// <summary>
	/// Declaration order differs from tag order here: RetType is tag 2, while the ItemId list
	/// declared after it is tag 1. protobuf-net matches members by tag, so moving declarations
	/// around is harmless, but changing tags is not.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(719)]
	public class GC_TreasureItem_Ret
	{
		public GC_TreasureItem_Ret() {}
		
		public int _RetType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int RetType
		{
			get { return _RetType; }
			set {
				_RetType = value;
				RetTypeHasVal = true;
				
			}
		}

		public bool RetTypeSpecified
		{
			get { return RetTypeHasVal; }
		}

		private bool RetTypeHasVal = false;

		/// <summary>
		/// ItemId (tag 1) and ItemCount (tag 6) are independent lists, and nothing here keeps their
		/// lengths equal. Code that reads them side by side by index must check both counts.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
		public List<int> ItemId = new List<int>();

		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDEquipItem")]
		public List<SMDEquipItem> EquipItem = new List<SMDEquipItem>();

		/// <summary>
		/// Both currency-like amounts are required ints, set through their properties like every
		/// other scalar in this file.
		/// </summary>
		public int _AddTreasureMoney;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int AddTreasureMoney
		{
			get { return _AddTreasureMoney; }
			set {
				_AddTreasureMoney = value;
				AddTreasureMoneyHasVal = true;
				
			}
		}

		public bool AddTreasureMoneySpecified
		{
			get { return AddTreasureMoneyHasVal; }
		}

		private bool AddTreasureMoneyHasVal = false;

		public int _AddRuneMoney;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int AddRuneMoney
		{
			get { return _AddRuneMoney; }
			set {
				_AddRuneMoney = value;
				AddRuneMoneyHasVal = true;
				
			}
		}

		public bool AddRuneMoneySpecified
		{
			get { return AddRuneMoneyHasVal; }
		}

		private bool AddRuneMoneyHasVal = false;

		[global::ProtoBuf.ProtoMember(6, TypeName = "Shark.int")]
		public List<int> ItemCount = new List<int>();

		/// <summary>
		/// TreasureValue is optional, unlike the required AddTreasureMoney and AddRuneMoney above
		/// it. Check TreasureValueSpecified before treating 0 as a real value.
		/// </summary>
		public int _TreasureValue;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public int TreasureValue
		{
			get { return _TreasureValue; }
			set {
				_TreasureValue = value;
				TreasureValueHasVal = true;
				
			}
		}

		public bool TreasureValueSpecified
		{
			get { return TreasureValueHasVal; }
		}

		private bool TreasureValueHasVal = false;
	}

	/// <summary>
	/// Has no members: the class type and its Message number are its whole content, and an instance
	/// serializes to an empty payload.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(720)]
	public class CG_OpenTreasureWarehouse_Ask
	{
		public CG_OpenTreasureWarehouse_Ask() {}
		
	}

	/// <summary>
	/// Item and Record are independent lists that both start empty. Either one may arrive empty
	/// while the other has entries.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(721)]
	public class GC_OpenTreasureWarehouse_Ret
	{
		public GC_OpenTreasureWarehouse_Ret() {}
		
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDTreasureWarehouse")]
		public List<SMDTreasureWarehouse> Item = new List<SMDTreasureWarehouse>();

		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDTreasureRecord")]
		public List<SMDTreasureRecord> Record = new List<SMDTreasureRecord>();

	}

	/// <summary>
	/// Type and GuidId are both required, so a complete instance sets both through their
	/// properties.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(722)]
	public class CG_OutTreasureWarehouse_Ask
	{
		public CG_OutTreasureWarehouse_Ask() {}
		
		public int _Type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set {
				_Type = value;
				TypeHasVal = true;
				
			}
		}

		public bool TypeSpecified
		{
			get { return TypeHasVal; }
		}

		private bool TypeHasVal = false;

		public long _GuidId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long GuidId
		{
			get { return _GuidId; }
			set {
				_GuidId = value;
				GuidIdHasVal = true;
				
			}
		}

		public bool GuidIdSpecified
		{
			get { return GuidIdHasVal; }
		}

		private bool GuidIdHasVal = false;
	}

	/// <summary>
	/// Carries a required Type.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(723)]
	public class CG_OpenTreasureItemPanel_Ask
	{
		public CG_OpenTreasureItemPanel_Ask() {}
		
		public int _Type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set {
				_Type = value;
				TypeHasVal = true;
				
			}
		}

		public bool TypeSpecified
		{
			get { return TypeHasVal; }
		}

		private bool TypeHasVal = false;
	}

	/// <summary>
	/// TreasureValue is a required int here, whereas the same name is the optional tag 7 in
	/// GC_TreasureItem_Ret.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(724)]
	public class GC_OpenTreasureItemPanel_Ret
	{
		public GC_OpenTreasureItemPanel_Ret() {}
		
		public int _TreasureValue;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int TreasureValue
		{
			get { return _TreasureValue; }
			set {
				_TreasureValue = value;
				TreasureValueHasVal = true;
				
			}
		}

		public bool TreasureValueSpecified
		{
			get { return TreasureValueHasVal; }
		}

		private bool TreasureValueHasVal = false;
	}

	/// <summary>
	/// Like the other classes without members, an instance carries no data beyond its type and
	/// Message number.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(725)]
	public class CG_OpenTreasureShopPanel_Ask
	{
		public CG_OpenTreasureShopPanel_Ask() {}
		
	}

	/// <summary>
	/// TreasureMoney is the only member.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(726)]
	public class GC_OpenTreasureShopPanel_Ret
	{
		public GC_OpenTreasureShopPanel_Ret() {}
		
		public int _TreasureMoney;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int TreasureMoney
		{
			get { return _TreasureMoney; }
			set {
				_TreasureMoney = value;
				TreasureMoneyHasVal = true;
				
			}
		}

		public bool TreasureMoneySpecified
		{
			get { return TreasureMoneyHasVal; }
		}

		private bool TreasureMoneyHasVal = false;
	}

	/// <summary>
	/// ChangeJobLevel is required here, whereas GC_ActiveChangeJob carries its level and stage as
	/// optional members.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(727)]
	public class CG_SkipChangeJob_Ask
	{
		public CG_SkipChangeJob_Ask() {}
		
		public int _ChangeJobLevel;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ChangeJobLevel
		{
			get { return _ChangeJobLevel; }
			set {
				_ChangeJobLevel = value;
				ChangeJobLevelHasVal = true;
				
			}
		}

		public bool ChangeJobLevelSpecified
		{
			get { return ChangeJobLevelHasVal; }
		}

		private bool ChangeJobLevelHasVal = false;
	}

	/// <summary>
	/// Carries only a required MissionId.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(728)]
	public class CG_NextChangeJobStage_Ask
	{
		public CG_NextChangeJobStage_Ask() {}
		
		public int _MissionId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int MissionId
		{
			get { return _MissionId; }
			set {
				_MissionId = value;
				MissionIdHasVal = true;
				
			}
		}

		public bool MissionIdSpecified
		{
			get { return MissionIdHasVal; }
		}

		private bool MissionIdHasVal = false;
	}

	/// <summary>
	/// CopySceneId is the single required member.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(729)]
	public class CG_ClearCopySceneCD_Ask
	{
		public CG_ClearCopySceneCD_Ask() {}
		
		public int _CopySceneId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int CopySceneId
		{
			get { return _CopySceneId; }
			set {
				_CopySceneId = value;
				CopySceneIdHasVal = true;
				
			}
		}

		public bool CopySceneIdSpecified
		{
			get { return CopySceneIdHasVal; }
		}

		private bool CopySceneIdHasVal = false;
	}

	/// <summary>
	/// This class has no members and so no CopySceneId. An instance on its own does not identify
	/// which scene id from CG_ClearCopySceneCD_Ask it belongs to.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(730)]
	public class GC_ClearCopySceneCD_Ret
	{
		public GC_ClearCopySceneCD_Ret() {}
		
	}

	/// <summary>
	/// Here Guid is tag 1 and Pos is tag 2, while GC_EquipRune_Ret numbers them the other way
	/// round. Code converting between the two must map by property name, never by tag.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(731)]
	public class CG_EquipRune_Ask
	{
		public CG_EquipRune_Ask() {}
		
		public long _Guid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set {
				_Guid = value;
				GuidHasVal = true;
				
			}
		}

		public bool GuidSpecified
		{
			get { return GuidHasVal; }
		}

		private bool GuidHasVal = false;

		public int _Pos;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Pos
		{
			get { return _Pos; }
			set {
				_Pos = value;
				PosHasVal = true;
				
			}
		}

		public bool PosSpecified
		{
			get { return PosHasVal; }
		}

		private bool PosHasVal = false;
	}

	/// <summary>
	/// Has the same two members as CG_EquipRune_Ask but with swapped tags: Pos is tag 1 and Guid is
	/// tag 2.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(732)]
	public class GC_EquipRune_Ret
	{
		public GC_EquipRune_Ret() {}
		
		public int _Pos;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Pos
		{
			get { return _Pos; }
			set {
				_Pos = value;
				PosHasVal = true;
				
			}
		}

		public bool PosSpecified
		{
			get { return PosHasVal; }
		}

		private bool PosHasVal = false;

		public long _Guid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set {
				_Guid = value;
				GuidHasVal = true;
				
			}
		}

		public bool GuidSpecified
		{
			get { return GuidHasVal; }
		}

		private bool GuidHasVal = false;
	}

	/// <summary>
	/// Guid is tag 1 and Type is tag 2.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(733)]
	public class CG_EquipSpecialRune_Ask
	{
		public CG_EquipSpecialRune_Ask() {}
		
		public long _Guid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set {
				_Guid = value;
				GuidHasVal = true;
				
			}
		}

		public bool GuidSpecified
		{
			get { return GuidHasVal; }
		}

		private bool GuidHasVal = false;

		public int _Type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set {
				_Type = value;
				TypeHasVal = true;
				
			}
		}

		public bool TypeSpecified
		{
			get { return TypeHasVal; }
		}

		private bool TypeHasVal = false;
	}

	/// <summary>
	/// GC_EquipSpecialRune_Ret uses the same tags and member types as CG_EquipSpecialRune_Ask, Guid
	/// at 1 and Type at 2, so the two line up member for member.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(734)]
	public class GC_EquipSpecialRune_Ret
	{
		public GC_EquipSpecialRune_Ret() {}
		
		public long _Guid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set {
				_Guid = value;
				GuidHasVal = true;
				
			}
		}

		public bool GuidSpecified
		{
			get { return GuidHasVal; }
		}

		private bool GuidHasVal = false;

		public int _Type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set {
				_Type = value;
				TypeHasVal = true;
				
			}
		}

		public bool TypeSpecified
		{
			get { return TypeHasVal; }
		}

		private bool TypeHasVal = false;
	}

	/// <summary>
	/// Carries only Type and no Guid, unlike the special-rune equip pair above.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(735)]
	public class CG_DemountSpecialRune_Ask
	{
		public CG_DemountSpecialRune_Ask() {}
		
		public int _Type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set {
				_Type = value;
				TypeHasVal = true;
				
			}
		}

		public bool TypeSpecified
		{
			get { return TypeHasVal; }
		}

		private bool TypeHasVal = false;
	}

	/// <summary>
	/// Repeats Type at tag 1, matching CG_DemountSpecialRune_Ask.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(736)]
	public class GC_DemountSpecialRune_Ret
	{
		public GC_DemountSpecialRune_Ret() {}
		
		public int _Type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set {
				_Type = value;
				TypeHasVal = true;
				
			}
		}

		public bool TypeSpecified
		{
			get { return TypeHasVal; }
		}

		private bool TypeHasVal = false;
	}

	/// <summary>
	/// Carries only Pos, an int, unlike CG_EquipRune_Ask, which also carries a Guid.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(737)]
	public class CG_DemountRune_Ask
	{
		public CG_DemountRune_Ask() {}
		
		public int _Pos;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Pos
		{
			get { return _Pos; }
			set {
				_Pos = value;
				PosHasVal = true;
				
			}
		}

		public bool PosSpecified
		{
			get { return PosHasVal; }
		}

		private bool PosHasVal = false;
	}

	/// <summary>
	/// Pos keeps tag 1, matching CG_DemountRune_Ask.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(738)]
	public class GC_DemountRune_Ret
	{
		public GC_DemountRune_Ret() {}
		
		public int _Pos;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Pos
		{
			get { return _Pos; }
			set {
				_Pos = value;
				PosHasVal = true;
				
			}
		}

		public bool PosSpecified
		{
			get { return PosHasVal; }
		}

		private bool PosHasVal = false;
	}

	/// <summary>
	/// RuneList holds long identifiers. An empty list still forms a valid instance, because nothing
	/// in this class requires an element.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(739)]
	public class CG_DecomposeRune_Ask
	{
		public CG_DecomposeRune_Ask() {}
		
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.long")]
		public List<long> RuneList = new List<long>();

	}

	/// <summary>
	/// Repeats RuneList at the same tag 1 as CG_DecomposeRune_Ask and adds a required Exp.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(740)]
	public class GC_DecomposeRune_Ret
	{
		public GC_DecomposeRune_Ret() {}
		
		/// <summary>
		/// Starts empty like every list in this file, so reading Count is safe on a new instance.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.long")]
		public List<long> RuneList = new List<long>();

		public int _Exp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Exp
		{
			get { return _Exp; }
			set {
				_Exp = value;
				ExpHasVal = true;
				
			}
		}

		public bool ExpSpecified
		{
			get { return ExpHasVal; }
		}

		private bool ExpHasVal = false;
	}

	/// <summary>
	/// Index is the only member.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(741)]
	public class CG_LevelUpRune_Ask
	{
		public CG_LevelUpRune_Ask() {}
		
		public int _Index;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Index
		{
			get { return _Index; }
			set {
				_Index = value;
				IndexHasVal = true;
				
			}
		}

		public bool IndexSpecified
		{
			get { return IndexHasVal; }
		}

		private bool IndexHasVal = false;
	}

	/// <summary>
	/// Repeats Index at tag 1 and adds Level at tag 2, both required.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(742)]
	public class GC_LevelUpRune_Ret
	{
		public GC_LevelUpRune_Ret() {}
		
		public int _Index;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Index
		{
			get { return _Index; }
			set {
				_Index = value;
				IndexHasVal = true;
				
			}
		}

		public bool IndexSpecified
		{
			get { return IndexHasVal; }
		}

		private bool IndexHasVal = false;

		public int _Level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get { return _Level; }
			set {
				_Level = value;
				LevelHasVal = true;
				
			}
		}

		public bool LevelSpecified
		{
			get { return LevelHasVal; }
		}

		private bool LevelHasVal = false;
	}

	/// <summary>
	/// Same single Index member as CG_LevelUpRune_Ask.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(743)]
	public class CG_JieUpRune_Ask
	{
		public CG_JieUpRune_Ask() {}
		
		public int _Index;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Index
		{
			get { return _Index; }
			set {
				_Index = value;
				IndexHasVal = true;
				
			}
		}

		public bool IndexSpecified
		{
			get { return IndexHasVal; }
		}

		private bool IndexHasVal = false;
	}

	/// <summary>
	/// Beyond Index and Jie, this class also carries the DelRuneList list of long ids at tag 3,
	/// which GC_LevelUpRune_Ret does not have.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(744)]
	public class GC_JieUpRune_Ret
	{
		public GC_JieUpRune_Ret() {}
		
		public int _Index;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Index
		{
			get { return _Index; }
			set {
				_Index = value;
				IndexHasVal = true;
				
			}
		}

		public bool IndexSpecified
		{
			get { return IndexHasVal; }
		}

		private bool IndexHasVal = false;

		public int _Jie;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Jie
		{
			get { return _Jie; }
			set {
				_Jie = value;
				JieHasVal = true;
				
			}
		}

		public bool JieSpecified
		{
			get { return JieHasVal; }
		}

		private bool JieHasVal = false;

		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.long")]
		public List<long> DelRuneList = new List<long>();

	}

	/// <summary>
	/// List (tag 1) and AllList (tag 2) share the SMDRuneDataUnit element type but are kept as
	/// separate lists. IsNoTip is required, and its default of false still needs an assignment
	/// through the property for IsNoTipSpecified to turn true.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(745)]
	public class GC_GetNewRune
	{
		public GC_GetNewRune() {}
		
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDRuneDataUnit")]
		public List<SMDRuneDataUnit> List = new List<SMDRuneDataUnit>();

		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDRuneDataUnit")]
		public List<SMDRuneDataUnit> AllList = new List<SMDRuneDataUnit>();

		public bool _IsNoTip;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public bool IsNoTip
		{
			get { return _IsNoTip; }
			set {
				_IsNoTip = value;
				IsNoTipHasVal = true;
				
			}
		}

		public bool IsNoTipSpecified
		{
			get { return IsNoTipHasVal; }
		}

		private bool IsNoTipHasVal = false;
	}

	/// <summary>
	/// Has no members; an instance carries nothing beyond its type.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(746)]
	public class GC_UnLockRuneHole
	{
		public GC_UnLockRuneHole() {}
		
	}

	/// <summary>
	/// The only class here with a reference-typed scalar member, RuneUnit, alongside the RemoveList
	/// list and a required Exp.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(747)]
	public class GC_ComposeRune
	{
		public GC_ComposeRune() {}
		
		/// <summary>
		/// Starts null. Writing this public field directly sets the reference but leaves
		/// RuneUnitHasVal false.
		/// </summary>
		public SMDRuneDataUnit _RuneUnit = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public SMDRuneDataUnit RuneUnit
		{
			get { return _RuneUnit; }
			set {
				_RuneUnit = value;
				RuneUnitHasVal = true;
					
			}
		}

		/// <summary>
		/// Unlike the value-type Specified properties, this one also checks for null, so it needs
		/// both a non-null value and an assignment through the setter. For example, after RuneUnit
		/// = null the flag is true but this still returns false, and after _RuneUnit is assigned
		/// directly it also returns false.
		/// </summary>
		public bool RuneUnitSpecified
		{
			get { return RuneUnit != null ? RuneUnitHasVal : false; }
		}

		private bool RuneUnitHasVal = false;

		/// <summary>
		/// Starts empty, so callers can Add ids without a null check.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.long")]
		public List<long> RemoveList = new List<long>();

		public int _Exp;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Exp
		{
			get { return _Exp; }
			set {
				_Exp = value;
				ExpHasVal = true;
				
			}
		}

		public bool ExpSpecified
		{
			get { return ExpHasVal; }
		}

		private bool ExpHasVal = false;
	}

	/// <summary>
	/// Holds only a list of SMDJuHunDataUnit entries, starting empty.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(748)]
	public class GC_AddNewJuHun
	{
		public GC_AddNewJuHun() {}
		
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDJuHunDataUnit")]
		public List<SMDJuHunDataUnit> List = new List<SMDJuHunDataUnit>();

	}

	/// <summary>
	/// Guid is tag 1 here and in GC_EquipJuHun_Ret, so the two classes encode it identically.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(749)]
	public class CG_EquipJuHun_Ask
	{
		public CG_EquipJuHun_Ask() {}
		
		public long _Guid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set {
				_Guid = value;
				GuidHasVal = true;
				
			}
		}

		public bool GuidSpecified
		{
			get { return GuidHasVal; }
		}

		private bool GuidHasVal = false;
	}

	/// <summary>
	/// Carries the same single required Guid as CG_EquipJuHun_Ask.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(750)]
	public class GC_EquipJuHun_Ret
	{
		public GC_EquipJuHun_Ret() {}
		
		public long _Guid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set {
				_Guid = value;
				GuidHasVal = true;
				
			}
		}

		public bool GuidSpecified
		{
			get { return GuidHasVal; }
		}

		private bool GuidHasVal = false;
	}

	/// <summary>
	/// Both members are optional: Normal is an int and Core is a bool. NormalSpecified and
	/// CoreSpecified show which of the two a given instance carries, since 0 and false are also
	/// their defaults.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	[global::Message(751)]
	public class GC_UnLockJuHunHole
	{
		public GC_UnLockJuHunHole() {}
		
		public int _Normal;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int Normal
		{
			get { return _Normal; }
			set {
				_Normal = value;
				NormalHasVal = true;
				
			}
		}

		public bool NormalSpecified
		{
			get { return NormalHasVal; }
		}

		private bool NormalHasVal = false;

		public bool _Core;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public bool Core
		{
			get { return _Core; }
			set {
				_Core = value;
				CoreHasVal = true;
				
			}
		}

		public bool CoreSpecified
		{
			get { return CoreHasVal; }
		}

		private bool CoreHasVal = false;
	}

}
