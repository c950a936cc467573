/*
 * Declares the wire messages for a set of request and reply exchanges. Each class is a plain data
 * holder tied to an opcode through the Message attribute, and its numbered ProtoMember members fix
 * its serialized layout. Scalar and object members share one pattern: a public backing field, a
 * property whose setter also raises a private HasVal flag, and a read-only Specified property that
 * reports the flag. A member therefore counts as present once it has been assigned through its
 * property, even when the value equals the type's default. List members carry no flag and start as
 * empty lists. No class holds logic or shared state: callers build an instance and set what they
 * need through the properties, or read back one that has been filled in.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{

/// <summary>
/// Tags 1 to 4 are required and tag 5, WinPrize, is optional. The nested TianJiBaoGeData object is
/// the only member here whose Specified check also looks at the value itself.
/// </summary>
[Message(Opcodes.GC_TianJiBaoGe_Ret)]
[ProtoContract]
public class GC_TianJiBaoGe_Ret
{
	/// <summary>
	/// Stays false until the Type setter runs. Assigning _Type directly leaves it false, so
	/// TypeSpecified still reports the member as absent.
	/// </summary>
	private bool TypeHasVal = false;
	/// <summary>
	/// This field is public, so code can read or write it without touching TypeHasVal. Go through
	/// the Type property whenever presence matters.
	/// </summary>
	public int _Type;
	[ProtoMember(1, IsRequired = true)]
	public int Type 
	{
		get{return this._Type;}
		set{this._Type = value; TypeHasVal = true;}
	}
	/// <summary>
	/// Reads only the flag. A fresh instance gives false, and after Type = 0 it gives true even
	/// though 0 is the default int.
	/// </summary>
	public bool TypeSpecified{ get{var defaultRule=this.Type; return this.TypeHasVal;}}
	
	private bool ParamHasVal = false;
	public int _Param;
	[ProtoMember(2, IsRequired = true)]
	public int Param 
	{
		get{return this._Param;}
		set{this._Param = value; ParamHasVal = true;}
	}
	public bool ParamSpecified{ get{var defaultRule=this.Param; return this.ParamHasVal;}}
	
	private bool ResultHasVal = false;
	public int _Result;
	[ProtoMember(3, IsRequired = true)]
	public int Result 
	{
		get{return this._Result;}
		set{this._Result = value; ResultHasVal = true;}
	}
	public bool ResultSpecified{ get{var defaultRule=this.Result; return this.ResultHasVal;}}
	
	private bool TianJiBaoGeDataHasVal = false;
	public SMDTianJiBaoGeData _TianJiBaoGeData;
	[ProtoMember(4, IsRequired = true)]
	public SMDTianJiBaoGeData TianJiBaoGeData 
	{
		get{return this._TianJiBaoGeData;}
		set{this._TianJiBaoGeData = value; TianJiBaoGeDataHasVal = true;}
	}
	/// <summary>
	/// Needs both a non-null value and a prior assignment through the property. Setting
	/// TianJiBaoGeData = null raises the flag, yet this still returns false. A non-null object
	/// stored straight into _TianJiBaoGeData also returns false, because the flag was never raised.
	/// </summary>
	public bool TianJiBaoGeDataSpecified{ get{var defaultRule=this.TianJiBaoGeData; return defaultRule != null && this.TianJiBaoGeDataHasVal;}}
	
	private bool WinPrizeHasVal = false;
	public bool _WinPrize;
	/// <summary>
	/// Marked not required, unlike tags 1 to 4. Presence is tracked only by WinPrizeHasVal, so
	/// WinPrizeSpecified can tell an explicit false from a false that was never set.
	/// </summary>
	[ProtoMember(5, IsRequired = false)]
	public bool WinPrize 
	{
		get{return this._WinPrize;}
		set{this._WinPrize = value; WinPrizeHasVal = true;}
	}
	public bool WinPrizeSpecified{ get{var defaultRule=this.WinPrize; return this.WinPrizeHasVal;}}
	
}
/// <summary>
/// Pairs a required Type at tag 1 with an optional Id at tag 2. If the sender never assigns Id,
/// IdSpecified stays false and Id reads as 0.
/// </summary>
[Message(Opcodes.CG_ChangeJob8ComprehendUp_Ask)]
[ProtoContract]
public class CG_ChangeJob8ComprehendUp_Ask
{
	private bool TypeHasVal = false;
	public int _Type;
	[ProtoMember(1, IsRequired = true)]
	public int Type 
	{
		get{return this._Type;}
		set{this._Type = value; TypeHasVal = true;}
	}
	public bool TypeSpecified{ get{var defaultRule=this.Type; return this.TypeHasVal;}}
	
	private bool IdHasVal = false;
	public int _Id;
	[ProtoMember(2, IsRequired = false)]
	public int Id 
	{
		get{return this._Id;}
		set{this._Id = value; IdHasVal = true;}
	}
	public bool IdSpecified{ get{var defaultRule=this.Id; return this.IdHasVal;}}
	
}
/// <summary>
/// Returns Type together with a list of ints under tag 2. The list has no presence flag, so an
/// empty list and one never touched look the same.
/// </summary>
[Message(Opcodes.GC_ChangeJob8ComprehendUp_Ret)]
[ProtoContract]
public class GC_ChangeJob8ComprehendUp_Ret
{
	private bool TypeHasVal = false;
	public int _Type;
	[ProtoMember(1, IsRequired = true)]
	public int Type 
	{
		get{return this._Type;}
		set{this._Type = value; TypeHasVal = true;}
	}
	public bool TypeSpecified{ get{var defaultRule=this.Type; return this.TypeHasVal;}}
	
	/// <summary>
	/// Starts as an empty list rather than null, so readers of a fresh instance can iterate it
	/// without a null check.
	/// </summary>
	[ProtoMember(2, TypeName = "Shark.int")]
	public List<int> ComprehendList = new List<int>();
	
}
/// <summary>
/// Holds one required int at tag 1 and nothing else.
/// </summary>
[Message(Opcodes.CG_GetChangeJob8MissionRewared_Ask)]
[ProtoContract]
public class CG_GetChangeJob8MissionRewared_Ask
{
	private bool MissionIdHasVal = false;
	public int _MissionId;
	[ProtoMember(1, IsRequired = true)]
	public int MissionId 
	{
		get{return this._MissionId;}
		set{this._MissionId = value; MissionIdHasVal = true;}
	}
	public bool MissionIdSpecified{ get{var defaultRule=this.MissionId; return this.MissionIdHasVal;}}
	
}
/// <summary>
/// Sends a whole list of SMDChangeJobEightMissionData records in one message under tag 1. The list
/// is initialised empty, so a reply with no missions still has a usable list.
/// </summary>
[Message(Opcodes.GC_ChangeJob8MissionList_Ret)]
[ProtoContract]
public class GC_ChangeJob8MissionList_Ret
{
	[ProtoMember(1, TypeName = "Shark.SMDChangeJobEightMissionData")]
	public List<SMDChangeJobEightMissionData> ChangeJobMissionList = new List<SMDChangeJobEightMissionData>();
	
}
/// <summary>
/// Carries two int lists at tags 1 and 2. Nothing in the class ties their lengths or order
/// together, so a reader that pairs BossIdList[i] with BossStateList[i] depends on the sender
/// filling both in step.
/// </summary>
[Message(Opcodes.GC_SyncChangeJob8Data_Ret)]
[ProtoContract]
public class GC_SyncChangeJob8Data_Ret
{
	[ProtoMember(1, TypeName = "Shark.int")]
	public List<int> BossIdList = new List<int>();
	[ProtoMember(2, TypeName = "Shark.int")]
	public List<int> BossStateList = new List<int>();
	
}
/// <summary>
/// A single required int at tag 1, using the same flag and Specified pattern as the other scalars.
/// </summary>
[Message(Opcodes.GC_BossAutoPatrol_Ret)]
[ProtoContract]
public class GC_BossAutoPatrol_Ret
{
	private bool BossIdHasVal = false;
	public int _BossId;
	[ProtoMember(1, IsRequired = true)]
	public int BossId 
	{
		get{return this._BossId;}
		set{this._BossId = value; BossIdHasVal = true;}
	}
	public bool BossIdSpecified{ get{var defaultRule=this.BossId; return this.BossIdHasVal;}}
	
}
/// <summary>
/// Wraps one SMDOldGodData object at tag 1. As with the other object members, OldGodDataSpecified
/// is false while the value is null, even after an assignment.
/// </summary>
[Message(Opcodes.GC_SyncOldGodData)]
[ProtoContract]
public class GC_SyncOldGodData
{
	private bool OldGodDataHasVal = false;
	public SMDOldGodData _OldGodData;
	[ProtoMember(1, IsRequired = true)]
	public SMDOldGodData OldGodData 
	{
		get{return this._OldGodData;}
		set{this._OldGodData = value; OldGodDataHasVal = true;}
	}
	public bool OldGodDataSpecified{ get{var defaultRule=this.OldGodData; return defaultRule != null && this.OldGodDataHasVal;}}
	
}
/// <summary>
/// CG_UnlockOldGod_Ask and CG_SelectOldGod_Ask share the same one-member shape, a required GodId at
/// tag 1.
/// </summary>
[Message(Opcodes.CG_UnlockOldGod_Ask)]
[ProtoContract]
public class CG_UnlockOldGod_Ask
{
	private bool GodIdHasVal = false;
	public int _GodId;
	[ProtoMember(1, IsRequired = true)]
	public int GodId 
	{
		get{return this._GodId;}
		set{this._GodId = value; GodIdHasVal = true;}
	}
	public bool GodIdSpecified{ get{var defaultRule=this.GodId; return this.GodIdHasVal;}}
	
}
/// <summary>
/// Returns the unit as an object at tag 1, and its Specified check rejects null.
/// </summary>
[Message(Opcodes.GC_UnlockOldGod_Ret)]
[ProtoContract]
public class GC_UnlockOldGod_Ret
{
	private bool GodUnitHasVal = false;
	public SMDOldGodUnit _GodUnit;
	[ProtoMember(1, IsRequired = true)]
	public SMDOldGodUnit GodUnit 
	{
		get{return this._GodUnit;}
		set{this._GodUnit = value; GodUnitHasVal = true;}
	}
	public bool GodUnitSpecified{ get{var defaultRule=this.GodUnit; return defaultRule != null && this.GodUnitHasVal;}}
	
}
[Message(Opcodes.CG_SelectOldGod_Ask)]
[ProtoContract]
public class CG_SelectOldGod_Ask
{
	private bool GodIdHasVal = false;
	public int _GodId;
	[ProtoMember(1, IsRequired = true)]
	public int GodId 
	{
		get{return this._GodId;}
		set{this._GodId = value; GodIdHasVal = true;}
	}
	public bool GodIdSpecified{ get{var defaultRule=this.GodId; return this.GodIdHasVal;}}
	
}
[Message(Opcodes.GC_SelectOldGod_Ret)]
[ProtoContract]
public class GC_SelectOldGod_Ret
{
	private bool GodIdHasVal = false;
	public int _GodId;
	/// <summary>
	/// Unlike the matching request, GodId here sits at tag 2 and no tag 1 exists. Anything reading
	/// or writing this message by field number has to use 2.
	/// </summary>
	[ProtoMember(2, IsRequired = true)]
	public int GodId 
	{
		get{return this._GodId;}
		set{this._GodId = value; GodIdHasVal = true;}
	}
	public bool GodIdSpecified{ get{var defaultRule=this.GodId; return this.GodIdHasVal;}}
	
}
/// <summary>
/// Identifies its target by an int GodId at tag 1 and a 64-bit Guid at tag 2, and both are
/// required. The reply and the unequip pair below repeat the same two tags.
/// </summary>
[Message(Opcodes.CG_EquipOldGod_Ask)]
[ProtoContract]
public class CG_EquipOldGod_Ask
{
	private bool GodIdHasVal = false;
	public int _GodId;
	[ProtoMember(1, IsRequired = true)]
	public int GodId 
	{
		get{return this._GodId;}
		set{this._GodId = value; GodIdHasVal = true;}
	}
	public bool GodIdSpecified{ get{var defaultRule=this.GodId; return this.GodIdHasVal;}}
	
	private bool GuidHasVal = false;
	/// <summary>
	/// Declared as long, so the full 64-bit value travels. Narrowing it to int would drop the upper
	/// 32 bits of any larger Guid.
	/// </summary>
	public long _Guid;
	[ProtoMember(2, IsRequired = true)]
	public long Guid 
	{
		get{return this._Guid;}
		set{this._Guid = value; GuidHasVal = true;}
	}
	public bool GuidSpecified{ get{var defaultRule=this.Guid; return this.GuidHasVal;}}
	
}
/// <summary>
/// Echoes the same GodId and Guid pair under the same tags as CG_EquipOldGod_Ask.
/// </summary>
[Message(Opcodes.GC_EquipOldGod_Ret)]
[ProtoContract]
public class GC_EquipOldGod_Ret
{
	private bool GodIdHasVal = false;
	public int _GodId;
	[ProtoMember(1, IsRequired = true)]
	public int GodId 
	{
		get{return this._GodId;}
		set{this._GodId = value; GodIdHasVal = true;}
	}
	public bool GodIdSpecified{ get{var defaultRule=this.GodId; return this.GodIdHasVal;}}
	
	private bool GuidHasVal = false;
	public long _Guid;
	[ProtoMember(2, IsRequired = true)]
	public long Guid 
	{
		get{return this._Guid;}
		set{this._Guid = value; GuidHasVal = true;}
	}
	public bool GuidSpecified{ get{var defaultRule=this.Guid; return this.GuidHasVal;}}
	
}
/// <summary>
/// Same GodId-plus-Guid layout as the equip request. Only the opcode distinguishes the two.
/// </summary>
[Message(Opcodes.CG_UnEquipOldGod_Ask)]
[ProtoContract]
public class CG_UnEquipOldGod_Ask
{
	private bool GodIdHasVal = false;
	public int _GodId;
	[ProtoMember(1, IsRequired = true)]
	public int GodId 
	{
		get{return this._GodId;}
		set{this._GodId = value; GodIdHasVal = true;}
	}
	public bool GodIdSpecified{ get{var defaultRule=this.GodId; return this.GodIdHasVal;}}
	
	private bool GuidHasVal = false;
	public long _Guid;
	[ProtoMember(2, IsRequired = true)]
	public long Guid 
	{
		get{return this._Guid;}
		set{this._Guid = value; GuidHasVal = true;}
	}
	public bool GuidSpecified{ get{var defaultRule=this.Guid; return this.GuidHasVal;}}
	
}
/// <summary>
/// Mirrors the unequip request field for field.
/// </summary>
[Message(Opcodes.GC_UnEquipOldGod_Ret)]
[ProtoContract]
public class GC_UnEquipOldGod_Ret
{
	private bool GodIdHasVal = false;
	public int _GodId;
	[ProtoMember(1, IsRequired = true)]
	public int GodId 
	{
		get{return this._GodId;}
		set{this._GodId = value; GodIdHasVal = true;}
	}
	public bool GodIdSpecified{ get{var defaultRule=this.GodId; return this.GodIdHasVal;}}
	
	private bool GuidHasVal = false;
	public long _Guid;
	[ProtoMember(2, IsRequired = true)]
	public long Guid 
	{
		get{return this._Guid;}
		set{this._Guid = value; GuidHasVal = true;}
	}
	public bool GuidSpecified{ get{var defaultRule=this.Guid; return this.GuidHasVal;}}
	
}
/// <summary>
/// The add message carries full SMDOldGodItemUnit objects, while the delete message below carries
/// only long Guids, so a removal is keyed by Guid alone.
/// </summary>
[Message(Opcodes.GC_AddOldGodItem)]
[ProtoContract]
public class GC_AddOldGodItem
{
	[ProtoMember(1, TypeName = "Shark.SMDOldGodItemUnit")]
	public List<SMDOldGodItemUnit> ItemList = new List<SMDOldGodItemUnit>();
	
}
/// <summary>
/// The list holds plain Guids at tag 1. Duplicates are not filtered here, so repeated values pass
/// through as sent.
/// </summary>
[Message(Opcodes.GC_DeleteOldGodItem)]
[ProtoContract]
public class GC_DeleteOldGodItem
{
	[ProtoMember(1, TypeName = "Shark.long")]
	public List<long> ItemGuid = new List<long>();
	
}
/// <summary>
/// The decompose request and reply both use a long list at tag 1. An empty GuidList is a valid
/// instance, and nothing here rejects it.
/// </summary>
[Message(Opcodes.CG_DecomposeOldGodItem_Ask)]
[ProtoContract]
public class CG_DecomposeOldGodItem_Ask
{
	[ProtoMember(1, TypeName = "Shark.long")]
	public List<long> GuidList = new List<long>();
	
}
[Message(Opcodes.GC_DecomposeOldGodItem_Ret)]
[ProtoContract]
public class GC_DecomposeOldGodItem_Ret
{
	[ProtoMember(1, TypeName = "Shark.long")]
	public List<long> GuidList = new List<long>();
	
}
/// <summary>
/// Addresses one slot by GodId, Component and Index, all required at tags 1 to 3. ItemId and IsBind
/// at tags 4 and 5 are optional and stay unspecified unless set.
/// </summary>
[Message(Opcodes.CG_InlayOldGod_Ask)]
[ProtoContract]
public class CG_InlayOldGod_Ask
{
	private bool GodIdHasVal = false;
	public int _GodId;
	[ProtoMember(1, IsRequired = true)]
	public int GodId 
	{
		get{return this._GodId;}
		set{this._GodId = value; GodIdHasVal = true;}
	}
	public bool GodIdSpecified{ get{var defaultRule=this.GodId; return this.GodIdHasVal;}}
	
	private bool ComponentHasVal = false;
	public int _Component;
	[ProtoMember(2, IsRequired = true)]
	public int Component 
	{
		get{return this._Component;}
		set{this._Component = value; ComponentHasVal = true;}
	}
	public bool ComponentSpecified{ get{var defaultRule=this.Component; return this.ComponentHasVal;}}
	
	private bool IndexHasVal = false;
	public int _Index;
	[ProtoMember(3, IsRequired = true)]
	public int Index 
	{
		get{return this._Index;}
		set{this._Index = value; IndexHasVal = true;}
	}
	public bool IndexSpecified{ get{var defaultRule=this.Index; return this.IndexHasVal;}}
	
	private bool ItemIdHasVal = false;
	public int _ItemId;
	[ProtoMember(4, IsRequired = false)]
	public int ItemId 
	{
		get{return this._ItemId;}
		set{this._ItemId = value; ItemIdHasVal = true;}
	}
	public bool ItemIdSpecified{ get{var defaultRule=this.ItemId; return this.ItemIdHasVal;}}
	
	/// <summary>
	/// The flag matters because false is also bool's default. After IsBind = false, IsBindSpecified
	/// is true, while an untouched instance gives false.
	/// </summary>
	private bool IsBindHasVal = false;
	public bool _IsBind;
	[ProtoMember(5, IsRequired = false)]
	public bool IsBind 
	{
		get{return this._IsBind;}
		set{this._IsBind = value; IsBindHasVal = true;}
	}
	public bool IsBindSpecified{ get{var defaultRule=this.IsBind; return this.IsBindHasVal;}}
	
}
/// <summary>
/// Repeats the same slot address and replaces ItemId and IsBind with a required long Guid at tag 4.
/// </summary>
[Message(Opcodes.GC_InlayOldGod_Ret)]
[ProtoContract]
public class GC_InlayOldGod_Ret
{
	private bool GodIdHasVal = false;
	public int _GodId;
	[ProtoMember(1, IsRequired = true)]
	public int GodId 
	{
		get{return this._GodId;}
		set{this._GodId = value; GodIdHasVal = true;}
	}
	public bool GodIdSpecified{ get{var defaultRule=this.GodId; return this.GodIdHasVal;}}
	
	private bool ComponentHasVal = false;
	public int _Component;
	[ProtoMember(2, IsRequired = true)]
	public int Component 
	{
		get{return this._Component;}
		set{this._Component = value; ComponentHasVal = true;}
	}
	public bool ComponentSpecified{ get{var defaultRule=this.Component; return this.ComponentHasVal;}}
	
	private bool IndexHasVal = false;
	public int _Index;
	[ProtoMember(3, IsRequired = true)]
	public int Index 
	{
		get{return this._Index;}
		set{this._Index = value; IndexHasVal = true;}
	}
	public bool IndexSpecified{ get{var defaultRule=this.Index; return this.IndexHasVal;}}
	
	private bool GuidHasVal = false;
	public long _Guid;
	[ProtoMember(4, IsRequired = true)]
	public long Guid 
	{
		get{return this._Guid;}
		set{this._Guid = value; GuidHasVal = true;}
	}
	public bool GuidSpecified{ get{var defaultRule=this.Guid; return this.GuidHasVal;}}
	
}
/// <summary>
/// Removal only needs the slot address, so this request and its reply carry just tags 1 to 3.
/// </summary>
[Message(Opcodes.CG_UnInlayOldGod_Ask)]
[ProtoContract]
public class CG_UnInlayOldGod_Ask
{
	private bool GodIdHasVal = false;
	public int _GodId;
	[ProtoMember(1, IsRequired = true)]
	public int GodId 
	{
		get{return this._GodId;}
		set{this._GodId = value; GodIdHasVal = true;}
	}
	public bool GodIdSpecified{ get{var defaultRule=this.GodId; return this.GodIdHasVal;}}
	
	private bool ComponentHasVal = false;
	public int _Component;
	[ProtoMember(2, IsRequired = true)]
	public int Component 
	{
		get{return this._Component;}
		set{this._Component = value; ComponentHasVal = true;}
	}
	public bool ComponentSpecified{ get{var defaultRule=this.Component; return this.ComponentHasVal;}}
	
	private bool IndexHasVal = false;
	public int _Index;
	[ProtoMember(3, IsRequired = true)]
	public int Index 
	{
		get{return this._Index;}
		set{this._Index = value; IndexHasVal = true;}
	}
	public bool IndexSpecified{ get{var defaultRule=this.Index; return this.IndexHasVal;}}
	
}
[Message(Opcodes.GC_UnInlayOldGod_Ret)]
[ProtoContract]
public class GC_UnInlayOldGod_Ret
{
	private bool GodIdHasVal = false;
	public int _GodId;
	[ProtoMember(1, IsRequired = true)]
	public int GodId 
	{
		get{return this._GodId;}
		set{this._GodId = value; GodIdHasVal = true;}
	}
	public bool GodIdSpecified{ get{var defaultRule=this.GodId; return this.GodIdHasVal;}}
	
	private bool ComponentHasVal = false;
	public int _Component;
	[ProtoMember(2, IsRequired = true)]
	public int Component 
	{
		get{return this._Component;}
		set{this._Component = value; ComponentHasVal = true;}
	}
	public bool ComponentSpecified{ get{var defaultRule=this.Component; return this.ComponentHasVal;}}
	
	private bool IndexHasVal = false;
	public int _Index;
	[ProtoMember(3, IsRequired = true)]
	public int Index 
	{
		get{return this._Index;}
		set{this._Index = value; IndexHasVal = true;}
	}
	public bool IndexSpecified{ get{var defaultRule=this.Index; return this.IndexHasVal;}}
	
}
/// <summary>
/// Same add and delete shape as the item messages above, with SMDOldGodDiamondUnit entries in the
/// add list.
/// </summary>
[Message(Opcodes.GC_AddOldGodDiamond)]
[ProtoContract]
public class GC_AddOldGodDiamond
{
	[ProtoMember(1, TypeName = "Shark.SMDOldGodDiamondUnit")]
	public List<SMDOldGodDiamondUnit> ItemList = new List<SMDOldGodDiamondUnit>();
	
}
/// <summary>
/// Deletion again goes by long Guids only, under tag 1.
/// </summary>
[Message(Opcodes.GC_DeleteOldGodDiamond)]
[ProtoContract]
public class GC_DeleteOldGodDiamond
{
	[ProtoMember(1, TypeName = "Shark.long")]
	public List<long> ItemGuid = new List<long>();
	
}
/// <summary>
/// The decompose request and reply for diamonds share one long list at tag 1, matching the item
/// decompose pair.
/// </summary>
[Message(Opcodes.CG_DecomposeOldGodDiamond_Ask)]
[ProtoContract]
public class CG_DecomposeOldGodDiamond_Ask
{
	[ProtoMember(1, TypeName = "Shark.long")]
	public List<long> GuidList = new List<long>();
	
}
[Message(Opcodes.GC_DecomposeOldGodDiamond_Ret)]
[ProtoContract]
public class GC_DecomposeOldGodDiamond_Ret
{
	[ProtoMember(1, TypeName = "Shark.long")]
	public List<long> GuidList = new List<long>();
	
}
/// <summary>
/// The item level-up request names only GodId and Component. The diamond variant below also needs
/// Index to pick one entry within the component.
/// </summary>
[Message(Opcodes.CG_OldGodItemLevelUp_Ask)]
[ProtoContract]
public class CG_OldGodItemLevelUp_Ask
{
	private bool GodIdHasVal = false;
	public int _GodId;
	[ProtoMember(1, IsRequired = true)]
	public int GodId 
	{
		get{return this._GodId;}
		set{this._GodId = value; GodIdHasVal = true;}
	}
	public bool GodIdSpecified{ get{var defaultRule=this.GodId; return this.GodIdHasVal;}}
	
	private bool ComponentHasVal = false;
	public int _Component;
	[ProtoMember(2, IsRequired = true)]
	public int Component 
	{
		get{return this._Component;}
		set{this._Component = value; ComponentHasVal = true;}
	}
	public bool ComponentSpecified{ get{var defaultRule=this.Component; return this.ComponentHasVal;}}
	
}
/// <summary>
/// Returns Exp at tag 3 and Level at tag 4 alongside the echoed GodId and Component, all required.
/// </summary>
[Message(Opcodes.GC_OldGodItemLevelUp_Ret)]
[ProtoContract]
public class GC_OldGodItemLevelUp_Ret
{
	private bool GodIdHasVal = false;
	public int _GodId;
	[ProtoMember(1, IsRequired = true)]
	public int GodId 
	{
		get{return this._GodId;}
		set{this._GodId = value; GodIdHasVal = true;}
	}
	public bool GodIdSpecified{ get{var defaultRule=this.GodId; return this.GodIdHasVal;}}
	
	private bool ComponentHasVal = false;
	public int _Component;
	[ProtoMember(2, IsRequired = true)]
	public int Component 
	{
		get{return this._Component;}
		set{this._Component = value; ComponentHasVal = true;}
	}
	public bool ComponentSpecified{ get{var defaultRule=this.Component; return this.ComponentHasVal;}}
	
	private bool ExpHasVal = false;
	public int _Exp;
	[ProtoMember(3, IsRequired = true)]
	public int Exp 
	{
		get{return this._Exp;}
		set{this._Exp = value; ExpHasVal = true;}
	}
	public bool ExpSpecified{ get{var defaultRule=this.Exp; return this.ExpHasVal;}}
	
	private bool LevelHasVal = false;
	public int _Level;
	[ProtoMember(4, IsRequired = true)]
	public int Level 
	{
		get{return this._Level;}
		set{this._Level = value; LevelHasVal = true;}
	}
	public bool LevelSpecified{ get{var defaultRule=this.Level; return this.LevelHasVal;}}
	
}
/// <summary>
/// Adds a required Index at tag 3 to the GodId and Component address used by the item level-up
/// request.
/// </summary>
[Message(Opcodes.CG_OldGodDiamondLevelUp_Ask)]
[ProtoContract]
public class CG_OldGodDiamondLevelUp_Ask
{
	private bool GodIdHasVal = false;
	public int _GodId;
	[ProtoMember(1, IsRequired = true)]
	public int GodId 
	{
		get{return this._GodId;}
		set{this._GodId = value; GodIdHasVal = true;}
	}
	public bool GodIdSpecified{ get{var defaultRule=this.GodId; return this.GodIdHasVal;}}
	
	private bool ComponentHasVal = false;
	public int _Component;
	[ProtoMember(2, IsRequired = true)]
	public int Component 
	{
		get{return this._Component;}
		set{this._Component = value; ComponentHasVal = true;}
	}
	public bool ComponentSpecified{ get{var defaultRule=this.Component; return this.ComponentHasVal;}}
	
	private bool IndexHasVal = false;
	public int _Index;
	[ProtoMember(3, IsRequired = true)]
	public int Index 
	{
		get{return this._Index;}
		set{this._Index = value; IndexHasVal = true;}
	}
	public bool IndexSpecified{ get{var defaultRule=this.Index; return this.IndexHasVal;}}
	
}
/// <summary>
/// Reports the resulting Level at tag 4 next to the slot address. Unlike the item reply, it carries
/// no Exp.
/// </summary>
[Message(Opcodes.GC_OldGodDiamondLevelUp_Ret)]
[ProtoContract]
public class GC_OldGodDiamondLevelUp_Ret
{
	private bool GodIdHasVal = false;
	public int _GodId;
	[ProtoMember(1, IsRequired = true)]
	public int GodId 
	{
		get{return this._GodId;}
		set{this._GodId = value; GodIdHasVal = true;}
	}
	public bool GodIdSpecified{ get{var defaultRule=this.GodId; return this.GodIdHasVal;}}
	
	private bool ComponentHasVal = false;
	public int _Component;
	[ProtoMember(2, IsRequired = true)]
	public int Component 
	{
		get{return this._Component;}
		set{this._Component = value; ComponentHasVal = true;}
	}
	public bool ComponentSpecified{ get{var defaultRule=this.Component; return this.ComponentHasVal;}}
	
	private bool IndexHasVal = false;
	public int _Index;
	[ProtoMember(3, IsRequired = true)]
	public int Index 
	{
		get{return this._Index;}
		set{this._Index = value; IndexHasVal = true;}
	}
	public bool IndexSpecified{ get{var defaultRule=this.Index; return this.IndexHasVal;}}
	
	private bool LevelHasVal = false;
	public int _Level;
	[ProtoMember(4, IsRequired = true)]
	public int Level 
	{
		get{return this._Level;}
		set{this._Level = value; LevelHasVal = true;}
	}
	public bool LevelSpecified{ get{var defaultRule=this.Level; return this.LevelHasVal;}}
	
}
/// <summary>
/// Combines a required FormulaId at tag 1 with a list of long Guids at tag 2. The list has no flag,
/// so an empty list is indistinguishable from an unset one.
/// </summary>
[Message(Opcodes.CG_OldGodItemCompound_Ask)]
[ProtoContract]
public class CG_OldGodItemCompound_Ask
{
	private bool FormulaIdHasVal = false;
	public int _FormulaId;
	[ProtoMember(1, IsRequired = true)]
	public int FormulaId 
	{
		get{return this._FormulaId;}
		set{this._FormulaId = value; FormulaIdHasVal = true;}
	}
	public bool FormulaIdSpecified{ get{var defaultRule=this.FormulaId; return this.FormulaIdHasVal;}}
	
	[ProtoMember(2, TypeName = "Shark.long")]
	public List<long> GuidList = new List<long>();
	
}
/// <summary>
/// The reply holds only a long Guid list at tag 1.
/// </summary>
[Message(Opcodes.GC_OldGodItemCompound_Ret)]
[ProtoContract]
public class GC_OldGodItemCompound_Ret
{
	[ProtoMember(1, TypeName = "Shark.long")]
	public List<long> GuidList = new List<long>();
	
}
/// <summary>
/// The diamond variant sends no Guid list. Instead it sends a required bool IsAll at tag 2, whose
/// flag lets an explicit IsAll = false be marked as set.
/// </summary>
[Message(Opcodes.CG_OldGodDiamondCompound_Ask)]
[ProtoContract]
public class CG_OldGodDiamondCompound_Ask
{
	private bool FormulaIdHasVal = false;
	public int _FormulaId;
	[ProtoMember(1, IsRequired = true)]
	public int FormulaId 
	{
		get{return this._FormulaId;}
		set{this._FormulaId = value; FormulaIdHasVal = true;}
	}
	public bool FormulaIdSpecified{ get{var defaultRule=this.FormulaId; return this.FormulaIdHasVal;}}
	
	private bool IsAllHasVal = false;
	public bool _IsAll;
	[ProtoMember(2, IsRequired = true)]
	public bool IsAll 
	{
		get{return this._IsAll;}
		set{this._IsAll = value; IsAllHasVal = true;}
	}
	public bool IsAllSpecified{ get{var defaultRule=this.IsAll; return this.IsAllHasVal;}}
	
}
/// <summary>
/// Same single long list at tag 1 as the item compound reply.
/// </summary>
[Message(Opcodes.GC_OldGodDiamondCompound_Ret)]
[ProtoContract]
public class GC_OldGodDiamondCompound_Ret
{
	[ProtoMember(1, TypeName = "Shark.long")]
	public List<long> GuidList = new List<long>();
	
}
/// <summary>
/// Delivers a list of SMDFreeGiftUnit objects at tag 1, starting empty so a reply with no gifts
/// still iterates cleanly.
/// </summary>
[Message(Opcodes.GC_FreeGift_Ret)]
[ProtoContract]
public class GC_FreeGift_Ret
{
	[ProtoMember(1, TypeName = "Shark.SMDFreeGiftUnit")]
	public List<SMDFreeGiftUnit> GiftList = new List<SMDFreeGiftUnit>();
	
}
/// <summary>
/// Two required ints, Action at tag 1 and Param at tag 2. The class places no limit on either
/// value, so any range checks must happen wherever the message is handled.
/// </summary>
[Message(Opcodes.CG_TreasureHunt_Ask)]
[ProtoContract]
public class CG_TreasureHunt_Ask
{
	private bool ActionHasVal = false;
	public int _Action;
	[ProtoMember(1, IsRequired = true)]
	public int Action 
	{
		get{return this._Action;}
		set{this._Action = value; ActionHasVal = true;}
	}
	public bool ActionSpecified{ get{var defaultRule=this.Action; return this.ActionHasVal;}}
	
	private bool ParamHasVal = false;
	public int _Param;
	[ProtoMember(2, IsRequired = true)]
	public int Param 
	{
		get{return this._Param;}
		set{this._Param = value; ParamHasVal = true;}
	}
	public bool ParamSpecified{ get{var defaultRule=this.Param; return this.ParamHasVal;}}
	
}
}
