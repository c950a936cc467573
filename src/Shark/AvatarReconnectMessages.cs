/*
 * Defines data-only message classes for a protobuf serializer, each tagged with a distinct UInt16
 * passed to MessageAttribute, running consecutively from 525 to 547. Every scalar or object member
 * follows one shape: a public backing field, a property whose setter stores the value and raises a
 * private presence flag, and a read-only Specified property that reports that flag. For reference
 * types, Specified also requires a non-null value. Collections are plain list fields created
 * empty, with no presence flag. Some classes nest others, such as AvatarColorInfo holding
 * AvatarPart entries. None of the classes shares state with another, and none needs its members
 * set in any order.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Shark
{
	/// <summary>
	/// Only Equip is marked required here; the other members are optional. Tag numbers do not
	/// follow declaration order: the lists carry 7, 8 and 20 while the scalars around them skip
	/// those numbers. Tags 1 through 25 are each used exactly once, so a new member must take a
	/// number above 25. Reusing a tag, or renumbering an existing one, would change how existing
	/// encoded data maps onto these members.
	/// </summary>
	[global::MessageAttribute((global::System.UInt16)525)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class ChatShowEquip
	{
		/// <summary>
		/// The field is public, so code that assigns _Equip directly skips the setter and leaves
		/// EquipHasVal false. EquipSpecified then stays false even though a value is present. Go
		/// through the Equip property to keep the flag in step.
		/// </summary>
		public SMDEquipItem _Equip;
		[global::ProtoBuf.ProtoMember(1,IsRequired = true)]
		public  SMDEquipItem Equip
		{
			get{ return _Equip; }
			// The flag is raised on every assignment, including an assignment of null. Null is
			// filtered out only later, by EquipSpecified.
			set{ _Equip = value; EquipHasVal = true;}
		}
		public bool EquipSpecified
		{
			// A reference member counts as specified only when it has been set and is non-null.
			// For example, after Equip = null, EquipHasVal is true but EquipSpecified is false.
			// After Equip = new SMDEquipItem(), both are true.
			get { return Equip != null && EquipHasVal; }
		}
		/// <summary>
		/// Only the setter changes this flag, and nothing in the class sets it back to false. Once
		/// a value has been assigned, the member stays specified for the life of the instance.
		/// </summary>
		private bool EquipHasVal = false;
		
		/// <summary>
		/// The list starts empty rather than null, so callers can Add without a null check. Lists
		/// have no Specified pair, so an empty list is the only way to express that no entries are
		/// present.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, TypeName = "Shark.long")]
		public System.Collections.Generic.List<long> XiLianAttrList = new System.Collections.Generic.List<long>{};

		[global::ProtoBuf.ProtoMember(8, TypeName = "Shark.SMDSuitData")]
		public System.Collections.Generic.List<SMDSuitData> EquipSuitDataList = new System.Collections.Generic.List<SMDSuitData>{};

		/// <summary>
		/// Repeated at every int, long and bool member: the backing field is public, and writing it
		/// directly leaves the presence flag unset.
		/// </summary>
		public int _GodEquipLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public  int GodEquipLevel
		{
			get{ return _GodEquipLevel; }
			// For value types, an explicit default still counts. After GodEquipLevel = 0,
			// GodEquipLevelSpecified is true even though the stored number matches a fresh
			// instance. An instance that was never assigned reports false.
			set{ _GodEquipLevel = value; GodEquipLevelHasVal = true;}
		}
		public bool GodEquipLevelSpecified
		{
			// There is no null test here because int cannot be null; only the flag decides the
			// result.
			get { return GodEquipLevelHasVal; }
		}
		private bool GodEquipLevelHasVal = false;
		/// <summary>
		/// Same optional pattern as Equip but under tag 3. EquipInlayUnitSpecified needs the setter
		/// to have run with a non-null value.
		/// </summary>
		public SMDEquipInlayUnit _EquipInlayUnit;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public  SMDEquipInlayUnit EquipInlayUnit
		{
			get{ return _EquipInlayUnit; }
			set{ _EquipInlayUnit = value; EquipInlayUnitHasVal = true;}
		}
		public bool EquipInlayUnitSpecified
		{
			get { return EquipInlayUnit != null && EquipInlayUnitHasVal; }
		}
		private bool EquipInlayUnitHasVal = false;
		public int _TattooLevel;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public  int TattooLevel
		{
			get{ return _TattooLevel; }
			set{ _TattooLevel = value; TattooLevelHasVal = true;}
		}
		public bool TattooLevelSpecified
		{
			get { return TattooLevelHasVal; }
		}
		private bool TattooLevelHasVal = false;
		public int _EquipQHLevel;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public  int EquipQHLevel
		{
			get{ return _EquipQHLevel; }
			set{ _EquipQHLevel = value; EquipQHLevelHasVal = true;}
		}
		public bool EquipQHLevelSpecified
		{
			get { return EquipQHLevelHasVal; }
		}
		private bool EquipQHLevelHasVal = false;
		public int _VipLvl;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public  int VipLvl
		{
			get{ return _VipLvl; }
			set{ _VipLvl = value; VipLvlHasVal = true;}
		}
		public bool VipLvlSpecified
		{
			get { return VipLvlHasVal; }
		}
		private bool VipLvlHasVal = false;
		/// <summary>
		/// Component takes tag 9 because tags 7 and 8 were already given to the two lists declared
		/// above.
		/// </summary>
		public int _Component;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false)]
		public  int Component
		{
			get{ return _Component; }
			set{ _Component = value; ComponentHasVal = true;}
		}
		public bool ComponentSpecified
		{
			get { return ComponentHasVal; }
		}
		private bool ComponentHasVal = false;
		/// <summary>
		/// This member is a long, not an int like its neighbours. Changing its C# type would change
		/// the encoded value type for tag 10.
		/// </summary>
		public long _ShouHuLimit;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false)]
		public  long ShouHuLimit
		{
			get{ return _ShouHuLimit; }
			set{ _ShouHuLimit = value; ShouHuLimitHasVal = true;}
		}
		public bool ShouHuLimitSpecified
		{
			get { return ShouHuLimitHasVal; }
		}
		private bool ShouHuLimitHasVal = false;
		public int _OwnerLevel;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false)]
		public  int OwnerLevel
		{
			get{ return _OwnerLevel; }
			set{ _OwnerLevel = value; OwnerLevelHasVal = true;}
		}
		public bool OwnerLevelSpecified
		{
			get { return OwnerLevelHasVal; }
		}
		private bool OwnerLevelHasVal = false;
		/// <summary>
		/// GhostUnit is a nested message object. Its Specified getter checks for null as well as
		/// for the flag, like every other reference-typed member in this class.
		/// </summary>
		public SMDEquipFuLingUnit _GhostUnit;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false)]
		public  SMDEquipFuLingUnit GhostUnit
		{
			get{ return _GhostUnit; }
			set{ _GhostUnit = value; GhostUnitHasVal = true;}
		}
		public bool GhostUnitSpecified
		{
			get { return GhostUnit != null && GhostUnitHasVal; }
		}
		private bool GhostUnitHasVal = false;
		public int _LingGongCSId;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false)]
		public  int LingGongCSId
		{
			get{ return _LingGongCSId; }
			set{ _LingGongCSId = value; LingGongCSIdHasVal = true;}
		}
		public bool LingGongCSIdSpecified
		{
			get { return LingGongCSIdHasVal; }
		}
		private bool LingGongCSIdHasVal = false;
		public int _LingYuCSId;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false)]
		public  int LingYuCSId
		{
			get{ return _LingYuCSId; }
			set{ _LingYuCSId = value; LingYuCSIdHasVal = true;}
		}
		public bool LingYuCSIdSpecified
		{
			get { return LingYuCSIdHasVal; }
		}
		private bool LingYuCSIdHasVal = false;
		public SMDShenShouItem _ShenShouItem;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false)]
		public  SMDShenShouItem ShenShouItem
		{
			get{ return _ShenShouItem; }
			set{ _ShenShouItem = value; ShenShouItemHasVal = true;}
		}
		public bool ShenShouItemSpecified
		{
			get { return ShenShouItem != null && ShenShouItemHasVal; }
		}
		private bool ShenShouItemHasVal = false;
		/// <summary>
		/// FindID is a long under tag 16, while Id just below is an int under tag 17. The two are
		/// separate members with independent presence flags.
		/// </summary>
		public long _FindID;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false)]
		public  long FindID
		{
			get{ return _FindID; }
			set{ _FindID = value; FindIDHasVal = true;}
		}
		public bool FindIDSpecified
		{
			get { return FindIDHasVal; }
		}
		private bool FindIDHasVal = false;
		public int _Id;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false)]
		public  int Id
		{
			get{ return _Id; }
			set{ _Id = value; IdHasVal = true;}
		}
		public bool IdSpecified
		{
			get { return IdHasVal; }
		}
		private bool IdHasVal = false;
		public int _XingHunLevel;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false)]
		public  int XingHunLevel
		{
			get{ return _XingHunLevel; }
			set{ _XingHunLevel = value; XingHunLevelHasVal = true;}
		}
		public bool XingHunLevelSpecified
		{
			get { return XingHunLevelHasVal; }
		}
		private bool XingHunLevelHasVal = false;
		public SMDBenYuanItemUnit _BenYuanItem;
		[global::ProtoBuf.ProtoMember(19, IsRequired = false)]
		public  SMDBenYuanItemUnit BenYuanItem
		{
			get{ return _BenYuanItem; }
			set{ _BenYuanItem = value; BenYuanItemHasVal = true;}
		}
		public bool BenYuanItemSpecified
		{
			get { return BenYuanItem != null && BenYuanItemHasVal; }
		}
		private bool BenYuanItemHasVal = false;
		
		/// <summary>
		/// The list takes tag 20 in the middle of the scalar sequence, so the next scalar,
		/// ZhanJiaItem, continues at 21.
		/// </summary>
		[global::ProtoBuf.ProtoMember(20, TypeName = "Shark.SMDEquipFusionData")]
		public System.Collections.Generic.List<SMDEquipFusionData> EquipFusionData = new System.Collections.Generic.List<SMDEquipFusionData>{};

		public SMDShenWangEquip _ZhanJiaItem;
		[global::ProtoBuf.ProtoMember(21, IsRequired = false)]
		public  SMDShenWangEquip ZhanJiaItem
		{
			get{ return _ZhanJiaItem; }
			set{ _ZhanJiaItem = value; ZhanJiaItemHasVal = true;}
		}
		public bool ZhanJiaItemSpecified
		{
			get { return ZhanJiaItem != null && ZhanJiaItemHasVal; }
		}
		private bool ZhanJiaItemHasVal = false;
		public SMDWarPetEquipData _WarPetItem;
		[global::ProtoBuf.ProtoMember(22, IsRequired = false)]
		public  SMDWarPetEquipData WarPetItem
		{
			get{ return _WarPetItem; }
			set{ _WarPetItem = value; WarPetItemHasVal = true;}
		}
		public bool WarPetItemSpecified
		{
			get { return WarPetItem != null && WarPetItemHasVal; }
		}
		private bool WarPetItemHasVal = false;
		public int _ZhuHunShenBingLevel;
		[global::ProtoBuf.ProtoMember(23, IsRequired = false)]
		public  int ZhuHunShenBingLevel
		{
			get{ return _ZhuHunShenBingLevel; }
			set{ _ZhuHunShenBingLevel = value; ZhuHunShenBingLevelHasVal = true;}
		}
		public bool ZhuHunShenBingLevelSpecified
		{
			get { return ZhuHunShenBingLevelHasVal; }
		}
		private bool ZhuHunShenBingLevelHasVal = false;
		public int _ZhuHunBaoshiLevel;
		[global::ProtoBuf.ProtoMember(24, IsRequired = false)]
		public  int ZhuHunBaoshiLevel
		{
			get{ return _ZhuHunBaoshiLevel; }
			set{ _ZhuHunBaoshiLevel = value; ZhuHunBaoshiLevelHasVal = true;}
		}
		public bool ZhuHunBaoshiLevelSpecified
		{
			get { return ZhuHunBaoshiLevelHasVal; }
		}
		private bool ZhuHunBaoshiLevelHasVal = false;
		/// <summary>
		/// OldGodItem holds the highest tag in ChatShowEquip, 25.
		/// </summary>
		public SMDOldGodItemUnit _OldGodItem;
		[global::ProtoBuf.ProtoMember(25, IsRequired = false)]
		public  SMDOldGodItemUnit OldGodItem
		{
			get{ return _OldGodItem; }
			set{ _OldGodItem = value; OldGodItemHasVal = true;}
		}
		public bool OldGodItemSpecified
		{
			get { return OldGodItem != null && OldGodItemHasVal; }
		}
		private bool OldGodItemHasVal = false;
		
	}

	/// <summary>
	/// All four scalar members are marked required, and the list under tag 5 is not. A freshly
	/// built instance has every Specified property false until each setter runs.
	/// </summary>
	[global::MessageAttribute((global::System.UInt16)526)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class DurationSysData
	{
		public long _StartTime;
		[global::ProtoBuf.ProtoMember(1,IsRequired = true)]
		public  long StartTime
		{
			get{ return _StartTime; }
			set{ _StartTime = value; StartTimeHasVal = true;}
		}
		public bool StartTimeSpecified
		{
			get { return StartTimeHasVal; }
		}
		private bool StartTimeHasVal = false;
		public int _DurationMin;
		[global::ProtoBuf.ProtoMember(2,IsRequired = true)]
		public  int DurationMin
		{
			get{ return _DurationMin; }
			set{ _DurationMin = value; DurationMinHasVal = true;}
		}
		public bool DurationMinSpecified
		{
			get { return DurationMinHasVal; }
		}
		private bool DurationMinHasVal = false;
		public int _IntervalMin;
		[global::ProtoBuf.ProtoMember(3,IsRequired = true)]
		public  int IntervalMin
		{
			get{ return _IntervalMin; }
			set{ _IntervalMin = value; IntervalMinHasVal = true;}
		}
		public bool IntervalMinSpecified
		{
			get { return IntervalMinHasVal; }
		}
		private bool IntervalMinHasVal = false;
		public string _DicInfo;
		[global::ProtoBuf.ProtoMember(4,IsRequired = true)]
		public  string DicInfo
		{
			get{ return _DicInfo; }
			set{ _DicInfo = value; DicInfoHasVal = true;}
		}
		public bool DicInfoSpecified
		{
			// Only null is rejected. Any non-null string that has been assigned makes
			// DicInfoSpecified true.
			get { return DicInfo != null && DicInfoHasVal; }
		}
		private bool DicInfoHasVal = false;
		
		/// <summary>
		/// Created empty, like the other lists, so a message with no channel entries carries an
		/// empty list rather than null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, TypeName = "Shark.string")]
		public System.Collections.Generic.List<string> ChannelIdList = new System.Collections.Generic.List<string>{};

	}

	/// <summary>
	/// The class has no members, so its encoded body holds no fields. Only the message type itself
	/// conveys anything.
	/// </summary>
	[global::MessageAttribute((global::System.UInt16)527)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class GG_PlayerDisconnect
	{
	}

	/// <summary>
	/// The single required string makes SessionSpecified false both before assignment and after an
	/// assignment of null.
	/// </summary>
	[global::MessageAttribute((global::System.UInt16)528)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class CG_ReconnectWithSession
	{
		public string _Session;
		[global::ProtoBuf.ProtoMember(1,IsRequired = true)]
		public  string Session
		{
			get{ return _Session; }
			set{ _Session = value; SessionHasVal = true;}
		}
		public bool SessionSpecified
		{
			get { return Session != null && SessionHasVal; }
		}
		private bool SessionHasVal = false;
		
	}

	[global::MessageAttribute((global::System.UInt16)529)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class GC_ReconnectWithSession_Ret
	{
		/// <summary>
		/// The member name is lower-case result, unlike Result in GC_BillingCallback_Ret. Code
		/// reading these messages must use the exact casing of each class.
		/// </summary>
		public int _result;
		[global::ProtoBuf.ProtoMember(1,IsRequired = true)]
		public  int result
		{
			get{ return _result; }
			set{ _result = value; resultHasVal = true;}
		}
		public bool resultSpecified
		{
			get { return resultHasVal; }
		}
		private bool resultHasVal = false;
		
	}

	/// <summary>
	/// Both members are optional. A receiver can tell an unsent value from a sent zero only through
	/// the Specified properties.
	/// </summary>
	[global::MessageAttribute((global::System.UInt16)530)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class GC_SyncStorySceneData
	{
		public int _CurStorySceneId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public  int CurStorySceneId
		{
			get{ return _CurStorySceneId; }
			set{ _CurStorySceneId = value; CurStorySceneIdHasVal = true;}
		}
		public bool CurStorySceneIdSpecified
		{
			get { return CurStorySceneIdHasVal; }
		}
		private bool CurStorySceneIdHasVal = false;
		public long _CopyScenedPass;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public  long CopyScenedPass
		{
			get{ return _CopyScenedPass; }
			set{ _CopyScenedPass = value; CopyScenedPassHasVal = true;}
		}
		public bool CopyScenedPassSpecified
		{
			get { return CopyScenedPassHasVal; }
		}
		private bool CopyScenedPassHasVal = false;
		
	}

	[global::MessageAttribute((global::System.UInt16)531)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class GC_SyncFunctionOpen
	{
		/// <summary>
		/// A byte array is a reference type, so FunctionOpenDataSpecified needs a non-null array.
		/// An assigned array of length zero still counts as specified.
		/// </summary>
		public byte[] _FunctionOpenData;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public  byte[] FunctionOpenData
		{
			get{ return _FunctionOpenData; }
			set{ _FunctionOpenData = value; FunctionOpenDataHasVal = true;}
		}
		public bool FunctionOpenDataSpecified
		{
			get { return FunctionOpenData != null && FunctionOpenDataHasVal; }
		}
		private bool FunctionOpenDataHasVal = false;
		
		/// <summary>
		/// Function ids travel in their own list under tag 2, separate from the byte payload under
		/// tag 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> FunctionIdList = new System.Collections.Generic.List<int>{};

		public int _SpecialFuncId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public  int SpecialFuncId
		{
			get{ return _SpecialFuncId; }
			set{ _SpecialFuncId = value; SpecialFuncIdHasVal = true;}
		}
		public bool SpecialFuncIdSpecified
		{
			get { return SpecialFuncIdHasVal; }
		}
		private bool SpecialFuncIdHasVal = false;
		public int _IntParam;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public  int IntParam
		{
			get{ return _IntParam; }
			set{ _IntParam = value; IntParamHasVal = true;}
		}
		public bool IntParamSpecified
		{
			get { return IntParamHasVal; }
		}
		private bool IntParamHasVal = false;
		/// <summary>
		/// Assigning false still raises the flag. After IsCloseChangeJob = false,
		/// IsCloseChangeJobSpecified is true, while a never-assigned instance reports false.
		/// </summary>
		public bool _IsCloseChangeJob;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public  bool IsCloseChangeJob
		{
			get{ return _IsCloseChangeJob; }
			set{ _IsCloseChangeJob = value; IsCloseChangeJobHasVal = true;}
		}
		public bool IsCloseChangeJobSpecified
		{
			get { return IsCloseChangeJobHasVal; }
		}
		private bool IsCloseChangeJobHasVal = false;
		
	}

	[global::MessageAttribute((global::System.UInt16)532)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class CG_UploadJPushRegistrationID
	{
		public string _RegistrationID;
		[global::ProtoBuf.ProtoMember(1,IsRequired = true)]
		public  string RegistrationID
		{
			get{ return _RegistrationID; }
			set{ _RegistrationID = value; RegistrationIDHasVal = true;}
		}
		public bool RegistrationIDSpecified
		{
			get { return RegistrationID != null && RegistrationIDHasVal; }
		}
		private bool RegistrationIDHasVal = false;
		
	}

	/// <summary>
	/// Both members are required ints. ProductId sits under tag 1 here but under tag 2 in
	/// GC_CreateOrder_Ret, so the two classes cannot share a tag map.
	/// </summary>
	[global::MessageAttribute((global::System.UInt16)533)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class CG_CreateOrder_Ask
	{
		public int _ProductId;
		[global::ProtoBuf.ProtoMember(1,IsRequired = true)]
		public  int ProductId
		{
			get{ return _ProductId; }
			set{ _ProductId = value; ProductIdHasVal = true;}
		}
		public bool ProductIdSpecified
		{
			get { return ProductIdHasVal; }
		}
		private bool ProductIdHasVal = false;
		public int _ChannelType;
		[global::ProtoBuf.ProtoMember(2,IsRequired = true)]
		public  int ChannelType
		{
			get{ return _ChannelType; }
			set{ _ChannelType = value; ChannelTypeHasVal = true;}
		}
		public bool ChannelTypeSpecified
		{
			get { return ChannelTypeHasVal; }
		}
		private bool ChannelTypeHasVal = false;
		
	}

	[global::MessageAttribute((global::System.UInt16)534)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class GC_CreateOrder_Ret
	{
		/// <summary>
		/// OrderId is a long taking tag 1, ahead of ProductId under tag 2.
		/// </summary>
		public long _OrderId;
		[global::ProtoBuf.ProtoMember(1,IsRequired = true)]
		public  long OrderId
		{
			get{ return _OrderId; }
			set{ _OrderId = value; OrderIdHasVal = true;}
		}
		public bool OrderIdSpecified
		{
			get { return OrderIdHasVal; }
		}
		private bool OrderIdHasVal = false;
		public int _ProductId;
		[global::ProtoBuf.ProtoMember(2,IsRequired = true)]
		public  int ProductId
		{
			get{ return _ProductId; }
			set{ _ProductId = value; ProductIdHasVal = true;}
		}
		public bool ProductIdSpecified
		{
			get { return ProductIdHasVal; }
		}
		private bool ProductIdHasVal = false;
		
	}

	/// <summary>
	/// OrderId keeps the same tag and type, 1 and long, as in GC_CreateOrder_Ret and
	/// GC_BillingCallback_Ret. ChannelType is an int under tag 2, as in CG_CreateOrder_Ask.
	/// </summary>
	[global::MessageAttribute((global::System.UInt16)535)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class CG_BillingCallback_Ask
	{
		public long _OrderId;
		[global::ProtoBuf.ProtoMember(1,IsRequired = true)]
		public  long OrderId
		{
			get{ return _OrderId; }
			set{ _OrderId = value; OrderIdHasVal = true;}
		}
		public bool OrderIdSpecified
		{
			get { return OrderIdHasVal; }
		}
		private bool OrderIdHasVal = false;
		public int _ChannelType;
		[global::ProtoBuf.ProtoMember(2,IsRequired = true)]
		public  int ChannelType
		{
			get{ return _ChannelType; }
			set{ _ChannelType = value; ChannelTypeHasVal = true;}
		}
		public bool ChannelTypeSpecified
		{
			get { return ChannelTypeHasVal; }
		}
		private bool ChannelTypeHasVal = false;
		public string _ChannelParams;
		[global::ProtoBuf.ProtoMember(3,IsRequired = true)]
		public  string ChannelParams
		{
			get{ return _ChannelParams; }
			set{ _ChannelParams = value; ChannelParamsHasVal = true;}
		}
		public bool ChannelParamsSpecified
		{
			// ChannelParams is the only reference-typed member in this class, so it is the only
			// Specified getter here with a null test.
			get { return ChannelParams != null && ChannelParamsHasVal; }
		}
		private bool ChannelParamsHasVal = false;
		
	}

	/// <summary>
	/// Both members are required. Result is a plain int with no meaning fixed by this class.
	/// </summary>
	[global::MessageAttribute((global::System.UInt16)536)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class GC_BillingCallback_Ret
	{
		public long _OrderId;
		[global::ProtoBuf.ProtoMember(1,IsRequired = true)]
		public  long OrderId
		{
			get{ return _OrderId; }
			set{ _OrderId = value; OrderIdHasVal = true;}
		}
		public bool OrderIdSpecified
		{
			get { return OrderIdHasVal; }
		}
		private bool OrderIdHasVal = false;
		public int _Result;
		[global::ProtoBuf.ProtoMember(2,IsRequired = true)]
		public  int Result
		{
			get{ return _Result; }
			set{ _Result = value; ResultHasVal = true;}
		}
		public bool ResultSpecified
		{
			get { return ResultHasVal; }
		}
		private bool ResultHasVal = false;
		
	}

	[global::MessageAttribute((global::System.UInt16)537)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class GC_UpdateAvatarUnit
	{
		/// <summary>
		/// The whole nested SMDAvatarUnit travels under tag 1. An unassigned or null value leaves
		/// AvatarUnitSpecified false.
		/// </summary>
		public SMDAvatarUnit _AvatarUnit;
		[global::ProtoBuf.ProtoMember(1,IsRequired = true)]
		public  SMDAvatarUnit AvatarUnit
		{
			get{ return _AvatarUnit; }
			set{ _AvatarUnit = value; AvatarUnitHasVal = true;}
		}
		public bool AvatarUnitSpecified
		{
			get { return AvatarUnit != null && AvatarUnitHasVal; }
		}
		private bool AvatarUnitHasVal = false;
		
	}

	[global::MessageAttribute((global::System.UInt16)538)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class GC_DelAvatarUnit
	{
		/// <summary>
		/// Deletion carries only an int id, unlike the full object sent in GC_UpdateAvatarUnit.
		/// </summary>
		public int _AvatarId;
		[global::ProtoBuf.ProtoMember(1,IsRequired = true)]
		public  int AvatarId
		{
			get{ return _AvatarId; }
			set{ _AvatarId = value; AvatarIdHasVal = true;}
		}
		public bool AvatarIdSpecified
		{
			get { return AvatarIdHasVal; }
		}
		private bool AvatarIdHasVal = false;
		
	}

	/// <summary>
	/// FittingType and FittingId are required, while AvatarPartUnit and IsRideMount are optional.
	/// Senders can omit the last two by simply never calling their setters.
	/// </summary>
	[global::MessageAttribute((global::System.UInt16)539)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class CG_SetAvatar_Ask
	{
		public int _FittingType;
		[global::ProtoBuf.ProtoMember(1,IsRequired = true)]
		public  int FittingType
		{
			get{ return _FittingType; }
			set{ _FittingType = value; FittingTypeHasVal = true;}
		}
		public bool FittingTypeSpecified
		{
			get { return FittingTypeHasVal; }
		}
		private bool FittingTypeHasVal = false;
		public int _FittingId;
		[global::ProtoBuf.ProtoMember(2,IsRequired = true)]
		public  int FittingId
		{
			get{ return _FittingId; }
			set{ _FittingId = value; FittingIdHasVal = true;}
		}
		public bool FittingIdSpecified
		{
			get { return FittingIdHasVal; }
		}
		private bool FittingIdHasVal = false;
		public SMDAvatarPartUnit _AvatarPartUnit;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public  SMDAvatarPartUnit AvatarPartUnit
		{
			get{ return _AvatarPartUnit; }
			set{ _AvatarPartUnit = value; AvatarPartUnitHasVal = true;}
		}
		public bool AvatarPartUnitSpecified
		{
			get { return AvatarPartUnit != null && AvatarPartUnitHasVal; }
		}
		private bool AvatarPartUnitHasVal = false;
		public bool _IsRideMount;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public  bool IsRideMount
		{
			get{ return _IsRideMount; }
			set{ _IsRideMount = value; IsRideMountHasVal = true;}
		}
		public bool IsRideMountSpecified
		{
			get { return IsRideMountHasVal; }
		}
		private bool IsRideMountHasVal = false;
		
	}

	/// <summary>
	/// Tags 1 and 2 hold the same names and int types as in CG_SetAvatar_Ask.
	/// </summary>
	[global::MessageAttribute((global::System.UInt16)540)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class GC_SetAvatar_Ret
	{
		public int _FittingType;
		[global::ProtoBuf.ProtoMember(1,IsRequired = true)]
		public  int FittingType
		{
			get{ return _FittingType; }
			set{ _FittingType = value; FittingTypeHasVal = true;}
		}
		public bool FittingTypeSpecified
		{
			get { return FittingTypeHasVal; }
		}
		private bool FittingTypeHasVal = false;
		public int _FittingId;
		[global::ProtoBuf.ProtoMember(2,IsRequired = true)]
		public  int FittingId
		{
			get{ return _FittingId; }
			set{ _FittingId = value; FittingIdHasVal = true;}
		}
		public bool FittingIdSpecified
		{
			get { return FittingIdHasVal; }
		}
		private bool FittingIdHasVal = false;
		
	}

	/// <summary>
	/// The class is empty, so the request carries no fields at all.
	/// </summary>
	[global::MessageAttribute((global::System.UInt16)541)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class CG_UnEquipAvater_Ask
	{
	}

	[global::MessageAttribute((global::System.UInt16)542)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class GC_UnEquipAvater_Ret
	{
		
		/// <summary>
		/// Types starts as an empty list. An empty list is encoded the same way as a list that was
		/// never filled.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> Types = new System.Collections.Generic.List<int>{};

	}

	/// <summary>
	/// Each AvatarColorInfo pairs one required ModelId with any number of AvatarPart entries. The
	/// Part list starts empty.
	/// </summary>
	[global::MessageAttribute((global::System.UInt16)543)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class AvatarColorInfo
	{
		public int _ModelId;
		[global::ProtoBuf.ProtoMember(1,IsRequired = true)]
		public  int ModelId
		{
			get{ return _ModelId; }
			set{ _ModelId = value; ModelIdHasVal = true;}
		}
		public bool ModelIdSpecified
		{
			get { return ModelIdHasVal; }
		}
		private bool ModelIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.AvatarPart")]
		public System.Collections.Generic.List<AvatarPart> Part = new System.Collections.Generic.List<AvatarPart>{};

	}

	/// <summary>
	/// Both members are required ints. AvatarPart is also given its own message id, 544.
	/// </summary>
	[global::MessageAttribute((global::System.UInt16)544)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class AvatarPart
	{
		public int _PartId;
		[global::ProtoBuf.ProtoMember(1,IsRequired = true)]
		public  int PartId
		{
			get{ return _PartId; }
			set{ _PartId = value; PartIdHasVal = true;}
		}
		public bool PartIdSpecified
		{
			get { return PartIdHasVal; }
		}
		private bool PartIdHasVal = false;
		public int _Color;
		[global::ProtoBuf.ProtoMember(2,IsRequired = true)]
		public  int Color
		{
			get{ return _Color; }
			set{ _Color = value; ColorHasVal = true;}
		}
		public bool ColorSpecified
		{
			get { return ColorHasVal; }
		}
		private bool ColorHasVal = false;
		
	}

	/// <summary>
	/// All three members are required. IsDecompose must be assigned, even when false, for
	/// IsDecomposeSpecified to become true.
	/// </summary>
	[global::MessageAttribute((global::System.UInt16)545)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class GC_AvatarAddExp
	{
		public int _Level;
		[global::ProtoBuf.ProtoMember(1,IsRequired = true)]
		public  int Level
		{
			get{ return _Level; }
			set{ _Level = value; LevelHasVal = true;}
		}
		public bool LevelSpecified
		{
			get { return LevelHasVal; }
		}
		private bool LevelHasVal = false;
		public int _Exp;
		[global::ProtoBuf.ProtoMember(2,IsRequired = true)]
		public  int Exp
		{
			get{ return _Exp; }
			set{ _Exp = value; ExpHasVal = true;}
		}
		public bool ExpSpecified
		{
			get { return ExpHasVal; }
		}
		private bool ExpHasVal = false;
		public bool _IsDecompose;
		[global::ProtoBuf.ProtoMember(3,IsRequired = true)]
		public  bool IsDecompose
		{
			get{ return _IsDecompose; }
			set{ _IsDecompose = value; IsDecomposeHasVal = true;}
		}
		public bool IsDecomposeSpecified
		{
			get { return IsDecomposeHasVal; }
		}
		private bool IsDecomposeHasVal = false;
		
	}

	[global::MessageAttribute((global::System.UInt16)546)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class CG_AvatarDecompose_Ask
	{
		
		/// <summary>
		/// The list holds long values and starts empty. A request built without adding entries
		/// carries no values.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.long")]
		public System.Collections.Generic.List<long> List = new System.Collections.Generic.List<long>{};

	}

	[global::MessageAttribute((global::System.UInt16)547)]
	[global::ProtoBuf.ProtoContract()]
	
	public  class CG_RequestTemporaryIncantation_Ask
	{
		/// <summary>
		/// Open is an int, not a bool, so it can hold any integer. Callers should not assume it is
		/// limited to two values.
		/// </summary>
		public int _Open;
		[global::ProtoBuf.ProtoMember(1,IsRequired = true)]
		public  int Open
		{
			get{ return _Open; }
			set{ _Open = value; OpenHasVal = true;}
		}
		public bool OpenSpecified
		{
			get { return OpenHasVal; }
		}
		private bool OpenHasVal = false;
		
	}

}
