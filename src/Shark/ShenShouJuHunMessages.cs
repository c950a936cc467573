/*
 * Declares protobuf-net message contracts for messages this side sends and receives. Each class
 * carries a different MessageAttribute id, running from 752 to 791, and holds only data. Most
 * scalar and object members share one shape: a public backing field, a property whose setter also
 * raises a private HasVal flag, and an XSpecified property that reports that flag. This lets a
 * message tell a field set to its default apart from one that was never set. Repeated fields are
 * list members, and each instance creates its own empty list. No class here holds logic beyond
 * these accessors.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Shark{
	/// <summary>
	/// The MessageAttribute number is the id this class is registered under, and no id repeats
	/// within this file.
	/// </summary>
	[MessageAttribute(752)]
	[ProtoContract()]
	public class CG_LevelUpJuHun_Ask{//Msg Send

			public CG_LevelUpJuHun_Ask()
			{
			}

		/// <summary>
		/// _Guid is public, so code can write it directly. Doing so leaves GuidHasVal false, and
		/// GuidSpecified keeps returning false; assigning through Guid does not have this effect.
		/// </summary>
		public long _Guid;
		/// <summary>
		/// Tag 1 names this field on the wire, and IsRequired marks it as expected in every
		/// message. Changing the tag breaks agreement with any peer that encodes this message with
		/// tag 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			// Any assignment marks the field present, even one to zero. On a new message
			// GuidSpecified is false; after Guid = 0 it is true, although the stored value is
			// still 0.
			set { _Guid = value; GuidHasVal=true;}
		}
		/// <summary>
		/// Follows the XSpecified naming pattern that protobuf-net consults when deciding whether
		/// to write a member, so presence comes from the HasVal flag and not from the value.
		/// </summary>
		public bool GuidSpecified 
		{
			get {var x = Guid; return GuidHasVal;}
		}
		private bool GuidHasVal = false; 
	} 

	[MessageAttribute(753)]
	[ProtoContract()]
	public class GC_LevelUpJuHun_Ret{//Msg Recv

			public GC_LevelUpJuHun_Ret()
			{
			}

		/// <summary>
		/// Like _Guid above, writing _Unit directly bypasses the flag, and UnitSpecified stays
		/// false.
		/// </summary>
		public SMDJuHunDataUnit _Unit;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public SMDJuHunDataUnit Unit
		{
			get { return _Unit; }
			set { _Unit = value; UnitHasVal=true;}
		}
		public bool UnitSpecified 
		{
			// Reference-typed members add a null check. After Unit = null, UnitHasVal is true but
			// UnitSpecified still returns false, so a null Unit counts as absent.
			get {return  Unit!=null && UnitHasVal;}
		}
		private bool UnitHasVal = false; 
	} 

	[MessageAttribute(754)]
	[ProtoContract()]
	public class CG_UnEquipJuHun_Ask{//Msg Send

			public CG_UnEquipJuHun_Ask()
			{
			}

		public long _Guid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set { _Guid = value; GuidHasVal=true;}
		}
		public bool GuidSpecified 
		{
			get {var x = Guid; return GuidHasVal;}
		}
		private bool GuidHasVal = false; 
	} 

	[MessageAttribute(755)]
	[ProtoContract()]
	public class GC_UnEquipJuHun_Ret{//Msg Recv

			public GC_UnEquipJuHun_Ret()
			{
			}

		public long _Guid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set { _Guid = value; GuidHasVal=true;}
		}
		public bool GuidSpecified 
		{
			get {var x = Guid; return GuidHasVal;}
		}
		private bool GuidHasVal = false; 
	} 

	[MessageAttribute(756)]
	[ProtoContract()]
	public class CG_DecomposeJuHun_Ask{//Msg Send

			public CG_DecomposeJuHun_Ask()
			{
			}

		/// <summary>
		/// This is a repeated field. The list starts empty on each instance, so a message with no
		/// entries yields an empty list rather than null. During decoding, protobuf-net adds items
		/// to this existing list.
		/// </summary>
		[ProtoBuf.ProtoMember(1, TypeName="Shark.long")]
		public List<long> List = new List<long>();
	} 

	[MessageAttribute(757)]
	[ProtoContract()]
	public class GC_DecomposeJuHun_Ret{//Msg Recv

			public GC_DecomposeJuHun_Ret()
			{
			}

		[ProtoBuf.ProtoMember(1, TypeName="Shark.long")]
		public List<long> List = new List<long>();
	} 

	[MessageAttribute(758)]
	[ProtoContract()]
	public class CG_ComposeJuHun_Ask{//Msg Send

			public CG_ComposeJuHun_Ask()
			{
			}

		public int _TargetId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int TargetId
		{
			get { return _TargetId; }
			set { _TargetId = value; TargetIdHasVal=true;}
		}
		public bool TargetIdSpecified 
		{
			get {var x = TargetId; return TargetIdHasVal;}
		}
		private bool TargetIdHasVal = false; 
	} 

	[MessageAttribute(759)]
	[ProtoContract()]
	public class GC_ComposeJuHun_Ret{//Msg Recv

			public GC_ComposeJuHun_Ret()
			{
			}

		/// <summary>
		/// DeleteList and EquipedDeleteList are separate repeated fields under tags 1 and 2.
		/// Nothing in the class relates their contents to each other or to Unit.
		/// </summary>
		[ProtoBuf.ProtoMember(1, TypeName="Shark.long")]
		public List<long> DeleteList = new List<long>();

		[ProtoBuf.ProtoMember(2, TypeName="Shark.long")]
		public List<long> EquipedDeleteList = new List<long>();

		public SMDJuHunDataUnit _Unit;
		/// <summary>
		/// Unit takes tag 3, after the two list tags. The tag numbers, not the order of
		/// declaration, fix where each value lives on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public SMDJuHunDataUnit Unit
		{
			get { return _Unit; }
			set { _Unit = value; UnitHasVal=true;}
		}
		public bool UnitSpecified 
		{
			get {return  Unit!=null && UnitHasVal;}
		}
		private bool UnitHasVal = false; 
	} 

	/// <summary>
	/// In this file the next id, 761, belongs to GC_AddShenShouItem and not to a reply shaped like
	/// this request.
	/// </summary>
	[MessageAttribute(760)]
	[ProtoContract()]
	public class CG_SplitJuHun{//Msg Send

			public CG_SplitJuHun()
			{
			}

		public long _Guid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set { _Guid = value; GuidHasVal=true;}
		}
		public bool GuidSpecified 
		{
			get {var x = Guid; return GuidHasVal;}
		}
		private bool GuidHasVal = false; 
	} 

	[MessageAttribute(761)]
	[ProtoContract()]
	public class GC_AddShenShouItem{//Msg Recv

			public GC_AddShenShouItem()
			{
			}

		/// <summary>
		/// Each entry is a nested SMDShenShouItem message, and they keep the order in which they
		/// were added or decoded.
		/// </summary>
		[ProtoBuf.ProtoMember(1, TypeName="Shark.SMDShenShouItem")]
		public List<SMDShenShouItem> List = new List<SMDShenShouItem>();
	} 

	/// <summary>
	/// Id and Guid are both required here, while IsUnEquip is optional. A sender therefore sets the
	/// first two on every request.
	/// </summary>
	[MessageAttribute(762)]
	[ProtoContract()]
	public class CG_EquipShenShouItem_Ask{//Msg Send

			public CG_EquipShenShouItem_Ask()
			{
			}

		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; IdHasVal=true;}
		}
		public bool IdSpecified 
		{
			get {var x = Id; return IdHasVal;}
		}
		private bool IdHasVal = false; 

		public long _Guid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set { _Guid = value; GuidHasVal=true;}
		}
		public bool GuidSpecified 
		{
			get {var x = Guid; return GuidHasVal;}
		}
		private bool GuidHasVal = false; 

		public bool _IsUnEquip;
		/// <summary>
		/// IsRequired = false makes this the optional member. When it is never set,
		/// IsUnEquipSpecified is false and the getter returns false, the default for bool.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public bool IsUnEquip
		{
			get { return _IsUnEquip; }
			set { _IsUnEquip = value; IsUnEquipHasVal=true;}
		}
		public bool IsUnEquipSpecified 
		{
			get {var x = IsUnEquip; return IsUnEquipHasVal;}
		}
		private bool IsUnEquipHasVal = false; 
	} 

	/// <summary>
	/// Mirrors the request one for one, with the same members, types and tags, so Id, Guid and
	/// IsUnEquip values map across directly.
	/// </summary>
	[MessageAttribute(763)]
	[ProtoContract()]
	public class GC_EquipShenShouItem_Ret{//Msg Recv

			public GC_EquipShenShouItem_Ret()
			{
			}

		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; IdHasVal=true;}
		}
		public bool IdSpecified 
		{
			get {var x = Id; return IdHasVal;}
		}
		private bool IdHasVal = false; 

		public long _Guid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set { _Guid = value; GuidHasVal=true;}
		}
		public bool GuidSpecified 
		{
			get {var x = Guid; return GuidHasVal;}
		}
		private bool GuidHasVal = false; 

		public bool _IsUnEquip;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public bool IsUnEquip
		{
			get { return _IsUnEquip; }
			set { _IsUnEquip = value; IsUnEquipHasVal=true;}
		}
		public bool IsUnEquipSpecified 
		{
			get {var x = IsUnEquip; return IsUnEquipHasVal;}
		}
		private bool IsUnEquipHasVal = false; 
	} 

	[MessageAttribute(764)]
	[ProtoContract()]
	public class CG_QuickUnEquipShenShouItem_Ask{//Msg Send

			public CG_QuickUnEquipShenShouItem_Ask()
			{
			}

		/// <summary>
		/// Carries only an Id, with no Guid, unlike CG_EquipShenShouItem_Ask.
		/// </summary>
		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; IdHasVal=true;}
		}
		public bool IdSpecified 
		{
			get {var x = Id; return IdHasVal;}
		}
		private bool IdHasVal = false; 
	} 

	[MessageAttribute(765)]
	[ProtoContract()]
	public class GC_QuickUnEquipShenShouItem_Ret{//Msg Recv

			public GC_QuickUnEquipShenShouItem_Ret()
			{
			}

		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; IdHasVal=true;}
		}
		public bool IdSpecified 
		{
			get {var x = Id; return IdHasVal;}
		}
		private bool IdHasVal = false; 
	} 

	[MessageAttribute(766)]
	[ProtoContract()]
	public class CG_SelectShenShou_Ask{//Msg Send

			public CG_SelectShenShou_Ask()
			{
			}

		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; IdHasVal=true;}
		}
		public bool IdSpecified 
		{
			get {var x = Id; return IdHasVal;}
		}
		private bool IdHasVal = false; 
		public bool _IsUnSelect;
		/// <summary>
		/// IsUnSelect is optional, like IsUnEquip above. Leaving it unset gives IsUnSelectSpecified
		/// false and a getter value of false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public bool IsUnSelect
		{
			get { return _IsUnSelect; }
			set { _IsUnSelect = value; IsUnSelectHasVal=true;}
		}
		public bool IsUnSelectSpecified 
		{
			get {var x = IsUnSelect; return IsUnSelectHasVal;}
		}
		private bool IsUnSelectHasVal = false; 
	} 

	/// <summary>
	/// Uses the same members and tags as CG_SelectShenShou_Ask.
	/// </summary>
	[MessageAttribute(767)]
	[ProtoContract()]
	public class GC_SelectShenShou_Ret{//Msg Recv

			public GC_SelectShenShou_Ret()
			{
			}

		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; IdHasVal=true;}
		}
		public bool IdSpecified 
		{
			get {var x = Id; return IdHasVal;}
		}
		private bool IdHasVal = false; 
		public bool _IsUnSelect;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public bool IsUnSelect
		{
			get { return _IsUnSelect; }
			set { _IsUnSelect = value; IsUnSelectHasVal=true;}
		}
		public bool IsUnSelectSpecified 
		{
			get {var x = IsUnSelect; return IsUnSelectHasVal;}
		}
		private bool IsUnSelectHasVal = false; 
	} 

	/// <summary>
	/// Has no members, so it encodes to zero bytes. Only its type and id distinguish it from other
	/// messages.
	/// </summary>
	[MessageAttribute(768)]
	[ProtoContract()]
	public class CG_AddShenShouSelectCount_Ask{//Msg Send

			public CG_AddShenShouSelectCount_Ask()
			{
			}
	} 

	[MessageAttribute(769)]
	[ProtoContract()]
	public class GC_AddShenShouSelectCount_Ret{//Msg Recv

			public GC_AddShenShouSelectCount_Ret()
			{
			}

		/// <summary>
		/// Count is the reply's only field. It is an int, so it ranges from int.MinValue to
		/// int.MaxValue.
		/// </summary>
		public int _Count;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Count
		{
			get { return _Count; }
			set { _Count = value; CountHasVal=true;}
		}
		public bool CountSpecified 
		{
			get {var x = Count; return CountHasVal;}
		}
		private bool CountHasVal = false; 
	} 

	[MessageAttribute(770)]
	[ProtoContract()]
	public class CG_StrengthenShenShouItem_Ask{//Msg Send

			public CG_StrengthenShenShouItem_Ask()
			{
			}

		public long _Guid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set { _Guid = value; GuidHasVal=true;}
		}
		public bool GuidSpecified 
		{
			get {var x = Guid; return GuidHasVal;}
		}
		private bool GuidHasVal = false; 

		/// <summary>
		/// The list sits at tag 2, between the required Guid at tag 1 and the optional IsDouble at
		/// tag 3. An empty list writes nothing for tag 2.
		/// </summary>
		[ProtoBuf.ProtoMember(2, TypeName="Shark.long")]
		public List<long> List = new List<long>();

		public bool _IsDouble;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public bool IsDouble
		{
			get { return _IsDouble; }
			set { _IsDouble = value; IsDoubleHasVal=true;}
		}
		public bool IsDoubleSpecified 
		{
			get {var x = IsDouble; return IsDoubleHasVal;}
		}
		private bool IsDoubleHasVal = false; 
	} 

	[MessageAttribute(771)]
	[ProtoContract()]
	public class GC_StrengthenShenShouItem_Ret{//Msg Recv

			public GC_StrengthenShenShouItem_Ret()
			{
			}

		/// <summary>
		/// DeleteList is declared before Item but carries tag 2, while Item carries tag 1. Wire
		/// order follows the tags, so moving the declarations is harmless but renumbering is not.
		/// </summary>
		[ProtoBuf.ProtoMember(2, TypeName="Shark.long")]
		public List<long> DeleteList = new List<long>();

		public SMDShenShouItem _Item;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public SMDShenShouItem Item
		{
			get { return _Item; }
			set { _Item = value; ItemHasVal=true;}
		}
		public bool ItemSpecified 
		{
			// Item counts as present only when it was assigned through the property and is not
			// null.
			get {return  Item!=null && ItemHasVal;}
		}
		private bool ItemHasVal = false; 
	} 

	/// <summary>
	/// Has the same shape as CG_AbandonShenShouItem, a single required ItemGuid at tag 1. Only the
	/// message id tells the two apart.
	/// </summary>
	[MessageAttribute(772)]
	[ProtoContract()]
	public class CG_SellShenShouItem{//Msg Send

			public CG_SellShenShouItem()
			{
			}

		public long _ItemGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long ItemGuid
		{
			get { return _ItemGuid; }
			set { _ItemGuid = value; ItemGuidHasVal=true;}
		}
		public bool ItemGuidSpecified 
		{
			get {var x = ItemGuid; return ItemGuidHasVal;}
		}
		private bool ItemGuidHasVal = false; 
	} 

	[MessageAttribute(773)]
	[ProtoContract()]
	public class CG_AbandonShenShouItem{//Msg Send

			public CG_AbandonShenShouItem()
			{
			}

		public long _ItemGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long ItemGuid
		{
			get { return _ItemGuid; }
			set { _ItemGuid = value; ItemGuidHasVal=true;}
		}
		public bool ItemGuidSpecified 
		{
			get {var x = ItemGuid; return ItemGuidHasVal;}
		}
		private bool ItemGuidHasVal = false; 
	} 

	[MessageAttribute(774)]
	[ProtoContract()]
	public class GC_DeleteShenShouItem{//Msg Recv

			public GC_DeleteShenShouItem()
			{
			}

		/// <summary>
		/// ItemList holds long values, the same type as the Guid and ItemGuid members elsewhere in
		/// this file.
		/// </summary>
		[ProtoBuf.ProtoMember(1, TypeName="Shark.long")]
		public List<long> ItemList = new List<long>();
	} 

	[MessageAttribute(775)]
	[ProtoContract()]
	public class GC_MoNengFeiXuState{//Msg Recv

			public GC_MoNengFeiXuState()
			{
			}

		/// <summary>
		/// State is a plain int, and this class assigns no meaning to particular values.
		/// </summary>
		public int _State;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int State
		{
			get { return _State; }
			set { _State = value; StateHasVal=true;}
		}
		public bool StateSpecified 
		{
			get {var x = State; return StateHasVal;}
		}
		private bool StateHasVal = false; 
	} 

	[MessageAttribute(776)]
	[ProtoContract()]
	public class GC_MoNengFeiXuEnd{//Msg Recv

			public GC_MoNengFeiXuEnd()
			{
			}

		public bool _IsSuccess;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public bool IsSuccess
		{
			get { return _IsSuccess; }
			set { _IsSuccess = value; IsSuccessHasVal=true;}
		}
		public bool IsSuccessSpecified 
		{
			get {var x = IsSuccess; return IsSuccessHasVal;}
		}
		private bool IsSuccessHasVal = false; 

		/// <summary>
		/// RewardItemId and RewardItemCount are independent repeated fields. Nothing here keeps
		/// them the same length, so any pairing by index is up to the code that fills and reads
		/// them.
		/// </summary>
		[ProtoBuf.ProtoMember(2, TypeName="Shark.int")]
		public List<int> RewardItemId = new List<int>();

		[ProtoBuf.ProtoMember(3, TypeName="Shark.int")]
		public List<int> RewardItemCount = new List<int>();

		public int _Time;
		/// <summary>
		/// Time takes tag 4 and comes after the two lists, whose tags are 2 and 3.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int Time
		{
			get { return _Time; }
			set { _Time = value; TimeHasVal=true;}
		}
		public bool TimeSpecified 
		{
			get {var x = Time; return TimeHasVal;}
		}
		private bool TimeHasVal = false; 

		/// <summary>
		/// PassIndex is an optional byte array. The setter stores the reference it is given, so
		/// later changes to that array by the caller show through this message. Its Specified check
		/// also requires the array to be non-null.
		/// </summary>
		public byte[] _PassIndex;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public byte[] PassIndex
		{
			get { return _PassIndex; }
			set { _PassIndex = value; PassIndexHasVal=true;}
		}
		public bool PassIndexSpecified 
		{
			get {return  PassIndex!=null && PassIndexHasVal;}
		}
		private bool PassIndexHasVal = false; 
	} 

	/// <summary>
	/// Shares the IsSuccess and Time members with GC_MoNengFeiXuEnd, but Time uses tag 2 here
	/// instead of 4, so the two layouts are not interchangeable.
	/// </summary>
	[MessageAttribute(777)]
	[ProtoContract()]
	public class GC_ChangeJobCopyEnd{//Msg Recv

			public GC_ChangeJobCopyEnd()
			{
			}

		public bool _IsSuccess;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public bool IsSuccess
		{
			get { return _IsSuccess; }
			set { _IsSuccess = value; IsSuccessHasVal=true;}
		}
		public bool IsSuccessSpecified 
		{
			get {var x = IsSuccess; return IsSuccessHasVal;}
		}
		private bool IsSuccessHasVal = false; 

		public int _Time;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Time
		{
			get { return _Time; }
			set { _Time = value; TimeHasVal=true;}
		}
		public bool TimeSpecified 
		{
			get {var x = Time; return TimeHasVal;}
		}
		private bool TimeHasVal = false; 
	} 

	/// <summary>
	/// Here the reply takes the lower id, 778, and its request the higher, 779. This is the reverse
	/// of the earlier pairs, so ids cannot tell which direction a message travels.
	/// </summary>
	[MessageAttribute(778)]
	[ProtoContract()]
	public class GC_GetFreeOCTime_Ret{//Msg Recv

			public GC_GetFreeOCTime_Ret()
			{
			}

		public int _RetType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int RetType
		{
			get { return _RetType; }
			set { _RetType = value; RetTypeHasVal=true;}
		}
		public bool RetTypeSpecified 
		{
			get {var x = RetType; return RetTypeHasVal;}
		}
		private bool RetTypeHasVal = false; 
	} 

	[MessageAttribute(779)]
	[ProtoContract()]
	public class CG_GetFreeOCTime_Ask{//Msg Send

			public CG_GetFreeOCTime_Ask()
			{
			}
	} 

	[MessageAttribute(780)]
	[ProtoContract()]
	public class GC_Sync_MissionSectionReward{//Msg Recv

			public GC_Sync_MissionSectionReward()
			{
			}

		public byte[] _MissionSectionReward;
		/// <summary>
		/// This byte array is required, yet MissionSectionRewardSpecified still reports false while
		/// it is null, even after an assignment.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public byte[] MissionSectionReward
		{
			get { return _MissionSectionReward; }
			set { _MissionSectionReward = value; MissionSectionRewardHasVal=true;}
		}
		public bool MissionSectionRewardSpecified 
		{
			get {return  MissionSectionReward!=null && MissionSectionRewardHasVal;}
		}
		private bool MissionSectionRewardHasVal = false; 
	} 

	[MessageAttribute(781)]
	[ProtoContract()]
	public class GC_Sync_MissionSectionProc{//Msg Recv

			public GC_Sync_MissionSectionProc()
			{
			}

		/// <summary>
		/// All three members of this message are required, at tags 1 to 3. A sender sets
		/// MissionSectionProc, IsMissionComplete and IsInit every time.
		/// </summary>
		public int _MissionSectionProc;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int MissionSectionProc
		{
			get { return _MissionSectionProc; }
			set { _MissionSectionProc = value; MissionSectionProcHasVal=true;}
		}
		public bool MissionSectionProcSpecified 
		{
			get {var x = MissionSectionProc; return MissionSectionProcHasVal;}
		}
		private bool MissionSectionProcHasVal = false; 

		public bool _IsMissionComplete;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public bool IsMissionComplete
		{
			get { return _IsMissionComplete; }
			set { _IsMissionComplete = value; IsMissionCompleteHasVal=true;}
		}
		public bool IsMissionCompleteSpecified 
		{
			get {var x = IsMissionComplete; return IsMissionCompleteHasVal;}
		}
		private bool IsMissionCompleteHasVal = false; 
		public bool _IsInit;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public bool IsInit
		{
			get { return _IsInit; }
			set { _IsInit = value; IsInitHasVal=true;}
		}
		public bool IsInitSpecified 
		{
			get {var x = IsInit; return IsInitHasVal;}
		}
		private bool IsInitHasVal = false; 
	} 

	/// <summary>
	/// Has no payload. The message id alone carries the request.
	/// </summary>
	[MessageAttribute(782)]
	[ProtoContract()]
	public class CG_ReceiveMissionSectionReward_Ask{//Msg Send

			public CG_ReceiveMissionSectionReward_Ask()
			{
			}
	} 

	/// <summary>
	/// Also has no payload. Its type and id are all the peer receives.
	/// </summary>
	[MessageAttribute(783)]
	[ProtoContract()]
	public class CG_Sync_SJCopySceneStart{//Msg Send

			public CG_Sync_SJCopySceneStart()
			{
			}
	} 

	/// <summary>
	/// Has no payload either, like the two classes above, so only its id tells it apart from them.
	/// </summary>
	[MessageAttribute(784)]
	[ProtoContract()]
	public class GC_ShowBloodTips{//Msg Recv

			public GC_ShowBloodTips()
			{
			}
	} 

	/// <summary>
	/// Mixes required and optional members. Tags 1, 2 and 6 are required; tags 3, 4, 5 and 7 are
	/// optional.
	/// </summary>
	[MessageAttribute(785)]
	[ProtoContract()]
	public class GC_Sync_CSEvaluation{//Msg Recv

			public GC_Sync_CSEvaluation()
			{
			}

		public int _Evaluation;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Evaluation
		{
			get { return _Evaluation; }
			set { _Evaluation = value; EvaluationHasVal=true;}
		}
		public bool EvaluationSpecified 
		{
			get {var x = Evaluation; return EvaluationHasVal;}
		}
		private bool EvaluationHasVal = false; 

		public int _LeftMillSecs;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int LeftMillSecs
		{
			get { return _LeftMillSecs; }
			set { _LeftMillSecs = value; LeftMillSecsHasVal=true;}
		}
		public bool LeftMillSecsSpecified 
		{
			get {var x = LeftMillSecs; return LeftMillSecsHasVal;}
		}
		private bool LeftMillSecsHasVal = false; 

		public bool _IsEndCopy;
		/// <summary>
		/// This is the first optional member of the message. IsEndCopy, IsChangeStage and
		/// IsUpdateCopySceneStage each read false until set through their properties.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public bool IsEndCopy
		{
			get { return _IsEndCopy; }
			set { _IsEndCopy = value; IsEndCopyHasVal=true;}
		}
		public bool IsEndCopySpecified 
		{
			get {var x = IsEndCopy; return IsEndCopyHasVal;}
		}
		private bool IsEndCopyHasVal = false; 

		public bool _IsChangeStage;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public bool IsChangeStage
		{
			get { return _IsChangeStage; }
			set { _IsChangeStage = value; IsChangeStageHasVal=true;}
		}
		public bool IsChangeStageSpecified 
		{
			get {var x = IsChangeStage; return IsChangeStageHasVal;}
		}
		private bool IsChangeStageHasVal = false; 

		public bool _IsUpdateCopySceneStage;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public bool IsUpdateCopySceneStage
		{
			get { return _IsUpdateCopySceneStage; }
			set { _IsUpdateCopySceneStage = value; IsUpdateCopySceneStageHasVal=true;}
		}
		public bool IsUpdateCopySceneStageSpecified 
		{
			get {var x = IsUpdateCopySceneStage; return IsUpdateCopySceneStageHasVal;}
		}
		private bool IsUpdateCopySceneStageHasVal = false; 

		public int _Type;
		/// <summary>
		/// Type is required even though it comes after three optional members. Requirement is per
		/// member and does not depend on position.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set { _Type = value; TypeHasVal=true;}
		}
		public bool TypeSpecified 
		{
			get {var x = Type; return TypeHasVal;}
		}
		private bool TypeHasVal = false; 

		public int _IsBoxRewardTime;
		/// <summary>
		/// IsBoxRewardTime is an int, not a bool, so it carries a number. It is optional, at tag 7.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public int IsBoxRewardTime
		{
			get { return _IsBoxRewardTime; }
			set { _IsBoxRewardTime = value; IsBoxRewardTimeHasVal=true;}
		}
		public bool IsBoxRewardTimeSpecified 
		{
			get {var x = IsBoxRewardTime; return IsBoxRewardTimeHasVal;}
		}
		private bool IsBoxRewardTimeHasVal = false; 
	} 

	[MessageAttribute(786)]
	[ProtoContract()]
	public class CG_RenewShouHu_Ask{//Msg Send

			public CG_RenewShouHu_Ask()
			{
			}

		public int _ItemId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ItemId
		{
			get { return _ItemId; }
			set { _ItemId = value; ItemIdHasVal=true;}
		}
		public bool ItemIdSpecified 
		{
			get {var x = ItemId; return ItemIdHasVal;}
		}
		private bool ItemIdHasVal = false; 

		public bool _IsYuanBao;
		/// <summary>
		/// Unlike most bool members in this file, IsYuanBao is marked required. A sender sets it
		/// explicitly even when it is false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public bool IsYuanBao
		{
			get { return _IsYuanBao; }
			set { _IsYuanBao = value; IsYuanBaoHasVal=true;}
		}
		public bool IsYuanBaoSpecified 
		{
			get {var x = IsYuanBao; return IsYuanBaoHasVal;}
		}
		private bool IsYuanBaoHasVal = false; 
	} 

	[MessageAttribute(787)]
	[ProtoContract()]
	public class GC_RenewShouHu_Ret{//Msg Recv

			public GC_RenewShouHu_Ret()
			{
			}

		public int _RetType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int RetType
		{
			get { return _RetType; }
			set { _RetType = value; RetTypeHasVal=true;}
		}
		public bool RetTypeSpecified 
		{
			get {var x = RetType; return RetTypeHasVal;}
		}
		private bool RetTypeHasVal = false; 

		public SMDEquipItem _EquipItem;
		/// <summary>
		/// RetType is required but EquipItem is optional, so a reply may carry RetType alone. In
		/// that case EquipItemSpecified is false and EquipItem returns null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public SMDEquipItem EquipItem
		{
			get { return _EquipItem; }
			set { _EquipItem = value; EquipItemHasVal=true;}
		}
		public bool EquipItemSpecified 
		{
			get {return  EquipItem!=null && EquipItemHasVal;}
		}
		private bool EquipItemHasVal = false; 
	} 

	/// <summary>
	/// Has the same shape as GC_EndShouHu, with ShouHuId at tag 1 and ObjId at tag 2. Only the
	/// message id separates them.
	/// </summary>
	[MessageAttribute(788)]
	[ProtoContract()]
	public class GC_ShowShouHu{//Msg Recv

			public GC_ShowShouHu()
			{
			}

		public int _ShouHuId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ShouHuId
		{
			get { return _ShouHuId; }
			set { _ShouHuId = value; ShouHuIdHasVal=true;}
		}
		public bool ShouHuIdSpecified 
		{
			get {var x = ShouHuId; return ShouHuIdHasVal;}
		}
		private bool ShouHuIdHasVal = false; 

		public int _ObjId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ObjId
		{
			get { return _ObjId; }
			set { _ObjId = value; ObjIdHasVal=true;}
		}
		public bool ObjIdSpecified 
		{
			get {var x = ObjId; return ObjIdHasVal;}
		}
		private bool ObjIdHasVal = false; 
	} 

	[MessageAttribute(789)]
	[ProtoContract()]
	public class GC_EndShouHu{//Msg Recv

			public GC_EndShouHu()
			{
			}

		public int _ShouHuId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ShouHuId
		{
			get { return _ShouHuId; }
			set { _ShouHuId = value; ShouHuIdHasVal=true;}
		}
		public bool ShouHuIdSpecified 
		{
			get {var x = ShouHuId; return ShouHuIdHasVal;}
		}
		private bool ShouHuIdHasVal = false; 

		public int _ObjId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ObjId
		{
			get { return _ObjId; }
			set { _ObjId = value; ObjIdHasVal=true;}
		}
		public bool ObjIdSpecified 
		{
			get {var x = ObjId; return ObjIdHasVal;}
		}
		private bool ObjIdHasVal = false; 
	} 

	/// <summary>
	/// Has an empty body. The matching class that follows returns the data.
	/// </summary>
	[MessageAttribute(790)]
	[ProtoContract()]
	public class CG_OpenLevelGiftPanel_Ask{//Msg Send

			public CG_OpenLevelGiftPanel_Ask()
			{
			}
	} 

	[MessageAttribute(791)]
	[ProtoContract()]
	public class GC_OpenLevelGiftPanel_Ret{//Msg Recv

			public GC_OpenLevelGiftPanel_Ret()
			{
			}

		/// <summary>
		/// LevelLimit is a repeated int field that arrives in the order it was written. An empty
		/// list means the message carried no entries.
		/// </summary>
		[ProtoBuf.ProtoMember(1, TypeName="Shark.int")]
		public List<int> LevelLimit = new List<int>();
	} 
}
