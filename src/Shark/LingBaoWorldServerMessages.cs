/*
 * Defines protobuf-net message contracts for guild summons, equipment and part ZhuHun, LingBao
 * unlock, level-up, QiLing and decompose, the guild horn, world drop and world-boss notices,
 * FuLiDaTing rewards and world server listings. Each class only holds data, and each carries its
 * own Message number; the numbers run from 987 to 1013 in file order. Every scalar or object
 * member follows one pattern: a public property carrying the ProtoMember tag, a private HasVal
 * flag that only the setter raises, a public Specified property that reports the flag, and a
 * public underscore backing field. Repeated members are plain public lists created empty, with no
 * presence flag. Callers fill an instance and hand it to the serializer, or read back a
 * deserialized one.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
/// <summary>
/// Result for a GuildZhaoJi target, with eleven required members tagged 1 to 11. Position comes
/// only as the PosX and PosZ pair. Paired Ask and Ret classes elsewhere in the file use adjacent
/// numbers, but this Ret stands alone.
/// </summary>
[global::Message(987), global::ProtoBuf.ProtoContract()]
	public  class GC_GuildZhaoJi_Ret
	{
		/// <summary>
		/// Every new instance starts with this flag false, and only the GuildPosition setter raises
		/// it. Assigning _GuildPosition directly changes the value but leaves
		/// GuildPositionSpecified false.
		/// </summary>
		private bool GuildPositionHasVal = false;
		/// <summary>
		/// The tag is on the property, not on _GuildPosition, so protobuf-net reads and writes
		/// through the accessors. A value that arrives in a message therefore passes through the
		/// setter and marks the member as present.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int GuildPosition
		{
			get {return _GuildPosition;}
			// Any assignment counts as present, including a default value. Setting GuildPosition =
			// 0 leaves the stored number unchanged from a fresh instance, yet
			// GuildPositionSpecified turns from false to true.
			set { _GuildPosition = value; GuildPositionHasVal = true;}
		}
		public bool GuildPositionSpecified
		{
			// protobuf-net treats a public bool named after a member plus Specified as that
			// member's presence flag. For value types the result is the flag alone, and the local
			// read of GuildPosition does not affect it.
			get { var tmp = GuildPosition;  return GuildPositionHasVal;}
		}
		/// <summary>
		/// The public backing field gives a second way to write the value, one that skips the flag.
		/// Code that relies on TargetGuidSpecified and the other flags should assign through the
		/// properties instead.
		/// </summary>
		public int _GuildPosition;
		private bool TargetGuidHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long TargetGuid
		{
			get {return _TargetGuid;}
			set { _TargetGuid = value; TargetGuidHasVal = true;}
		}
		public bool TargetGuidSpecified
		{
			get { var tmp = TargetGuid;  return TargetGuidHasVal;}
		}
		public long _TargetGuid;
		private bool TargetMenPaiHasVal = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int TargetMenPai
		{
			get {return _TargetMenPai;}
			set { _TargetMenPai = value; TargetMenPaiHasVal = true;}
		}
		public bool TargetMenPaiSpecified
		{
			get { var tmp = TargetMenPai;  return TargetMenPaiHasVal;}
		}
		public int _TargetMenPai;
		private bool TargetLvlHasVal = false;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int TargetLvl
		{
			get {return _TargetLvl;}
			set { _TargetLvl = value; TargetLvlHasVal = true;}
		}
		public bool TargetLvlSpecified
		{
			get { var tmp = TargetLvl;  return TargetLvlHasVal;}
		}
		public int _TargetLvl;
		private bool TargetVipLvlHasVal = false;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int TargetVipLvl
		{
			get {return _TargetVipLvl;}
			set { _TargetVipLvl = value; TargetVipLvlHasVal = true;}
		}
		public bool TargetVipLvlSpecified
		{
			get { var tmp = TargetVipLvl;  return TargetVipLvlHasVal;}
		}
		public int _TargetVipLvl;
		private bool TargetNameHasVal = false;
		/// <summary>
		/// Like the other members here, TargetName is required. It is the only reference-typed
		/// member in this class, so its Specified check differs from the numeric ones.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public string TargetName
		{
			get { return _TargetName;}
			set { _TargetName = value; TargetNameHasVal = true;}
		}
		public bool TargetNameSpecified
		{
			// Reference members need both conditions. TargetName = null raises the flag, but
			// TargetNameSpecified still returns false because the value is null. A fresh instance
			// also returns false because the flag was never raised.
			get { bool tmp = null != TargetName;  return tmp && TargetNameHasVal;}
		}
		public string _TargetName;
		private bool SceneIdHasVal = false;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int SceneId
		{
			get {return _SceneId;}
			set { _SceneId = value; SceneIdHasVal = true;}
		}
		public bool SceneIdSpecified
		{
			get { var tmp = SceneId;  return SceneIdHasVal;}
		}
		public int _SceneId;
		private bool SceneInstIdHasVal = false;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true)]
		public int SceneInstId
		{
			get {return _SceneInstId;}
			set { _SceneInstId = value; SceneInstIdHasVal = true;}
		}
		public bool SceneInstIdSpecified
		{
			get { var tmp = SceneInstId;  return SceneInstIdHasVal;}
		}
		public int _SceneInstId;
		private bool PosXHasVal = false;
		/// <summary>
		/// PosX and PosZ are floats, so they keep the float precision of whatever value the sender
		/// assigned; the class does no rounding or range checks.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = true)]
		public float PosX
		{
			get {return _PosX;}
			set { _PosX = value; PosXHasVal = true;}
		}
		public bool PosXSpecified
		{
			get { var tmp = PosX;  return PosXHasVal;}
		}
		public float _PosX;
		private bool PosZHasVal = false;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true)]
		public float PosZ
		{
			get {return _PosZ;}
			set { _PosZ = value; PosZHasVal = true;}
		}
		public bool PosZSpecified
		{
			get { var tmp = PosZ;  return PosZHasVal;}
		}
		public float _PosZ;
		private bool SexHasVal = false;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true)]
		public int Sex
		{
			get {return _Sex;}
			set { _Sex = value; SexHasVal = true;}
		}
		public bool SexSpecified
		{
			get { var tmp = Sex;  return SexHasVal;}
		}
		public int _Sex;
	}
	
	/// <summary>
	/// First of a request and reply pair: 988 asks and 989 answers. All three members are required:
	/// a long EquipGuid, an int Type and a bool Succeed.
	/// </summary>
	[global::Message(988), global::ProtoBuf.ProtoContract()]
	public  class CG_EquipZhuHun_Ask
	{
		private bool EquipGuidHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long EquipGuid
		{
			get {return _EquipGuid;}
			set { _EquipGuid = value; EquipGuidHasVal = true;}
		}
		public bool EquipGuidSpecified
		{
			get { var tmp = EquipGuid;  return EquipGuidHasVal;}
		}
		public long _EquipGuid;
		private bool TypeHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Type
		{
			get {return _Type;}
			set { _Type = value; TypeHasVal = true;}
		}
		public bool TypeSpecified
		{
			get { var tmp = Type;  return TypeHasVal;}
		}
		public int _Type;
		private bool SucceedHasVal = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public bool Succeed
		{
			get { return _Succeed;}
			set { _Succeed = value; SucceedHasVal = true;}
		}
		public bool SucceedSpecified
		{
			// For bool members, Specified depends only on the flag. Succeed = false still makes
			// SucceedSpecified true, while a fresh instance reports false even though Succeed also
			// reads false.
			get { bool tmp = Succeed;  return SucceedHasVal;}
		}
		public bool _Succeed;
	}
	
	/// <summary>
	/// The reply carries a whole SMDEquipItem. EquipItemSpecified is false before any assignment
	/// and also after assigning null.
	/// </summary>
	[global::Message(989), global::ProtoBuf.ProtoContract()]
	public  class GC_EquipZhuHun_Ret
	{
		private bool EquipItemHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public SMDEquipItem EquipItem
		{
			get { return _EquipItem;}
			set { _EquipItem = value; EquipItemHasVal = true;}
		}
		public bool EquipItemSpecified
		{
			get { bool tmp = null != EquipItem;  return tmp && EquipItemHasVal;}
		}
		public SMDEquipItem _EquipItem;
	}
	
	/// <summary>
	/// Same shape as the 988 request, except the target is the int EquipPartid instead of a long
	/// equipment guid. It pairs with the 991 reply.
	/// </summary>
	[global::Message(990), global::ProtoBuf.ProtoContract()]
	public  class CG_EquipPartZhuHun_Ask
	{
		private bool EquipPartidHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int EquipPartid
		{
			get {return _EquipPartid;}
			set { _EquipPartid = value; EquipPartidHasVal = true;}
		}
		public bool EquipPartidSpecified
		{
			get { var tmp = EquipPartid;  return EquipPartidHasVal;}
		}
		public int _EquipPartid;
		private bool TypeHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Type
		{
			get {return _Type;}
			set { _Type = value; TypeHasVal = true;}
		}
		public bool TypeSpecified
		{
			get { var tmp = Type;  return TypeHasVal;}
		}
		public int _Type;
		private bool SucceedHasVal = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public bool Succeed
		{
			get { return _Succeed;}
			set { _Succeed = value; SucceedHasVal = true;}
		}
		public bool SucceedSpecified
		{
			get { bool tmp = Succeed;  return SucceedHasVal;}
		}
		public bool _Succeed;
	}
	
	/// <summary>
	/// Two independent repeated int members with no presence flags. An empty list writes no entries
	/// for its tag, and nothing in the class ties the length of one list to the other.
	/// </summary>
	[global::Message(991), global::ProtoBuf.ProtoContract()]
	public  class GC_EquipPartZhuHun_Ret
	{
		[global::ProtoBuf.ProtoMember(1, TypeName=@"Shark.int")]
		public List<int> EquipShenBingLevel = new List<int>();
		[global::ProtoBuf.ProtoMember(2, TypeName=@"Shark.int")]
		public List<int> EquipBaoShiLevel = new List<int>();
	}
	
	/// <summary>
	/// The request sends only an int Id. The 993 reply returns a full SMDLingBaoUnit rather than
	/// echoing the Id.
	/// </summary>
	[global::Message(992), global::ProtoBuf.ProtoContract()]
	public  class CG_UnlockLingBao_Ask
	{
		private bool IdHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get {return _Id;}
			set { _Id = value; IdHasVal = true;}
		}
		public bool IdSpecified
		{
			get { var tmp = Id;  return IdHasVal;}
		}
		public int _Id;
	}
	
	[global::Message(993), global::ProtoBuf.ProtoContract()]
	public  class GC_UnlockLingBao_Ret
	{
		/// <summary>
		/// UnlockUnitSpecified follows the reference rule: it is true only after a non-null
		/// SMDLingBaoUnit has been assigned through the property.
		/// </summary>
		private bool UnlockUnitHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public SMDLingBaoUnit UnlockUnit
		{
			get { return _UnlockUnit;}
			set { _UnlockUnit = value; UnlockUnitHasVal = true;}
		}
		public bool UnlockUnitSpecified
		{
			get { bool tmp = null != UnlockUnit;  return tmp && UnlockUnitHasVal;}
		}
		public SMDLingBaoUnit _UnlockUnit;
	}
	
	/// <summary>
	/// Same single-Id request shape as 992, paired with the 995 reply that carries the resulting
	/// LingBao unit.
	/// </summary>
	[global::Message(994), global::ProtoBuf.ProtoContract()]
	public  class CG_LingBaoLevelUp_Ask
	{
		private bool IdHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get {return _Id;}
			set { _Id = value; IdHasVal = true;}
		}
		public bool IdSpecified
		{
			get { var tmp = Id;  return IdHasVal;}
		}
		public int _Id;
	}
	
	[global::Message(995), global::ProtoBuf.ProtoContract()]
	public  class GC_LingBaoLevelUp_Ret
	{
		private bool LevelUpUnitHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public SMDLingBaoUnit LevelUpUnit
		{
			get { return _LevelUpUnit;}
			set { _LevelUpUnit = value; LevelUpUnitHasVal = true;}
		}
		public bool LevelUpUnitSpecified
		{
			get { bool tmp = null != LevelUpUnit;  return tmp && LevelUpUnitHasVal;}
		}
		public SMDLingBaoUnit _LevelUpUnit;
	}
	
	/// <summary>
	/// Another single-Id request, paired with 997. Its layout is identical to 992 and 994; only the
	/// Message number tells them apart.
	/// </summary>
	[global::Message(996), global::ProtoBuf.ProtoContract()]
	public  class CG_LingBaoQiLing_Ask
	{
		private bool IdHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get {return _Id;}
			set { _Id = value; IdHasVal = true;}
		}
		public bool IdSpecified
		{
			get { var tmp = Id;  return IdHasVal;}
		}
		public int _Id;
	}
	
	[global::Message(997), global::ProtoBuf.ProtoContract()]
	public  class GC_LingBaoQiLing_Ret
	{
		private bool QiLingUnitHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public SMDLingBaoUnit QiLingUnit
		{
			get { return _QiLingUnit;}
			set { _QiLingUnit = value; QiLingUnitHasVal = true;}
		}
		public bool QiLingUnitSpecified
		{
			get { bool tmp = null != QiLingUnit;  return tmp && QiLingUnitHasVal;}
		}
		public SMDLingBaoUnit _QiLingUnit;
	}
	
	/// <summary>
	/// The single member is repeated tag 1 holding long values. Any number of entries can be sent,
	/// and an empty list writes nothing for the tag.
	/// </summary>
	[global::Message(998), global::ProtoBuf.ProtoContract()]
	public  class CG_LingBaoDecompose_Ask
	{
		[global::ProtoBuf.ProtoMember(1, TypeName=@"Shark.long")]
		public List<long> DecomposeList = new List<long>();
	}
	
	/// <summary>
	/// The only member, Str, is required and reference-typed, so StrSpecified is false both when
	/// Str was never set and when it was set to null.
	/// </summary>
	[global::Message(999), global::ProtoBuf.ProtoContract()]
	public  class CG_GuildHorn_Ask
	{
		private bool StrHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public string Str
		{
			get { return _Str;}
			set { _Str = value; StrHasVal = true;}
		}
		public bool StrSpecified
		{
			get { bool tmp = null != Str;  return tmp && StrHasVal;}
		}
		public string _Str;
	}
	
	/// <summary>
	/// Ret_Type is an int result value. The class does not define what its numbers mean.
	/// </summary>
	[global::Message(1000), global::ProtoBuf.ProtoContract()]
	public  class GC_GuildHorn_Ret
	{
		private bool Ret_TypeHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Ret_Type
		{
			get {return _Ret_Type;}
			set { _Ret_Type = value; Ret_TypeHasVal = true;}
		}
		public bool Ret_TypeSpecified
		{
			get { var tmp = Ret_Type;  return Ret_TypeHasVal;}
		}
		public int _Ret_Type;
	}
	
	/// <summary>
	/// Bundles two objects, a DropItemNotice and a ChatShowEquip, with IsTop, NoticeType and
	/// WorldServerType, all required. The two objects report Specified only when non-null, while
	/// IsTop reports its flag even when it holds false.
	/// </summary>
	[global::Message(1001), global::ProtoBuf.ProtoContract()]
	public  class SS_WorldDropNotice
	{
		private bool NoticeHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public DropItemNotice Notice
		{
			get { return _Notice;}
			set { _Notice = value; NoticeHasVal = true;}
		}
		public bool NoticeSpecified
		{
			get { bool tmp = null != Notice;  return tmp && NoticeHasVal;}
		}
		public DropItemNotice _Notice;
		private bool ChatEquipHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public ChatShowEquip ChatEquip
		{
			get { return _ChatEquip;}
			set { _ChatEquip = value; ChatEquipHasVal = true;}
		}
		public bool ChatEquipSpecified
		{
			get { bool tmp = null != ChatEquip;  return tmp && ChatEquipHasVal;}
		}
		public ChatShowEquip _ChatEquip;
		private bool IsTopHasVal = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public bool IsTop
		{
			get { return _IsTop;}
			set { _IsTop = value; IsTopHasVal = true;}
		}
		public bool IsTopSpecified
		{
			get { bool tmp = IsTop;  return IsTopHasVal;}
		}
		public bool _IsTop;
		private bool NoticeTypeHasVal = false;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int NoticeType
		{
			get {return _NoticeType;}
			set { _NoticeType = value; NoticeTypeHasVal = true;}
		}
		public bool NoticeTypeSpecified
		{
			get { var tmp = NoticeType;  return NoticeTypeHasVal;}
		}
		public int _NoticeType;
		private bool WorldServerTypeHasVal = false;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int WorldServerType
		{
			get {return _WorldServerType;}
			set { _WorldServerType = value; WorldServerTypeHasVal = true;}
		}
		public bool WorldServerTypeSpecified
		{
			get { var tmp = WorldServerType;  return WorldServerTypeHasVal;}
		}
		public int _WorldServerType;
	}
	
	/// <summary>
	/// Tags 1 to 6 are required, while 7 and 8 are optional. A message without KillWorld or Camp
	/// still reads; their flags stay false, leaving KillWorld null and Camp 0.
	/// </summary>
	[global::Message(1002), global::ProtoBuf.ProtoContract()]
	public  class SS_WorldBossDie
	{
		private bool IdHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get {return _Id;}
			set { _Id = value; IdHasVal = true;}
		}
		public bool IdSpecified
		{
			get { var tmp = Id;  return IdHasVal;}
		}
		public int _Id;
		private bool RespawnTimeHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long RespawnTime
		{
			get {return _RespawnTime;}
			set { _RespawnTime = value; RespawnTimeHasVal = true;}
		}
		public bool RespawnTimeSpecified
		{
			get { var tmp = RespawnTime;  return RespawnTimeHasVal;}
		}
		public long _RespawnTime;
		private bool KillNameHasVal = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public string KillName
		{
			get { return _KillName;}
			set { _KillName = value; KillNameHasVal = true;}
		}
		public bool KillNameSpecified
		{
			get { bool tmp = null != KillName;  return tmp && KillNameHasVal;}
		}
		public string _KillName;
		private bool KillTimeHasVal = false;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int KillTime
		{
			get {return _KillTime;}
			set { _KillTime = value; KillTimeHasVal = true;}
		}
		public bool KillTimeSpecified
		{
			get { var tmp = KillTime;  return KillTimeHasVal;}
		}
		public int _KillTime;
		private bool DataHasVal = false;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int Data
		{
			get {return _Data;}
			set { _Data = value; DataHasVal = true;}
		}
		public bool DataSpecified
		{
			get { var tmp = Data;  return DataHasVal;}
		}
		public int _Data;
		private bool WorldServerTypeHasVal = false;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int WorldServerType
		{
			get {return _WorldServerType;}
			set { _WorldServerType = value; WorldServerTypeHasVal = true;}
		}
		public bool WorldServerTypeSpecified
		{
			get { var tmp = WorldServerType;  return WorldServerTypeHasVal;}
		}
		public int _WorldServerType;
		private bool KillWorldHasVal = false;
		/// <summary>
		/// Because this member is optional, check KillWorldSpecified before reading it. A null
		/// KillWorld can mean the member was absent or was sent unset, and the flag alone cannot
		/// tell these apart from a set-to-null assignment.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired=false)]
		public string KillWorld
		{
			get { return _KillWorld;}
			set { _KillWorld = value; KillWorldHasVal = true;}
		}
		public bool KillWorldSpecified
		{
			get { bool tmp = null != KillWorld;  return tmp && KillWorldHasVal;}
		}
		public string _KillWorld;
		private bool CampHasVal = false;
		/// <summary>
		/// Camp is optional here as tag 8, but in WorldServerInfo it is required as tag 12. The
		/// same name therefore follows different presence rules in the two classes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired=false)]
		public int Camp
		{
			get {return _Camp;}
			set { _Camp = value; CampHasVal = true;}
		}
		public bool CampSpecified
		{
			get { var tmp = Camp;  return CampHasVal;}
		}
		public int _Camp;
	}
	
	/// <summary>
	/// A single required int Id. It has the same layout as the other Id-only messages, so only
	/// Message number 1003 tells it apart.
	/// </summary>
	[global::Message(1003), global::ProtoBuf.ProtoContract()]
	public  class SS_WorldBossDateDel
	{
		private bool IdHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get {return _Id;}
			set { _Id = value; IdHasVal = true;}
		}
		public bool IdSpecified
		{
			get { var tmp = Id;  return IdHasVal;}
		}
		public int _Id;
	}
	
	/// <summary>
	/// A single required int Count. Count = 0 set through the property is reported as specified,
	/// unlike a fresh instance.
	/// </summary>
	[global::Message(1004), global::ProtoBuf.ProtoContract()]
	public  class SS_RefreshWorldBossDAU
	{
		private bool CountHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Count
		{
			get {return _Count;}
			set { _Count = value; CountHasVal = true;}
		}
		public bool CountSpecified
		{
			get { var tmp = Count;  return CountHasVal;}
		}
		public int _Count;
	}
	
	/// <summary>
	/// Mixes repeated and optional members. BossDataList and the two long lists mark absence by
	/// being empty, while RefreshTime and LifeTime are optional longs whose flags stay false when
	/// they are not sent.
	/// </summary>
	[global::Message(1005), global::ProtoBuf.ProtoContract()]
	public  class SS_SyncWorldBossRefresh
	{
		[global::ProtoBuf.ProtoMember(1, TypeName=@"Shark.SMDBossData")]
		public List<SMDBossData> BossDataList = new List<SMDBossData>();
		private bool RefreshTimeHasVal = false;
		/// <summary>
		/// If RefreshTime is absent, the value reads 0 and RefreshTimeSpecified is false. Treat 0
		/// as meaningful only when the flag is true.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired=false)]
		public long RefreshTime
		{
			get {return _RefreshTime;}
			set { _RefreshTime = value; RefreshTimeHasVal = true;}
		}
		public bool RefreshTimeSpecified
		{
			get { var tmp = RefreshTime;  return RefreshTimeHasVal;}
		}
		public long _RefreshTime;
		private bool LifeTimeHasVal = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired=false)]
		public long LifeTime
		{
			get {return _LifeTime;}
			set { _LifeTime = value; LifeTimeHasVal = true;}
		}
		public bool LifeTimeSpecified
		{
			get { var tmp = LifeTime;  return LifeTimeHasVal;}
		}
		public long _LifeTime;
		/// <summary>
		/// ShenShiTuTengTime and ShenShiBossTime are separate repeated long members. Each keeps its
		/// own entry order, and nothing here requires them to be the same length.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, TypeName=@"Shark.long")]
		public List<long> ShenShiTuTengTime = new List<long>();
		[global::ProtoBuf.ProtoMember(5, TypeName=@"Shark.long")]
		public List<long> ShenShiBossTime = new List<long>();
	}
	
	/// <summary>
	/// A single required long Guid identifies the player to look up.
	/// </summary>
	[global::Message(1006), global::ProtoBuf.ProtoContract()]
	public  class CG_LookOtherWorldPlayer
	{
		private bool GuidHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get {return _Guid;}
			set { _Guid = value; GuidHasVal = true;}
		}
		public bool GuidSpecified
		{
			get { var tmp = Guid;  return GuidHasVal;}
		}
		public long _Guid;
	}
	
	/// <summary>
	/// The repeated field is itself named List. In a type position such as List&lt;int&gt;, the
	/// name still resolves to the generic collection, because lookup with a type argument skips the
	/// field.
	/// </summary>
	[global::Message(1007), global::ProtoBuf.ProtoContract()]
	public  class GC_FuLiDaTingData
	{
		[global::ProtoBuf.ProtoMember(1, TypeName=@"Shark.int")]
		public List<int> List = new List<int>();
	}
	
	/// <summary>
	/// Id is required, but isUseBindYuanBao is optional. When it is absent the bool reads false
	/// with its flag false, so only isUseBindYuanBaoSpecified separates "sent as false" from "not
	/// sent".
	/// </summary>
	[global::Message(1008), global::ProtoBuf.ProtoContract()]
	public  class CG_RequestFuLiDaTingReward
	{
		private bool IdHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get {return _Id;}
			set { _Id = value; IdHasVal = true;}
		}
		public bool IdSpecified
		{
			get { var tmp = Id;  return IdHasVal;}
		}
		public int _Id;
		private bool isUseBindYuanBaoHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired=false)]
		public bool isUseBindYuanBao
		{
			get { return _isUseBindYuanBao;}
			set { _isUseBindYuanBao = value; isUseBindYuanBaoHasVal = true;}
		}
		public bool isUseBindYuanBaoSpecified
		{
			get { bool tmp = isUseBindYuanBao;  return isUseBindYuanBaoHasVal;}
		}
		public bool _isUseBindYuanBao;
	}
	
	
	
	/// <summary>
	/// Carries one required int Id, the same single-field layout as the 1008 request's first
	/// member.
	/// </summary>
	[global::Message(1009), global::ProtoBuf.ProtoContract()]
	public  class GC_ReceiveFuLiDaTingReward
	{
		private bool IdHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get {return _Id;}
			set { _Id = value; IdHasVal = true;}
		}
		public bool IdSpecified
		{
			get { var tmp = Id;  return IdHasVal;}
		}
		public int _Id;
	}

	/// <summary>
	/// Used both as its own message and as a nested record: it is the element type of the 1012
	/// server list and the Info of 1013. Changing any tag here changes all three wire formats. All
	/// twelve members are required.
	/// </summary>
	[global::Message(1010), global::ProtoBuf.ProtoContract()]
	public  class WorldServerInfo
    { 
		private bool WorldIdHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int WorldId
		{
			get {return _WorldId;}
			set { _WorldId = value; WorldIdHasVal = true;}
		}
		public bool WorldIdSpecified
		{
			get { var tmp = WorldId;  return WorldIdHasVal;}
		}
		public int _WorldId;
		private bool TopGuildNameHasVal = false;
		/// <summary>
		/// The five string members (TopGuildName, TopPlayerName, ServerName, PlatformName and the
		/// two IP strings) each report Specified only when the property was given a non-null value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string TopGuildName
		{
			get { return _TopGuildName;}
			set { _TopGuildName = value; TopGuildNameHasVal = true;}
		}
		public bool TopGuildNameSpecified
		{
			get { bool tmp = null != TopGuildName;  return tmp && TopGuildNameHasVal;}
		}
		public string _TopGuildName;
		private bool TopPlayerNameHasVal = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public string TopPlayerName
		{
			get { return _TopPlayerName;}
			set { _TopPlayerName = value; TopPlayerNameHasVal = true;}
		}
		public bool TopPlayerNameSpecified
		{
			get { bool tmp = null != TopPlayerName;  return tmp && TopPlayerNameHasVal;}
		}
		public string _TopPlayerName;
		private bool FanRongPointHasVal = false;
		/// <summary>
		/// FanRongPoint is a long, while RankNum and ClientPort are ints, so the two ranges differ.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public long FanRongPoint
		{
			get {return _FanRongPoint;}
			set { _FanRongPoint = value; FanRongPointHasVal = true;}
		}
		public bool FanRongPointSpecified
		{
			get { var tmp = FanRongPoint;  return FanRongPointHasVal;}
		}
		public long _FanRongPoint;
		private bool RankNumHasVal = false;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int RankNum
		{
			get {return _RankNum;}
			set { _RankNum = value; RankNumHasVal = true;}
		}
		public bool RankNumSpecified
		{
			get { var tmp = RankNum;  return RankNumHasVal;}
		}
		public int _RankNum;
		private bool ServerNameHasVal = false;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public string ServerName
		{
			get { return _ServerName;}
			set { _ServerName = value; ServerNameHasVal = true;}
		}
		public bool ServerNameSpecified
		{
			get { bool tmp = null != ServerName;  return tmp && ServerNameHasVal;}
		}
		public string _ServerName;
		private bool PlatformNameHasVal = false;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public string PlatformName
		{
			get { return _PlatformName;}
			set { _PlatformName = value; PlatformNameHasVal = true;}
		}
		public bool PlatformNameSpecified
		{
			get { bool tmp = null != PlatformName;  return tmp && PlatformNameHasVal;}
		}
		public string _PlatformName;
		private bool InternalIpHasVal = false;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true)]
		public string InternalIp
		{
			get { return _InternalIp;}
			set { _InternalIp = value; InternalIpHasVal = true;}
		}
		public bool InternalIpSpecified
		{
			get { bool tmp = null != InternalIp;  return tmp && InternalIpHasVal;}
		}
		public string _InternalIp;
		private bool ExternalIpHasVal = false;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true)]
		public string ExternalIp
		{
			get { return _ExternalIp;}
			set { _ExternalIp = value; ExternalIpHasVal = true;}
		}
		public bool ExternalIpSpecified
		{
			get { bool tmp = null != ExternalIp;  return tmp && ExternalIpHasVal;}
		}
		public string _ExternalIp;
		private bool ClientPortHasVal = false;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true)]
		public int ClientPort
		{
			get {return _ClientPort;}
			set { _ClientPort = value; ClientPortHasVal = true;}
		}
		public bool ClientPortSpecified
		{
			get { var tmp = ClientPort;  return ClientPortHasVal;}
		}
		public int _ClientPort;

        /// <summary>
        /// Follows the same flag pattern as the members above; only the indentation differs.
        /// </summary>
        private bool NextMatchTimeHasVal = false;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public int NextMatchTime
        {
            get { return _NextMatchTime; }
            set { _NextMatchTime = value; NextMatchTimeHasVal = true; }
        }
        public bool NextMatchTimeSpecified
        {
            get { var tmp = NextMatchTime; return NextMatchTimeHasVal; }
        }
        public int _NextMatchTime;

        //阵营
        private bool CampHasVal = false;
        /// <summary>
        /// Tag 12 is required here, unlike the optional Camp at tag 8 in the world-boss death
        /// message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = true)]
        public int Camp
        {
            get { return _Camp; }
            set { _Camp = value; CampHasVal = true; }
        }
        public bool CampSpecified
        {
            get { var tmp = Camp; return CampHasVal; }
        }
        public int _Camp;

    }

    /// <summary>
    /// Has no members, so its serialized body is empty. The request is identified only by its type
    /// and Message number.
    /// </summary>
    [global::Message(1011), global::ProtoBuf.ProtoContract()]
    public class CG_WorldServerList_Ask
    {
	}

	/// <summary>
	/// Reply to 1011. Each WorldServerInfo element carries its own presence flags, and an empty
	/// list is a valid reply with no servers.
	/// </summary>
	[global::Message(1012), global::ProtoBuf.ProtoContract()]
	public  class GC_WorldServerList_Ret
	{
		[global::ProtoBuf.ProtoMember(1, TypeName=@"Shark.WorldServerInfo")]
		public List<WorldServerInfo> WorldServerList = new List<WorldServerInfo>();
	}
	
	/// <summary>
	/// Wraps one WorldServerInfo together with a required WorldServerType int. InfoSpecified is
	/// false while Info is null, even after an explicit assignment of null.
	/// </summary>
	[global::Message(1013), global::ProtoBuf.ProtoContract()]
	public  class SS_UpdateWorldInfo
	{
		private bool InfoHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public WorldServerInfo Info
		{
			get { return _Info;}
			set { _Info = value; InfoHasVal = true;}
		}
		public bool InfoSpecified
		{
			get { bool tmp = null != Info;  return tmp && InfoHasVal;}
		}
		public WorldServerInfo _Info;
		private bool WorldServerTypeHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int WorldServerType
		{
			get {return _WorldServerType;}
			set { _WorldServerType = value; WorldServerTypeHasVal = true;}
		}
		public bool WorldServerTypeSpecified
		{
			get { var tmp = WorldServerType;  return WorldServerTypeHasVal;}
		}
		public int _WorldServerType;
	}


}
