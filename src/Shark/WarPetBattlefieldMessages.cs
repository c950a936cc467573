/*
 * Declares data-only protobuf-net message classes, and MessageAttribute binds each one to a single
 * message id. Each single-value member is a property over a public backing field. Its setter
 * raises a private HasVal flag, and the matching Specified property reports that flag, so
 * protobuf-net writes the member only after it was assigned through the property. Repeated members
 * are lists that start empty, and several classes declare no members at all, so their message id
 * is their whole content. Many CG_ and GC_ classes repeat the same fields and tags under different
 * ids.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Newtonsoft.Json;

namespace Shark
{
	#region 锻造战伴装备
	/// <summary>
	/// Carries Type and ZiType at tags 1 and 4, IsPatch at tag 5, and item id and count lists at
	/// tags 2 and 3; the lists have no Specified check, and an empty list adds no bytes to the
	/// encoded message.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.CGWarPetCompoundAsk)]
	[ProtoContract()]
	public class CG_WarPetCompoundAsk
	{
		/// <summary>
		/// 合成配方ID
		/// </summary>
		public int _Type;
		[ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set
			{
				TypeHasVal = true;
				_Type = value;
			}
		}
		private bool TypeHasVal = false;
		public bool TypeSpecified
		{
			// An int cannot be null, so the result is just TypeHasVal; assigning _Type directly
			// leaves it false.
			get { return (this.Type != null && TypeHasVal); }
		}

		/// <summary>
		/// 消耗物品ID
		/// </summary>
		[ProtoMember(2, TypeName = "Shark.int")]
		public List<int> ItemIdList = new List<int>();

		/// <summary>
		/// 物品数量
		/// </summary>
		[ProtoMember(3, TypeName = "Shark.int")]
		public List<int> ItemCountList = new List<int>();
		public int _ZiType;

		/// <summary>
		/// 子类型
		/// </summary>
		[ProtoMember(4, IsRequired = true)]
		public int ZiType
		{
			get { return _ZiType; }
			set
			{
				ZiTypeHasVal = true;
				_ZiType = value;
			}
		}
		private bool ZiTypeHasVal = false;
		public bool ZiTypeSpecified
		{
			get { return (this.ZiType != null && ZiTypeHasVal); }
		}
		/// <summary>
		/// Like every backing field here it is public, so code that sets _IsPatch directly bypasses
		/// IsPatchHasVal and the value is dropped on serialization.
		/// </summary>
		public bool _IsPatch;

		/// <summary>
		/// 是否是批量合成
		/// </summary>
		[ProtoMember(5, IsRequired = false)]
		public bool IsPatch
		{
			get { return _IsPatch; }
			set
			{
				IsPatchHasVal = true;
				_IsPatch = value;
			}
		}
		private bool IsPatchHasVal = false;
		public bool IsPatchSpecified
		{
			// For a bool the null test always holds: IsPatch = false through the property counts
			// as specified and sends false, while never touching IsPatch sends nothing.
			get { return (this.IsPatch != null && IsPatchHasVal); }
		}
	}
	#endregion

	#region 锻造战伴装备
	/// <summary>
	/// Holds only a list of long-free int ids at tag 1; no Specified flag guards it, so it is
	/// encoded whenever it has elements.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.GCWarPetCompoundRet)]
	[ProtoContract()]
	public class GC_WarPetCompoundRet
	{

		/// <summary>
		/// 产出物品ID
		/// </summary>
		[ProtoMember(1, TypeName = "Shark.int")]
		public List<int> ItemIdList = new List<int>();
	}
	#endregion

	#region 增加一件战伴装备
	/// <summary>
	/// Wraps one SMDWarPetEquipData at tag 1, written only when it was set through EquipData and is
	/// not null.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.GCAddWarPetEquip)]
	[ProtoContract()]
	public class GC_AddWarPetEquip
	{
		public SMDWarPetEquipData _EquipData;

		/// <summary>
		/// 装备数据
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public SMDWarPetEquipData EquipData
		{
			get { return _EquipData; }
			set
			{
				EquipDataHasVal = true;
				_EquipData = value;
			}
		}
		private bool EquipDataHasVal = false;
		public bool EquipDataSpecified
		{
			get { return (this.EquipData != null && EquipDataHasVal); }
		}
	}
	#endregion

	#region 穿戴战伴装备
	/// <summary>
	/// Carries two long guids at tags 1 and 2, each tracked by its own flag; on decoding
	/// protobuf-net assigns through the properties, so EquipGuidSpecified on a received object
	/// tells whether tag 2 was present or EquipGuid is just the default 0.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.CGWearWarPetEquip)]
	[ProtoContract()]
	public class CG_WearWarPetEquip
	{
		public long _WarPetGuid;
		/// <summary>
		/// 战伴GUID
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public long WarPetGuid
		{
			get { return _WarPetGuid; }
			set
			{
				WarPetGuidHasVal = true;
				_WarPetGuid = value;
			}
		}
		private bool WarPetGuidHasVal = false;
		public bool WarPetGuidSpecified
		{
			get { return (this.WarPetGuid != null && WarPetGuidHasVal); }
		}
		public long _EquipGuid;
		/// <summary>
		/// 装备GUID
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public long EquipGuid
		{
			get { return _EquipGuid; }
			set
			{
				EquipGuidHasVal = true;
				_EquipGuid = value;
			}
		}
		private bool EquipGuidHasVal = false;
		public bool EquipGuidSpecified
		{
			get { return (this.EquipGuid != null && EquipGuidHasVal); }
		}
	}
	#endregion

	#region 穿戴战伴装备
	/// <summary>
	/// Same two guid fields and tags as CG_WearWarPetEquip, under a different message id; the two
	/// layouts are separate declarations, so a change to one is not carried over to the other.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.GCWearWarPetEquip)]
	[ProtoContract()]
	public class GC_WearWarPetEquip
	{
		public long _WarPetGuid;
		/// <summary>
		/// 战伴GUID
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public long WarPetGuid
		{
			get { return _WarPetGuid; }
			set
			{
				WarPetGuidHasVal = true;
				_WarPetGuid = value;
			}
		}
		private bool WarPetGuidHasVal = false;
		public bool WarPetGuidSpecified
		{
			get { return (this.WarPetGuid != null && WarPetGuidHasVal); }
		}
		public long _EquipGuid;
		/// <summary>
		/// 装备GUID
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public long EquipGuid
		{
			get { return _EquipGuid; }
			set
			{
				EquipGuidHasVal = true;
				_EquipGuid = value;
			}
		}
		private bool EquipGuidHasVal = false;
		public bool EquipGuidSpecified
		{
			get { return (this.EquipGuid != null && EquipGuidHasVal); }
		}
	}
	#endregion

	#region 卸载战伴装备
	/// <summary>
	/// Same layout as the wear messages; only the message id from MessageAttribute tells it apart.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.CGFallOffWarPetEquip)]
	[ProtoContract()]
	public class CG_FallOffWarPetEquip
	{
		public long _WarPetGuid;
		/// <summary>
		/// 战伴GUID
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public long WarPetGuid
		{
			get { return _WarPetGuid; }
			set
			{
				WarPetGuidHasVal = true;
				_WarPetGuid = value;
			}
		}
		private bool WarPetGuidHasVal = false;
		public bool WarPetGuidSpecified
		{
			get { return (this.WarPetGuid != null && WarPetGuidHasVal); }
		}
		public long _EquipGuid;
		/// <summary>
		/// 装备GUID
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public long EquipGuid
		{
			get { return _EquipGuid; }
			set
			{
				EquipGuidHasVal = true;
				_EquipGuid = value;
			}
		}
		private bool EquipGuidHasVal = false;
		public bool EquipGuidSpecified
		{
			get { return (this.EquipGuid != null && EquipGuidHasVal); }
		}
	}
	#endregion

	#region 卸载战伴装备
	/// <summary>
	/// Mirrors CG_FallOffWarPetEquip field for field, with its own message id.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.GCFallOffWarPetEquip)]
	[ProtoContract()]
	public class GC_FallOffWarPetEquip
	{
		public long _WarPetGuid;
		/// <summary>
		/// 战伴GUID
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public long WarPetGuid
		{
			get { return _WarPetGuid; }
			set
			{
				WarPetGuidHasVal = true;
				_WarPetGuid = value;
			}
		}
		private bool WarPetGuidHasVal = false;
		public bool WarPetGuidSpecified
		{
			get { return (this.WarPetGuid != null && WarPetGuidHasVal); }
		}
		public long _EquipGuid;
		/// <summary>
		/// 装备GUID
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public long EquipGuid
		{
			get { return _EquipGuid; }
			set
			{
				EquipGuidHasVal = true;
				_EquipGuid = value;
			}
		}
		private bool EquipGuidHasVal = false;
		public bool EquipGuidSpecified
		{
			get { return (this.EquipGuid != null && EquipGuidHasVal); }
		}
	}
	#endregion

	#region 分解战伴装备
	/// <summary>
	/// Sends a list of equipment guids at tag 1; nothing here rejects an empty list or repeated
	/// guids.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.CGDecomposeWarPetEquip)]
	[ProtoContract()]
	public class CG_DecomposeWarPetEquip
	{

		/// <summary>
		/// 需要分解的装备GuidList
		/// </summary>
		[ProtoMember(1, TypeName = "Shark.long")]
		public List<long> DecomposeList = new List<long>();
	}
	#endregion

	#region 分解战伴装备
	/// <summary>
	/// Repeats the guid list at tag 1 and adds warPetEquipExp at tag 2.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.GCDecomposeWarPetEquip)]
	[ProtoContract()]
	public class GC_DecomposeWarPetEquip
	{
		/// <summary>
		/// 需要分解的装备GuidList
		/// </summary>
		[ProtoMember(1, TypeName = "Shark.long")]
		public List<long> DecomposeList = new List<long>();
		public int _warPetEquipExp;
		[ProtoMember(2, IsRequired = false)]
		public int warPetEquipExp
		{
			get { return _warPetEquipExp; }
			set
			{
				warPetEquipExpHasVal = true;
				_warPetEquipExp = value;
			}
		}
		private bool warPetEquipExpHasVal = false;
		/// <summary>
		/// protobuf-net pairs this with the member by name, so renaming warPetEquipExp means
		/// renaming this property to match, or the value is always written.
		/// </summary>
		public bool warPetEquipExpSpecified
		{
			get { return (this.warPetEquipExp != null && warPetEquipExpHasVal); }
		}
	}
	#endregion

	#region 强化战伴装备/强化虚空之痕
	/// <summary>
	/// Type, WarPetGuid and EquipGuid at tags 1 to 3, matching the first three tags of
	/// GC_StrengthenLevelUp.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.CGStrengthenLevelUp)]
	[ProtoContract()]
	public class CG_StrengthenLevelUp
	{
		public int _Type;

		/// <summary>
		/// 强化类型
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public int Type
		{
			get { return _Type; }
			set
			{
				TypeHasVal = true;
				_Type = value;
			}
		}
		private bool TypeHasVal = false;
		public bool TypeSpecified
		{
			get { return (this.Type != null && TypeHasVal); }
		}
		public long _WarPetGuid;
		/// <summary>
		/// 战伴GUID
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public long WarPetGuid
		{
			get { return _WarPetGuid; }
			set
			{
				WarPetGuidHasVal = true;
				_WarPetGuid = value;
			}
		}
		private bool WarPetGuidHasVal = false;
		public bool WarPetGuidSpecified
		{
			get { return (this.WarPetGuid != null && WarPetGuidHasVal); }
		}
		public long _EquipGuid;
		/// <summary>
		/// 装备GUID
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
		public long EquipGuid
		{
			get { return _EquipGuid; }
			set
			{
				EquipGuidHasVal = true;
				_EquipGuid = value;
			}
		}
		private bool EquipGuidHasVal = false;
		public bool EquipGuidSpecified
		{
			get { return (this.EquipGuid != null && EquipGuidHasVal); }
		}
	}
	#endregion

	#region 强化战伴装备/强化虚空之痕
	/// <summary>
	/// Uses the same tags 1 to 3 as CG_StrengthenLevelUp and adds EquipData at tag 4 and
	/// warPetEquipExp at tag 5.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.GCStrengthenLevelUp)]
	[ProtoContract()]
	public class GC_StrengthenLevelUp
	{

		public int _Type;

		/// <summary>
		/// 强化类型
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public int Type
		{
			get { return _Type; }
			set
			{
				TypeHasVal = true;
				_Type = value;
			}
		}
		private bool TypeHasVal = false;
		public bool TypeSpecified
		{
			get { return (this.Type != null && TypeHasVal); }
		}
		public long _WarPetGuid;
		/// <summary>
		/// 战伴GUID
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public long WarPetGuid
		{
			get { return _WarPetGuid; }
			set
			{
				WarPetGuidHasVal = true;
				_WarPetGuid = value;
			}
		}
		private bool WarPetGuidHasVal = false;
		public bool WarPetGuidSpecified
		{
			get { return (this.WarPetGuid != null && WarPetGuidHasVal); }
		}
		public long _EquipGuid;
		/// <summary>
		/// 装备GUID
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
		public long EquipGuid
		{
			get { return _EquipGuid; }
			set
			{
				EquipGuidHasVal = true;
				_EquipGuid = value;
			}
		}
		private bool EquipGuidHasVal = false;
		public bool EquipGuidSpecified
		{
			get { return (this.EquipGuid != null && EquipGuidHasVal); }
		}
		public SMDWarPetEquipData _EquipData;

		/// <summary>
		/// 装备数据
		/// </summary>
		[ProtoMember(4, IsRequired = false)]
		public SMDWarPetEquipData EquipData
		{
			get { return _EquipData; }
			set
			{
				EquipDataHasVal = true;
				_EquipData = value;
			}
		}
		private bool EquipDataHasVal = false;
		public bool EquipDataSpecified
		{
			// False when EquipData was never set or was set to null, and tag 4 is then omitted.
			get { return (this.EquipData != null && EquipDataHasVal); }
		}
		public int _warPetEquipExp;
		[ProtoMember(5, IsRequired = false)]
		public int warPetEquipExp
		{
			get { return _warPetEquipExp; }
			set
			{
				warPetEquipExpHasVal = true;
				_warPetEquipExp = value;
			}
		}
		private bool warPetEquipExpHasVal = false;
		public bool warPetEquipExpSpecified
		{
			get { return (this.warPetEquipExp != null && warPetEquipExpHasVal); }
		}
	}
	#endregion

	#region 进化战伴
	/// <summary>
	/// TabIdList is declared first, but tags rather than declaration order fix the encoding:
	/// IsUseCard is field 1 and TabIdList field 2.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.CGWarPetEvolutionAsk)]
	[ProtoContract()]
	public class CG_WarPetEvolutionAsk
	{
		/// <summary>
		/// 战伴ID
		/// </summary>
		[ProtoMember(2, TypeName = "Shark.int")]
		public List<int> TabIdList = new List<int>();

		/// <summary>
		/// 是否使用进化材料
		/// </summary>
		public bool _IsUseCard;
		[ProtoMember(1, IsRequired = true)]
		public bool IsUseCard
		{
			get { return _IsUseCard; }
			set
			{
				IsUseCardHasVal = true;
				_IsUseCard = value;
			}
		}
		private bool IsUseCardHasVal = false;
		public bool IsUseCardSpecified
		{
			// Reduces to IsUseCardHasVal; IsUseCard = false still counts as assigned.
			get { return (this.IsUseCard != null && IsUseCardHasVal); }
		}
	}
	#endregion

	#region 进化战伴返回
	/// <summary>
	/// Returns one SMDWarPetData at tag 1 and a list of long guids at tag 2; the object is written
	/// only if set non-null through WarPetData.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.GCWarPetEvolutionRet)]
	[ProtoContract()]
	public class GC_WarPetEvolutionRet
	{
		/// <summary>
		/// 战伴数据
		/// </summary>
		public SMDWarPetData _WarPetData;
		[ProtoMember(1, IsRequired = false)]
		public SMDWarPetData WarPetData
		{
			get { return _WarPetData; }
			set
			{
				WarPetDataHasVal = true;
				_WarPetData = value;
			}
		}
		private bool WarPetDataHasVal = false;
		public bool WarPetDataSpecified
		{
			get { return (this.WarPetData != null && WarPetDataHasVal); }
		}

		/// <summary>
		/// 删除战伴guid
		/// </summary>
		[ProtoMember(2, TypeName = "Shark.long")]
		public List<long> DeletePetGuidList = new List<long>();
	}
	#endregion

	#region 战伴吞噬
	/// <summary>
	/// Carries the guids DevourLaunch and DevourPassive and the int RetainType, each optional; a
	/// guid explicitly set to 0 through its property is still sent, while an untouched one is not.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.CGWarPetDevourAsk)]
	[ProtoContract()]
	public class CG_WarPetDevourAsk
	{
		public long _DevourLaunch;

		/// <summary>
		/// 战伴mainguid
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public long DevourLaunch
		{
			get { return _DevourLaunch; }
			set
			{
				DevourLaunchHasVal = true;
				_DevourLaunch = value;
			}
		}
		private bool DevourLaunchHasVal = false;
		public bool DevourLaunchSpecified
		{
			get { return (this.DevourLaunch != null && DevourLaunchHasVal); }
		}
		public long _DevourPassive;
		[ProtoMember(2, IsRequired = false)]
		public long DevourPassive
		{
			get { return _DevourPassive; }
			set
			{
				DevourPassiveHasVal = true;
				_DevourPassive = value;
			}
		}
		private bool DevourPassiveHasVal = false;
		public bool DevourPassiveSpecified
		{
			get { return (this.DevourPassive != null && DevourPassiveHasVal); }
		}
		public int _RetainType;

		/// <summary>
		/// RetainType的effcontentid
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
		public int RetainType
		{
			get { return _RetainType; }
			set
			{
				RetainTypeHasVal = true;
				_RetainType = value;
			}
		}
		private bool RetainTypeHasVal = false;
		public bool RetainTypeSpecified
		{
			get { return (this.RetainType != null && RetainTypeHasVal); }
		}
	}
	#endregion

	#region 战伴吞噬返回
	/// <summary>
	/// Same tag 1 object as GC_WarPetEvolutionRet, without the guid list.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.GCWarPetDevourRet)]
	[ProtoContract()]
	public class GC_WarPetDevourRet
	{
		/// <summary>
		/// 战伴数据
		/// </summary>
		public SMDWarPetData _WarPetData;
		[ProtoMember(1, IsRequired = false)]
		public SMDWarPetData WarPetData
		{
			get { return _WarPetData; }
			set
			{
				WarPetDataHasVal = true;
				_WarPetData = value;
			}
		}
		private bool WarPetDataHasVal = false;
		public bool WarPetDataSpecified
		{
			get { return (this.WarPetData != null && WarPetDataHasVal); }
		}
	}
	#endregion

	#region 激活战伴阵法
	/// <summary>
	/// Declares no members, so the encoded body is empty and the message id alone is the content.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.CGWarPetArrayActive)]
	[ProtoContract()]
	public class CG_WarPetArrayActive
	{

	}
	#endregion

	#region 阵法升级
	/// <summary>
	/// A single bool at tag 1; set through the property, false and unset encode differently, since
	/// only the setter raises IsShengJieHasVal.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.CGWarPetArrayLevelUp_Ask)]
	[ProtoContract()]
	public class CG_WarPetArrayLevelUp_Ask
	{
		public bool _IsShengJie;

		/// <summary>
		/// 是否是阶升
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public bool IsShengJie
		{
			get { return _IsShengJie; }
			set
			{
				IsShengJieHasVal = true;
				_IsShengJie = value;
			}
		}
		private bool IsShengJieHasVal = false;
		public bool IsShengJieSpecified
		{
			get { return (this.IsShengJie != null && IsShengJieHasVal); }
		}
	}
	#endregion

	#region 阵法升级
	/// <summary>
	/// Returns ArrayLevel, ArrayExp and IsShengJie at tags 1 to 3, all flagged IsRequired, plus a
	/// list of longs at tag 4.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.GCWarPetArrayLevelUp_Ret)]
	[ProtoContract()]
	public class GC_WarPetArrayLevelUp_Ret
	{
		public int _ArrayLevel;

		/// <summary>
		/// 等级
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int ArrayLevel
		{
			get { return _ArrayLevel; }
			set
			{
				ArrayLevelHasVal = true;
				_ArrayLevel = value;
			}
		}
		private bool ArrayLevelHasVal = false;
		public bool ArrayLevelSpecified
		{
			get { return (this.ArrayLevel != null && ArrayLevelHasVal); }
		}
		public int _ArrayExp;

		/// <summary>
		/// 经验
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public int ArrayExp
		{
			get { return _ArrayExp; }
			set
			{
				ArrayExpHasVal = true;
				_ArrayExp = value;
			}
		}
		private bool ArrayExpHasVal = false;
		public bool ArrayExpSpecified
		{
			get { return (this.ArrayExp != null && ArrayExpHasVal); }
		}
		public bool _IsShengJie;

		/// <summary>
		/// 是否是阶升
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public bool IsShengJie
		{
			get { return _IsShengJie; }
			set
			{
				IsShengJieHasVal = true;
				_IsShengJie = value;
			}
		}
		private bool IsShengJieHasVal = false;
		public bool IsShengJieSpecified
		{
			get { return (this.IsShengJie != null && IsShengJieHasVal); }
		}

		/// <summary>
		/// 阵列信息
		/// </summary>
		[ProtoMember(4, TypeName = "Shark.long")]
		public List<long> ArrayList = new List<long>();
	}
	#endregion

	#region 回收战伴阵法
	/// <summary>
	/// Index and Type are flagged IsRequired and WarPetGuid is optional; the comment on Type lists
	/// 0 and 1, but nothing here limits the value.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.CGWarPetArrayGoDown_Ask)]
	[ProtoContract()]
	public class CG_WarPetArrayGoDown_Ask
	{

		public int _Index;

		/// <summary>
		/// 位置索引
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int Index
		{
			get { return _Index; }
			set
			{
				IndexHasVal = true;
				_Index = value;
			}
		}
		private bool IndexHasVal = false;
		public bool IndexSpecified
		{
			get { return (this.Index != null && IndexHasVal); }
		}
		public long _WarPetGuid;

		/// <summary>
		/// 战伴guid
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public long WarPetGuid
		{
			get { return _WarPetGuid; }
			set
			{
				WarPetGuidHasVal = true;
				_WarPetGuid = value;
			}
		}
		private bool WarPetGuidHasVal = false;
		public bool WarPetGuidSpecified
		{
			get { return (this.WarPetGuid != null && WarPetGuidHasVal); }
		}
		public int _Type;
		/// <summary>
		/// 0  浩劫 1 圣战
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set
			{
				TypeHasVal = true;
				_Type = value;
			}
		}
		private bool TypeHasVal = false;
		public bool TypeSpecified
		{
			get { return (this.Type != null && TypeHasVal); }
		}
	}
	#endregion

	#region 回收战伴阵法
	/// <summary>
	/// Wraps one SMDWarPetArrayData at tag 1, written only when set non-null through the property.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.GCWarPetArrayGoDown_Ret)]
	[ProtoContract()]
	public class GC_WarPetArrayGoDown_Ret
	{
		public SMDWarPetArrayData _WarPetArrayData;
		[ProtoMember(1, IsRequired = false)]
		public SMDWarPetArrayData WarPetArrayData
		{
			get { return _WarPetArrayData; }
			set
			{
				WarPetArrayDataHasVal = true;
				_WarPetArrayData = value;
			}
		}
		private bool WarPetArrayDataHasVal = false;
		public bool WarPetArrayDataSpecified
		{
			get { return (this.WarPetArrayData != null && WarPetArrayDataHasVal); }
		}
	}
	#endregion

	#region 激活战伴阵法
	/// <summary>
	/// Carries one bool result; a receiver reading only Issuccess sees false both when it was sent
	/// as false and when it was absent, and IssuccessSpecified separates the two.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.GCWarPetArrayActive)]
	[ProtoContract()]
	public class GC_WarPetArrayActive
	{
		public bool _Issuccess;

		/// <summary>
		/// 激活战伴阵列 结果
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public bool Issuccess
		{
			get { return _Issuccess; }
			set
			{
				IssuccessHasVal = true;
				_Issuccess = value;
			}
		}
		private bool IssuccessHasVal = false;
		public bool IssuccessSpecified
		{
			get { return (this.Issuccess != null && IssuccessHasVal); }
		}
	}
	#endregion

	#region 进入圣战战场
	/// <summary>
	/// No members; the message id is the whole content.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.CGOpenBattlefield)]
	[ProtoContract()]
	public class CG_OpenBattlefield
	{

	}
	#endregion

	#region 选择阵营
	/// <summary>
	/// One int camp at tag 1, written only after BattleCamp is assigned.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.CGSelectBattleCamp)]
	[ProtoContract()]
	public class CG_SelectBattleCamp
	{
		public int _BattleCamp;
		[ProtoMember(1, IsRequired = false)]
		public int BattleCamp
		{
			get { return _BattleCamp; }
			set
			{
				BattleCampHasVal = true;
				_BattleCamp = value;
			}
		}
		private bool BattleCampHasVal = false;
		public bool BattleCampSpecified
		{
			get { return (this.BattleCamp != null && BattleCampHasVal); }
		}
	}
	#endregion

	#region 战场状态同步
	/// <summary>
	/// Five ints at tags 1 to 5, each flagged on its own, so a sync can carry any subset; a
	/// receiver can check each Specified property to tell a sent 0 from a missing field.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.GCSyncBattlefield)]
	[ProtoContract()]
	public class GC_SyncBattlefield
	{
		public int _BattleCamp;

		/// <summary>
		/// 阵营
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public int BattleCamp
		{
			get { return _BattleCamp; }
			set
			{
				BattleCampHasVal = true;
				_BattleCamp = value;
			}
		}
		private bool BattleCampHasVal = false;
		public bool BattleCampSpecified
		{
			get { return (this.BattleCamp != null && BattleCampHasVal); }
		}
		public int _RedNum;

		/// <summary>
		/// 红方阵营人数
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public int RedNum
		{
			get { return _RedNum; }
			set
			{
				RedNumHasVal = true;
				_RedNum = value;
			}
		}
		private bool RedNumHasVal = false;
		public bool RedNumSpecified
		{
			get { return (this.RedNum != null && RedNumHasVal); }
		}
		public int _BlueNum;

		/// <summary>
		/// 蓝方阵营人数
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
		public int BlueNum
		{
			get { return _BlueNum; }
			set
			{
				BlueNumHasVal = true;
				_BlueNum = value;
			}
		}
		private bool BlueNumHasVal = false;
		public bool BlueNumSpecified
		{
			get { return (this.BlueNum != null && BlueNumHasVal); }
		}
		public int _CollectNum;

		/// <summary>
		/// 采集物剩余个数
		/// </summary>
		[ProtoMember(4, IsRequired = false)]
		public int CollectNum
		{
			get { return _CollectNum; }
			set
			{
				CollectNumHasVal = true;
				_CollectNum = value;
			}
		}
		private bool CollectNumHasVal = false;
		public bool CollectNumSpecified
		{
			get { return (this.CollectNum != null && CollectNumHasVal); }
		}
		public int _SeniorCollectNum;

		/// <summary>
		/// 高级采集物剩余个数
		/// </summary>
		[ProtoMember(5, IsRequired = false)]
		public int SeniorCollectNum
		{
			get { return _SeniorCollectNum; }
			set
			{
				SeniorCollectNumHasVal = true;
				_SeniorCollectNum = value;
			}
		}
		private bool SeniorCollectNumHasVal = false;
		public bool SeniorCollectNumSpecified
		{
			get { return (this.SeniorCollectNum != null && SeniorCollectNumHasVal); }
		}
	}
	#endregion

	#region 战场采集同步
	/// <summary>
	/// Wraps one SMDBattlefieldData at tag 1, omitted if never set or set to null.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.GCSyncBattlefieldCollect)]
	[ProtoContract()]
	public class GC_SyncBattlefieldCollect
	{
		public SMDBattlefieldData _BattlefieldData;

		/// <summary>
		/// 战场采集同步
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public SMDBattlefieldData BattlefieldData
		{
			get { return _BattlefieldData; }
			set
			{
				BattlefieldDataHasVal = true;
				_BattlefieldData = value;
			}
		}
		private bool BattlefieldDataHasVal = false;
		public bool BattlefieldDataSpecified
		{
			get { return (this.BattlefieldData != null && BattlefieldDataHasVal); }
		}
	}
	#endregion

	#region 战场交付采集物
	/// <summary>
	/// No members; the message id is the whole content.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.CGSubmitBattlefieldCollect)]
	[ProtoContract()]
	public class CG_SubmitBattlefieldCollect
	{

	}
	#endregion

	#region 战场阵营数据
	/// <summary>
	/// No members; a different message id from GC_BattlefieldCampData, which carries the data.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.CGBattlefieldCampData)]
	[ProtoContract()]
	public class CG_BattlefieldCampData
	{

	}
	#endregion

	#region 战场阵营数据
	/// <summary>
	/// Pairs an int camp at tag 1 with an SMDBattlefieldCampData object at tag 2, each written only
	/// if assigned through its property, and the object also only if not null.
	/// </summary>
	[MessageAttribute((ushort)SkywarMessageID.GCBattlefieldCampData)]
	[ProtoContract()]
	public class GC_BattlefieldCampData
	{
		public int _BattleCamp;
		/// <summary>
		/// 阵营
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public int BattleCamp
		{
			get { return _BattleCamp; }
			set
			{
				BattleCampHasVal = true;
				_BattleCamp = value;
			}
		}
		private bool BattleCampHasVal = false;
		public bool BattleCampSpecified
		{
			get { return (this.BattleCamp != null && BattleCampHasVal); }
		}
		public SMDBattlefieldCampData _BattlefieldCampData;
		[ProtoMember(2, IsRequired = false)]
		public SMDBattlefieldCampData BattlefieldCampData
		{
			get { return _BattlefieldCampData; }
			set
			{
				BattlefieldCampDataHasVal = true;
				_BattlefieldCampData = value;
			}
		}
		private bool BattlefieldCampDataHasVal = false;
		public bool BattlefieldCampDataSpecified
		{
			get { return (this.BattlefieldCampData != null && BattlefieldCampDataHasVal); }
		}
	}
	#endregion

}
