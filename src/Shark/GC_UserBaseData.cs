/*
 * Holds one large snapshot of a player's state as a protobuf-net message, with 160 members tagged
 * 1 through 160 in declaration order. Most scalar and nested-object members follow the same
 * pattern: a private flag, a public backing field, a property whose setter stores the value and
 * raises the flag, and a read-only Specified property that reports the flag. Repeated values are
 * plain lists, created empty at construction, with no flag. On deserialization protobuf-net
 * assigns through the property setters, so the flags mark the members that arrived in the payload.
 * On serialization protobuf-net consults the Specified members when deciding what to write, so
 * values count as set only when assigned through the properties.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Shark
{
	/// <summary>
	/// The class declares no constructor and no method. A fresh instance has every flag false,
	/// every number and bool at its default, every string and nested object null, and every list
	/// empty. Only members that carry ProtoMember take part in the contract, so the public backing
	/// fields, which carry no attribute, are not written on their own.
	/// </summary>
	[global::MessageAttribute(118)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_UserBaseData
	{
		/// <summary>
		/// Starts false, and only the Exp setter raises it. No member of the class ever sets a flag
		/// back to false. Once Exp has been assigned, by code or by deserialization, ExpSpecified
		/// stays true for the life of the instance. The same holds for every flag in the class.
		/// </summary>
		private bool ExpHasVal = false;
		/// <summary>
		/// Public, so code can write it directly, but such a write skips the flag. After _Exp = 5
		/// on a new instance, Exp returns 5 while ExpSpecified is still false. Assign through Exp
		/// whenever the value must count as set.
		/// </summary>
		public long _Exp = default(long);
		/// <summary>
		/// Tag 1 is this member's identity on the wire. Renaming the property leaves the encoding
		/// as it is, but changing the number stops this member matching a peer that still uses the
		/// old one. Tags in this class run from 1 to 160 with no number used twice.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Exp
		{
			get { return _Exp; }
			// Raises the flag whatever the value, including the default. On a new instance, Exp =
			// 0 leaves the number at 0 but turns ExpSpecified from false to true.
			set { _Exp = value; ExpHasVal = true; }
		}
		public  bool ExpSpecified
		{
			// Reads Exp into a discard and then returns the flag alone, so the value never affects
			// the result. Exp of 0 with the flag raised gives true. Exp of 7, written only through
			// _Exp, gives false. protobuf-net recognises a public bool named after a member with
			// Specified appended, and uses it to decide whether that member is written.
			get { var _ = this.Exp; return this.ExpHasVal; }
		}
		/// <summary>
		/// Same pattern as Exp, but for an int at tag 2. On a new instance BagSizeYBUnlocked
		/// already reads 0, while BagSizeYBUnlockedSpecified reads false until the property is
		/// assigned.
		/// </summary>
		private bool BagSizeYBUnlockedHasVal = false;
		public int _BagSizeYBUnlocked = default(int);
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int BagSizeYBUnlocked
		{
			get { return _BagSizeYBUnlocked; }
			// Like every setter in the class, it neither checks nor clamps its input. Negative
			// numbers are stored and flagged exactly as given.
			set { _BagSizeYBUnlocked = value; BagSizeYBUnlockedHasVal = true; }
		}
		public  bool BagSizeYBUnlockedSpecified
		{
			get { var _ = this.BagSizeYBUnlocked; return this.BagSizeYBUnlockedHasVal; }
		}
		/// <summary>
		/// Tag 3 follows the same int pattern. The backing field and its flag change together only
		/// when the property is used, never when the field is written alone.
		/// </summary>
		private bool WarehouseSizeUnlockedHasVal = false;
		public int _WarehouseSizeUnlocked = default(int);
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int WarehouseSizeUnlocked
		{
			get { return _WarehouseSizeUnlocked; }
			set { _WarehouseSizeUnlocked = value; WarehouseSizeUnlockedHasVal = true; }
		}
		public  bool WarehouseSizeUnlockedSpecified
		{
			get { var _ = this.WarehouseSizeUnlocked; return this.WarehouseSizeUnlockedHasVal; }
		}
		/// <summary>
		/// OffLineExp is an int while Exp at tag 1 is a long, so it cannot hold values above
		/// 2147483647. Assigning a larger long needs an explicit cast, which wraps or throws
		/// depending on the checked context.
		/// </summary>
		private bool OffLineExpHasVal = false;
		public int _OffLineExp = default(int);
		[ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int OffLineExp
		{
			get { return _OffLineExp; }
			set { _OffLineExp = value; OffLineExpHasVal = true; }
		}
		public  bool OffLineExpSpecified
		{
			get { var _ = this.OffLineExp; return this.OffLineExpHasVal; }
		}
		/// <summary>
		/// Repeated member at tag 5, created as an empty list with the instance. It has no flag and
		/// no Specified property, so an empty list and one never touched look alike. When
		/// protobuf-net deserializes into an existing instance it adds the received elements to the
		/// list. An instance already holding 2 entries that receives 3 ends with 5.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, TypeName = "Shark.SMDStarSoulDataUnit")]
		public System.Collections.Generic.List<SMDStarSoulDataUnit> StarSoulData = new System.Collections.Generic.List<SMDStarSoulDataUnit>();
		/// <summary>
		/// m_RealmBigLevel, m_RealmSmallLevel and m_RealmExp at tags 6 to 8 each have their own
		/// flag. Setting one marks only that one, so an instance can report a level as set while
		/// the exp beside it stays unspecified.
		/// </summary>
		private bool m_RealmBigLevelHasVal = false;
		public int _m_RealmBigLevel = default(int);
		[ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int m_RealmBigLevel
		{
			get { return _m_RealmBigLevel; }
			set { _m_RealmBigLevel = value; m_RealmBigLevelHasVal = true; }
		}
		public  bool m_RealmBigLevelSpecified
		{
			get { var _ = this.m_RealmBigLevel; return this.m_RealmBigLevelHasVal; }
		}
		/// <summary>
		/// Tag 7 repeats the int pattern. Its Specified getter looks only at its own flag, never at
		/// the big level or the exp around it.
		/// </summary>
		private bool m_RealmSmallLevelHasVal = false;
		public int _m_RealmSmallLevel = default(int);
		[ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int m_RealmSmallLevel
		{
			get { return _m_RealmSmallLevel; }
			set { _m_RealmSmallLevel = value; m_RealmSmallLevelHasVal = true; }
		}
		public  bool m_RealmSmallLevelSpecified
		{
			get { var _ = this.m_RealmSmallLevel; return this.m_RealmSmallLevelHasVal; }
		}
		private bool m_RealmExpHasVal = false;
		public int _m_RealmExp = default(int);
		[ProtoBuf.ProtoMember(8, IsRequired = true)]
		public int m_RealmExp
		{
			get { return _m_RealmExp; }
			set { _m_RealmExp = value; m_RealmExpHasVal = true; }
		}
		public  bool m_RealmExpSpecified
		{
			get { var _ = this.m_RealmExp; return this.m_RealmExpHasVal; }
		}
		/// <summary>
		/// CuiTiLvl and CuiTiExp at tags 9 and 10 are stored independently. The class keeps no rule
		/// tying the exp to the level, so any combination is kept as assigned.
		/// </summary>
		private bool CuiTiLvlHasVal = false;
		public int _CuiTiLvl = default(int);
		[ProtoBuf.ProtoMember(9, IsRequired = true)]
		public int CuiTiLvl
		{
			get { return _CuiTiLvl; }
			set { _CuiTiLvl = value; CuiTiLvlHasVal = true; }
		}
		public  bool CuiTiLvlSpecified
		{
			get { var _ = this.CuiTiLvl; return this.CuiTiLvlHasVal; }
		}
		private bool CuiTiExpHasVal = false;
		public int _CuiTiExp = default(int);
		[ProtoBuf.ProtoMember(10, IsRequired = true)]
		public int CuiTiExp
		{
			get { return _CuiTiExp; }
			set { _CuiTiExp = value; CuiTiExpHasVal = true; }
		}
		public  bool CuiTiExpSpecified
		{
			get { var _ = this.CuiTiExp; return this.CuiTiExpHasVal; }
		}
		/// <summary>
		/// SmeltBody and SmeltBodyElement are separate lists at tags 11 and 12. Nothing in the
		/// class ties their lengths or orders together, so any pairing between their entries is up
		/// to the code that fills and reads them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, TypeName = "Shark.SMDSmeltBody")]
		public System.Collections.Generic.List<SMDSmeltBody> SmeltBody = new System.Collections.Generic.List<SMDSmeltBody>();
		[global::ProtoBuf.ProtoMember(12, TypeName = "Shark.SMDSmeltBodyElement")]
		public System.Collections.Generic.List<SMDSmeltBodyElement> SmeltBodyElement = new System.Collections.Generic.List<SMDSmeltBodyElement>();
		/// <summary>
		/// The four wing members at tags 13 to 16 each carry their own flag. A payload can
		/// therefore mark WingId as sent while leaving the levels and exp unspecified.
		/// </summary>
		private bool WingBigLvlHasVal = false;
		public int _WingBigLvl = default(int);
		[ProtoBuf.ProtoMember(13, IsRequired = true)]
		public int WingBigLvl
		{
			get { return _WingBigLvl; }
			set { _WingBigLvl = value; WingBigLvlHasVal = true; }
		}
		public  bool WingBigLvlSpecified
		{
			get { var _ = this.WingBigLvl; return this.WingBigLvlHasVal; }
		}
		private bool WingSmallLvlHasVal = false;
		public int _WingSmallLvl = default(int);
		[ProtoBuf.ProtoMember(14, IsRequired = true)]
		public int WingSmallLvl
		{
			get { return _WingSmallLvl; }
			set { _WingSmallLvl = value; WingSmallLvlHasVal = true; }
		}
		public  bool WingSmallLvlSpecified
		{
			get { var _ = this.WingSmallLvl; return this.WingSmallLvlHasVal; }
		}
		private bool WingExpHasVal = false;
		public int _WingExp = default(int);
		[ProtoBuf.ProtoMember(15, IsRequired = true)]
		public int WingExp
		{
			get { return _WingExp; }
			set { _WingExp = value; WingExpHasVal = true; }
		}
		public  bool WingExpSpecified
		{
			get { var _ = this.WingExp; return this.WingExpHasVal; }
		}
		private bool WingIdHasVal = false;
		public int _WingId = default(int);
		[ProtoBuf.ProtoMember(16, IsRequired = true)]
		public int WingId
		{
			get { return _WingId; }
			set { _WingId = value; WingIdHasVal = true; }
		}
		public  bool WingIdSpecified
		{
			get { var _ = this.WingId; return this.WingIdHasVal; }
		}
		/// <summary>
		/// DefaultTargetDiamondLevel and MinTargetDiamondLevel are stored independently. The class
		/// enforces no order between them, so a default below the minimum is kept and flagged as
		/// assigned.
		/// </summary>
		private bool DefaultTargetDiamondLevelHasVal = false;
		public int _DefaultTargetDiamondLevel = default(int);
		[ProtoBuf.ProtoMember(17, IsRequired = true)]
		public int DefaultTargetDiamondLevel
		{
			get { return _DefaultTargetDiamondLevel; }
			set { _DefaultTargetDiamondLevel = value; DefaultTargetDiamondLevelHasVal = true; }
		}
		public  bool DefaultTargetDiamondLevelSpecified
		{
			get { var _ = this.DefaultTargetDiamondLevel; return this.DefaultTargetDiamondLevelHasVal; }
		}
		private bool MinTargetDiamondLevelHasVal = false;
		public int _MinTargetDiamondLevel = default(int);
		[ProtoBuf.ProtoMember(18, IsRequired = true)]
		public int MinTargetDiamondLevel
		{
			get { return _MinTargetDiamondLevel; }
			set { _MinTargetDiamondLevel = value; MinTargetDiamondLevelHasVal = true; }
		}
		public  bool MinTargetDiamondLevelSpecified
		{
			get { var _ = this.MinTargetDiamondLevel; return this.MinTargetDiamondLevelHasVal; }
		}
		/// <summary>
		/// Lists of nested messages at tags 19 and 20. They keep their elements in the order added
		/// or received, and they start empty rather than null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(19, TypeName = "Shark.SMDGodEquipStr")]
		public System.Collections.Generic.List<SMDGodEquipStr> GodEquipStrengthen = new System.Collections.Generic.List<SMDGodEquipStr>();
		[global::ProtoBuf.ProtoMember(20, TypeName = "Shark.SMDEquipInlayUnit")]
		public System.Collections.Generic.List<SMDEquipInlayUnit> EquipInlayData = new System.Collections.Generic.List<SMDEquipInlayUnit>();
		/// <summary>
		/// Tag 21 uses the plain int pattern. Zero is both the starting value and a value that can
		/// be flagged, so only TattoolLvlSpecified tells an assigned zero from an untouched one.
		/// </summary>
		private bool TattoolLvlHasVal = false;
		public int _TattoolLvl = default(int);
		[ProtoBuf.ProtoMember(21, IsRequired = true)]
		public int TattoolLvl
		{
			get { return _TattoolLvl; }
			set { _TattoolLvl = value; TattoolLvlHasVal = true; }
		}
		public  bool TattoolLvlSpecified
		{
			get { var _ = this.TattoolLvl; return this.TattoolLvlHasVal; }
		}
		/// <summary>
		/// For the string at tag 22 the flag alone is not enough. PetNameSpecified also requires
		/// the value to be non-null.
		/// </summary>
		private bool PetNameHasVal = false;
		/// <summary>
		/// Starts as null, the default for string, which is why the Specified getter below tests
		/// for null before trusting the flag.
		/// </summary>
		public string _PetName = default(string);
		[ProtoBuf.ProtoMember(22, IsRequired = true)]
		public string PetName
		{
			get { return _PetName; }
			set { _PetName = value; PetNameHasVal = true; }
		}
		public  bool PetNameSpecified
		{
			// Returns false in three cases: never assigned, assigned null, or written only through
			// _PetName. PetName = null raises the flag but still gives false. Any non-null string
			// assigned through the property gives true, since only null is tested.
			get { return PetName != null && this.PetNameHasVal; }
		}
		/// <summary>
		/// Tags 23 to 25 hold the pet's levels and current exp as separate flagged ints. The class
		/// does not carry exp over into a level.
		/// </summary>
		private bool PetBigLevelHasVal = false;
		public int _PetBigLevel = default(int);
		[ProtoBuf.ProtoMember(23, IsRequired = true)]
		public int PetBigLevel
		{
			get { return _PetBigLevel; }
			set { _PetBigLevel = value; PetBigLevelHasVal = true; }
		}
		public  bool PetBigLevelSpecified
		{
			get { var _ = this.PetBigLevel; return this.PetBigLevelHasVal; }
		}
		private bool PetSmallLevelHasVal = false;
		public int _PetSmallLevel = default(int);
		[ProtoBuf.ProtoMember(24, IsRequired = true)]
		public int PetSmallLevel
		{
			get { return _PetSmallLevel; }
			set { _PetSmallLevel = value; PetSmallLevelHasVal = true; }
		}
		public  bool PetSmallLevelSpecified
		{
			get { var _ = this.PetSmallLevel; return this.PetSmallLevelHasVal; }
		}
		private bool PetCurExpHasVal = false;
		public int _PetCurExp = default(int);
		[ProtoBuf.ProtoMember(25, IsRequired = true)]
		public int PetCurExp
		{
			get { return _PetCurExp; }
			set { _PetCurExp = value; PetCurExpHasVal = true; }
		}
		public  bool PetCurExpSpecified
		{
			get { var _ = this.PetCurExp; return this.PetCurExpHasVal; }
		}
		/// <summary>
		/// The selection indexes at tags 26 and 27 are stored as given. The class checks them
		/// against no list, so an index of -1, or one past any collection's end, is kept and
		/// flagged.
		/// </summary>
		private bool PetSelSkillIndexHasVal = false;
		public int _PetSelSkillIndex = default(int);
		[ProtoBuf.ProtoMember(26, IsRequired = true)]
		public int PetSelSkillIndex
		{
			get { return _PetSelSkillIndex; }
			set { _PetSelSkillIndex = value; PetSelSkillIndexHasVal = true; }
		}
		public  bool PetSelSkillIndexSpecified
		{
			get { var _ = this.PetSelSkillIndex; return this.PetSelSkillIndexHasVal; }
		}
		private bool PetSelMountIndexHasVal = false;
		public int _PetSelMountIndex = default(int);
		[ProtoBuf.ProtoMember(27, IsRequired = true)]
		public int PetSelMountIndex
		{
			get { return _PetSelMountIndex; }
			set { _PetSelMountIndex = value; PetSelMountIndexHasVal = true; }
		}
		public  bool PetSelMountIndexSpecified
		{
			get { var _ = this.PetSelMountIndex; return this.PetSelMountIndexHasVal; }
		}
		private bool PetDataHasVal = false;
		/// <summary>
		/// Nested message at tag 28, null until assigned. Assigning it stores the reference given,
		/// so later changes made through that same object show through PetData.
		/// </summary>
		public SMDPetData _PetData = default(SMDPetData);
		[ProtoBuf.ProtoMember(28, IsRequired = true)]
		public SMDPetData PetData
		{
			get { return _PetData; }
			set { _PetData = value; PetDataHasVal = true; }
		}
		public  bool PetDataSpecified
		{
			// Same two-part test as PetName. PetData = null raises the flag yet leaves
			// PetDataSpecified false, so a null object is reported as absent.
			get { return PetData != null && this.PetDataHasVal; }
		}
		/// <summary>
		/// List of nested messages at tag 29. Like every list here, it is present from construction
		/// and has no Specified member.
		/// </summary>
		[global::ProtoBuf.ProtoMember(29, TypeName = "Shark.SMDPetSoulStoneUnit")]
		public System.Collections.Generic.List<SMDPetSoulStoneUnit> PetSoulStone = new System.Collections.Generic.List<SMDPetSoulStoneUnit>();
		/// <summary>
		/// List of plain ints at tag 30. Duplicates are kept and order follows insertion or
		/// arrival, so the same id can appear twice if the sender adds it twice.
		/// </summary>
		[global::ProtoBuf.ProtoMember(30, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> LifeSkillIds = new System.Collections.Generic.List<int>();
		/// <summary>
		/// Tag 31 follows the int pattern. The setter applies no floor or ceiling, so the stored
		/// number is whatever was assigned.
		/// </summary>
		private bool VitalityHasVal = false;
		public int _Vitality = default(int);
		[ProtoBuf.ProtoMember(31, IsRequired = true)]
		public int Vitality
		{
			get { return _Vitality; }
			set { _Vitality = value; VitalityHasVal = true; }
		}
		public  bool VitalitySpecified
		{
			get { var _ = this.Vitality; return this.VitalityHasVal; }
		}
		/// <summary>
		/// A long, unlike the int GuildSceneInstId that follows. Zero is both the default and an
		/// assignable value, so GuildIdSpecified, not the number, tells whether an id was set.
		/// </summary>
		private bool GuildIdHasVal = false;
		public long _GuildId = default(long);
		[ProtoBuf.ProtoMember(32, IsRequired = true)]
		public long GuildId
		{
			get { return _GuildId; }
			set { _GuildId = value; GuildIdHasVal = true; }
		}
		public  bool GuildIdSpecified
		{
			get { var _ = this.GuildId; return this.GuildIdHasVal; }
		}
		private bool GuildSceneInstIdHasVal = false;
		public int _GuildSceneInstId = default(int);
		[ProtoBuf.ProtoMember(33, IsRequired = true)]
		public int GuildSceneInstId
		{
			get { return _GuildSceneInstId; }
			set { _GuildSceneInstId = value; GuildSceneInstIdHasVal = true; }
		}
		public  bool GuildSceneInstIdSpecified
		{
			get { var _ = this.GuildSceneInstId; return this.GuildSceneInstIdHasVal; }
		}
		/// <summary>
		/// Nested message at tag 34. Its Specified getter needs both a non-null reference and the
		/// raised flag.
		/// </summary>
		private bool GuildAlertHasVal = false;
		public SMDGuildAlert _GuildAlert = default(SMDGuildAlert);
		[ProtoBuf.ProtoMember(34, IsRequired = true)]
		public SMDGuildAlert GuildAlert
		{
			get { return _GuildAlert; }
			set { _GuildAlert = value; GuildAlertHasVal = true; }
		}
		public  bool GuildAlertSpecified
		{
			get { return GuildAlert != null && this.GuildAlertHasVal; }
		}
		/// <summary>
		/// CurContribute and FrozenContribute at tags 35 and 36 are independent ints. No total or
		/// relation between them is computed or enforced here.
		/// </summary>
		private bool CurContributeHasVal = false;
		public int _CurContribute = default(int);
		[ProtoBuf.ProtoMember(35, IsRequired = true)]
		public int CurContribute
		{
			get { return _CurContribute; }
			set { _CurContribute = value; CurContributeHasVal = true; }
		}
		public  bool CurContributeSpecified
		{
			get { var _ = this.CurContribute; return this.CurContributeHasVal; }
		}
		private bool FrozenContributeHasVal = false;
		public int _FrozenContribute = default(int);
		[ProtoBuf.ProtoMember(36, IsRequired = true)]
		public int FrozenContribute
		{
			get { return _FrozenContribute; }
			set { _FrozenContribute = value; FrozenContributeHasVal = true; }
		}
		public  bool FrozenContributeSpecified
		{
			get { var _ = this.FrozenContribute; return this.FrozenContributeHasVal; }
		}
		/// <summary>
		/// ApplyGuildId and InviteGuildId are separate lists of longs at tags 37 and 38. Each keeps
		/// every element, duplicates included, in insertion or arrival order, and neither is
		/// checked against GuildId.
		/// </summary>
		[global::ProtoBuf.ProtoMember(37, TypeName = "Shark.long")]
		public System.Collections.Generic.List<long> ApplyGuildId = new System.Collections.Generic.List<long>();
		[global::ProtoBuf.ProtoMember(38, TypeName = "Shark.long")]
		public System.Collections.Generic.List<long> InviteGuildId = new System.Collections.Generic.List<long>();
		/// <summary>
		/// A long at tag 39. Like the other numeric members it accepts zero and negative values and
		/// flags them the same way.
		/// </summary>
		private bool CurHpHasVal = false;
		public long _CurHp = default(long);
		[ProtoBuf.ProtoMember(39, IsRequired = true)]
		public long CurHp
		{
			get { return _CurHp; }
			set { _CurHp = value; CurHpHasVal = true; }
		}
		public  bool CurHpSpecified
		{
			get { var _ = this.CurHp; return this.CurHpHasVal; }
		}
		/// <summary>
		/// List of nested messages at tag 40, starting empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(40, TypeName = "Shark.NineStarUnit")]
		public System.Collections.Generic.List<NineStarUnit> NineStarData = new System.Collections.Generic.List<NineStarUnit>();
		/// <summary>
		/// Holds bare numbers with no key. The meaning of each position comes only from the code
		/// that writes and reads it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(41, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> WuMingSkillLevel = new System.Collections.Generic.List<int>();
		/// <summary>
		/// FuTiLevel and FuTiExp at tags 42 and 43 are flagged independently, following the paired
		/// level and exp members above.
		/// </summary>
		private bool FuTiLevelHasVal = false;
		public int _FuTiLevel = default(int);
		[ProtoBuf.ProtoMember(42, IsRequired = true)]
		public int FuTiLevel
		{
			get { return _FuTiLevel; }
			set { _FuTiLevel = value; FuTiLevelHasVal = true; }
		}
		public  bool FuTiLevelSpecified
		{
			get { var _ = this.FuTiLevel; return this.FuTiLevelHasVal; }
		}
		private bool FuTiExpHasVal = false;
		public int _FuTiExp = default(int);
		[ProtoBuf.ProtoMember(43, IsRequired = true)]
		public int FuTiExp
		{
			get { return _FuTiExp; }
			set { _FuTiExp = value; FuTiExpHasVal = true; }
		}
		public  bool FuTiExpSpecified
		{
			get { var _ = this.FuTiExp; return this.FuTiExpHasVal; }
		}
		/// <summary>
		/// Mails at tag 44 is an ordinary list. Its order is the order of addition or arrival, and
		/// the class neither sorts nor limits it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(44, TypeName = "Shark.SMDMailData")]
		public System.Collections.Generic.List<SMDMailData> Mails = new System.Collections.Generic.List<SMDMailData>();
		[global::ProtoBuf.ProtoMember(45, TypeName = "Shark.StarSoulIllusionUnit")]
		public System.Collections.Generic.List<StarSoulIllusionUnit> StarSoulIllusionData = new System.Collections.Generic.List<StarSoulIllusionUnit>();
		[global::ProtoBuf.ProtoMember(46, TypeName = "Shark.SMDZhenFa")]
		public System.Collections.Generic.List<SMDZhenFa> ZhenFaData = new System.Collections.Generic.List<SMDZhenFa>();
		/// <summary>
		/// Tag 47 is a single int id. Nothing here checks that it matches an entry in the
		/// ZhenFaData list at tag 46.
		/// </summary>
		private bool SelfZhenFaIdHasVal = false;
		public int _SelfZhenFaId = default(int);
		[ProtoBuf.ProtoMember(47, IsRequired = true)]
		public int SelfZhenFaId
		{
			get { return _SelfZhenFaId; }
			set { _SelfZhenFaId = value; SelfZhenFaIdHasVal = true; }
		}
		public  bool SelfZhenFaIdSpecified
		{
			get { var _ = this.SelfZhenFaId; return this.SelfZhenFaIdHasVal; }
		}
		/// <summary>
		/// A single long at tag 48 with its own flag. The class attaches no structure to the
		/// number.
		/// </summary>
		private bool PosesHasVal = false;
		public long _Poses = default(long);
		[ProtoBuf.ProtoMember(48, IsRequired = true)]
		public long Poses
		{
			get { return _Poses; }
			set { _Poses = value; PosesHasVal = true; }
		}
		public  bool PosesSpecified
		{
			get { var _ = this.Poses; return this.PosesHasVal; }
		}
		/// <summary>
		/// TeamShipData at tag 49 and SelectTeamShipId at tag 50 are set independently. The class
		/// does not check that the selected id appears in the list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(49, TypeName = "Shark.SMDTeamShipUnit")]
		public System.Collections.Generic.List<SMDTeamShipUnit> TeamShipData = new System.Collections.Generic.List<SMDTeamShipUnit>();
		private bool SelectTeamShipIdHasVal = false;
		public int _SelectTeamShipId = default(int);
		[ProtoBuf.ProtoMember(50, IsRequired = true)]
		public int SelectTeamShipId
		{
			get { return _SelectTeamShipId; }
			set { _SelectTeamShipId = value; SelectTeamShipIdHasVal = true; }
		}
		public  bool SelectTeamShipIdSpecified
		{
			get { var _ = this.SelectTeamShipId; return this.SelectTeamShipIdHasVal; }
		}
		/// <summary>
		/// Tag 51 follows the int pattern, with zero distinguishable from unset only through
		/// CurStorySceneIdSpecified.
		/// </summary>
		private bool CurStorySceneIdHasVal = false;
		public int _CurStorySceneId = default(int);
		[ProtoBuf.ProtoMember(51, IsRequired = true)]
		public int CurStorySceneId
		{
			get { return _CurStorySceneId; }
			set { _CurStorySceneId = value; CurStorySceneIdHasVal = true; }
		}
		public  bool CurStorySceneIdSpecified
		{
			get { var _ = this.CurStorySceneId; return this.CurStorySceneIdHasVal; }
		}
		/// <summary>
		/// A bool still gets its own flag, so false can be sent as a deliberate value. On a new
		/// instance PvpButton reads false and PvpButtonSpecified reads false. After PvpButton =
		/// false the value is unchanged but PvpButtonSpecified becomes true.
		/// </summary>
		private bool PvpButtonHasVal = false;
		public bool _PvpButton = default(bool);
		[ProtoBuf.ProtoMember(52, IsRequired = true)]
		public bool PvpButton
		{
			get { return _PvpButton; }
			set { _PvpButton = value; PvpButtonHasVal = true; }
		}
		public  bool PvpButtonSpecified
		{
			get { var _ = this.PvpButton; return this.PvpButtonHasVal; }
		}
		/// <summary>
		/// Nested message at tag 53. It is reported as specified only when assigned a non-null
		/// object through the property.
		/// </summary>
		private bool BloodDataHasVal = false;
		public SMDBloodData _BloodData = default(SMDBloodData);
		[ProtoBuf.ProtoMember(53, IsRequired = true)]
		public SMDBloodData BloodData
		{
			get { return _BloodData; }
			set { _BloodData = value; BloodDataHasVal = true; }
		}
		public  bool BloodDataSpecified
		{
			get { return BloodData != null && this.BloodDataHasVal; }
		}
		/// <summary>
		/// Tag 54 is an index stored without range checks, like the other selection indexes in the
		/// class.
		/// </summary>
		private bool SelStarSkyIndexHasVal = false;
		public int _SelStarSkyIndex = default(int);
		[ProtoBuf.ProtoMember(54, IsRequired = true)]
		public int SelStarSkyIndex
		{
			get { return _SelStarSkyIndex; }
			set { _SelStarSkyIndex = value; SelStarSkyIndexHasVal = true; }
		}
		public  bool SelStarSkyIndexSpecified
		{
			get { var _ = this.SelStarSkyIndex; return this.SelStarSkyIndexHasVal; }
		}
		/// <summary>
		/// Nested message at tag 55. The getter below qualifies the property with this., which
		/// reads the same property as the bare name used elsewhere.
		/// </summary>
		private bool AvatarDataHasVal = false;
		public SMDAvatarData _AvatarData = default(SMDAvatarData);
		[ProtoBuf.ProtoMember(55, IsRequired = true)]
		public SMDAvatarData AvatarData
		{
			get { return _AvatarData; }
			set { _AvatarData = value; AvatarDataHasVal = true; }
		}
		public  bool AvatarDataSpecified
		{
			get { return this.AvatarData != null && this.AvatarDataHasVal; }
		}
		/// <summary>
		/// Formation is a list of ints at tag 56, kept in order, with duplicates allowed.
		/// </summary>
		[global::ProtoBuf.ProtoMember(56, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> Formation = new System.Collections.Generic.List<int>();
		/// <summary>
		/// WingUnits at tag 57 is separate from the scalar wing members at tags 13 to 16, and
		/// nothing in the class keeps the two views consistent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(57, TypeName = "Shark.SMDWingUnit")]
		public System.Collections.Generic.List<SMDWingUnit> WingUnits = new System.Collections.Generic.List<SMDWingUnit>();
		/// <summary>
		/// A raw long. The class applies no unit or conversion, so writer and reader must agree on
		/// what the number counts.
		/// </summary>
		private bool LastDeathTimeHasVal = false;
		public long _LastDeathTime = default(long);
		[ProtoBuf.ProtoMember(58, IsRequired = true)]
		public long LastDeathTime
		{
			get { return _LastDeathTime; }
			set { _LastDeathTime = value; LastDeathTimeHasVal = true; }
		}
		public  bool LastDeathTimeSpecified
		{
			get { var _ = this.LastDeathTime; return this.LastDeathTimeHasVal; }
		}
		/// <summary>
		/// List of nested messages at tag 59, empty until filled.
		/// </summary>
		[global::ProtoBuf.ProtoMember(59, TypeName = "Shark.SMDImpactData")]
		public System.Collections.Generic.List<SMDImpactData> ImpactData = new System.Collections.Generic.List<SMDImpactData>();
		/// <summary>
		/// Nested message at tag 60, separate from the WarehouseSizeUnlocked int at tag 3. Setting
		/// one does not touch the other or its flag.
		/// </summary>
		private bool WarehouseDataHasVal = false;
		public SMDWarehouseData _WarehouseData = default(SMDWarehouseData);
		[ProtoBuf.ProtoMember(60, IsRequired = true)]
		public SMDWarehouseData WarehouseData
		{
			get { return _WarehouseData; }
			set { _WarehouseData = value; WarehouseDataHasVal = true; }
		}
		public  bool WarehouseDataSpecified
		{
			get { return WarehouseData != null && this.WarehouseDataHasVal; }
		}
		/// <summary>
		/// Another raw long at tag 61. It is neither compared nor combined with the other time-like
		/// longs in the class.
		/// </summary>
		private bool SilenceTimeHasVal = false;
		public long _SilenceTime = default(long);
		[ProtoBuf.ProtoMember(61, IsRequired = true)]
		public long SilenceTime
		{
			get { return _SilenceTime; }
			set { _SilenceTime = value; SilenceTimeHasVal = true; }
		}
		public  bool SilenceTimeSpecified
		{
			get { var _ = this.SilenceTime; return this.SilenceTimeHasVal; }
		}
		/// <summary>
		/// EquipStrengthenLvl at tag 62 and EquipStrengthenExp at tag 64 are separate lists, with
		/// Guid at tag 63 between them. Their lengths are not forced to agree, so index 2 of one
		/// has a partner in the other only if both were filled that far.
		/// </summary>
		[global::ProtoBuf.ProtoMember(62, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> EquipStrengthenLvl = new System.Collections.Generic.List<int>();
		/// <summary>
		/// A long at tag 63 with its own flag. Zero counts as an assigned value once the property
		/// has been set.
		/// </summary>
		private bool GuidHasVal = false;
		public long _Guid = default(long);
		[ProtoBuf.ProtoMember(63, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set { _Guid = value; GuidHasVal = true; }
		}
		public  bool GuidSpecified
		{
			get { var _ = this.Guid; return this.GuidHasVal; }
		}
		[global::ProtoBuf.ProtoMember(64, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> EquipStrengthenExp = new System.Collections.Generic.List<int>();
		/// <summary>
		/// PassiveSkillList at tag 65 holds ints in insertion or arrival order, duplicates
		/// included.
		/// </summary>
		[global::ProtoBuf.ProtoMember(65, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> PassiveSkillList = new System.Collections.Generic.List<int>();
		/// <summary>
		/// A long at tag 66, independent of NextFreeXHWishTick at tag 111. Each has its own flag.
		/// </summary>
		private bool NextFreeWishTickHasVal = false;
		public long _NextFreeWishTick = default(long);
		[ProtoBuf.ProtoMember(66, IsRequired = true)]
		public long NextFreeWishTick
		{
			get { return _NextFreeWishTick; }
			set { _NextFreeWishTick = value; NextFreeWishTickHasVal = true; }
		}
		public  bool NextFreeWishTickSpecified
		{
			get { var _ = this.NextFreeWishTick; return this.NextFreeWishTickHasVal; }
		}
		/// <summary>
		/// One flat list of longs. How its entries group is left to the code that fills and reads
		/// it; the class keeps nothing beyond their order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(67, TypeName = "Shark.long")]
		public System.Collections.Generic.List<long> EquipXiLianAttrAndValue = new System.Collections.Generic.List<long>();
		/// <summary>
		/// StarSoulLevel is an int at tag 68, while StarSoulCurExp at tag 69 is a long. Each keeps
		/// its own range and flag.
		/// </summary>
		private bool StarSoulLevelHasVal = false;
		public int _StarSoulLevel = default(int);
		[ProtoBuf.ProtoMember(68, IsRequired = true)]
		public int StarSoulLevel
		{
			get { return _StarSoulLevel; }
			set { _StarSoulLevel = value; StarSoulLevelHasVal = true; }
		}
		public  bool StarSoulLevelSpecified
		{
			get { var _ = this.StarSoulLevel; return this.StarSoulLevelHasVal; }
		}
		private bool StarSoulCurExpHasVal = false;
		public long _StarSoulCurExp = default(long);
		[ProtoBuf.ProtoMember(69, IsRequired = true)]
		public long StarSoulCurExp
		{
			get { return _StarSoulCurExp; }
			set { _StarSoulCurExp = value; StarSoulCurExpHasVal = true; }
		}
		public  bool StarSoulCurExpSpecified
		{
			get { var _ = this.StarSoulCurExp; return this.StarSoulCurExpHasVal; }
		}
		/// <summary>
		/// GodEngineryLvl and GodEngineryExp at tags 70 and 71 are parallel lists only by
		/// convention. No length check links them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(70, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> GodEngineryLvl = new System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(71, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> GodEngineryExp = new System.Collections.Generic.List<int>();
		/// <summary>
		/// ProcessingChangeJobLevel and ProcessingChangeJobStage at tags 72 and 73 are independent
		/// flagged ints. Neither limits the other.
		/// </summary>
		private bool ProcessingChangeJobLevelHasVal = false;
		public int _ProcessingChangeJobLevel = default(int);
		[ProtoBuf.ProtoMember(72, IsRequired = true)]
		public int ProcessingChangeJobLevel
		{
			get { return _ProcessingChangeJobLevel; }
			set { _ProcessingChangeJobLevel = value; ProcessingChangeJobLevelHasVal = true; }
		}
		public  bool ProcessingChangeJobLevelSpecified
		{
			get { var _ = this.ProcessingChangeJobLevel; return this.ProcessingChangeJobLevelHasVal; }
		}
		private bool ProcessingChangeJobStageHasVal = false;
		public int _ProcessingChangeJobStage = default(int);
		[ProtoBuf.ProtoMember(73, IsRequired = true)]
		public int ProcessingChangeJobStage
		{
			get { return _ProcessingChangeJobStage; }
			set { _ProcessingChangeJobStage = value; ProcessingChangeJobStageHasVal = true; }
		}
		public  bool ProcessingChangeJobStageSpecified
		{
			get { var _ = this.ProcessingChangeJobStage; return this.ProcessingChangeJobStageHasVal; }
		}
		/// <summary>
		/// List of nested messages at tag 74, starting empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(74, TypeName = "Shark.SMDSuitData")]
		public System.Collections.Generic.List<SMDSuitData> EquipSuitStoneDat = new System.Collections.Generic.List<SMDSuitData>();
		/// <summary>
		/// Nested message at tag 75 with the usual non-null-plus-flag Specified test.
		/// </summary>
		private bool RuneDataHasVal = false;
		public SMDRuneData _RuneData = default(SMDRuneData);
		[ProtoBuf.ProtoMember(75, IsRequired = true)]
		public SMDRuneData RuneData
		{
			get { return _RuneData; }
			set { _RuneData = value; RuneDataHasVal = true; }
		}
		public  bool RuneDataSpecified
		{
			get { return this.RuneData != null && this.RuneDataHasVal; }
		}
		/// <summary>
		/// LvlGiftLimit at tag 76 is a plain list of ints with no key per entry.
		/// </summary>
		[global::ProtoBuf.ProtoMember(76, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> LvlGiftLimit = new System.Collections.Generic.List<int>();
		/// <summary>
		/// A raw long at tag 77, stored and flagged without conversion.
		/// </summary>
		private bool FreeRunesTreasureTimeHasVal = false;
		public long _FreeRunesTreasureTime = default(long);
		[ProtoBuf.ProtoMember(77, IsRequired = true)]
		public long FreeRunesTreasureTime
		{
			get { return _FreeRunesTreasureTime; }
			set { _FreeRunesTreasureTime = value; FreeRunesTreasureTimeHasVal = true; }
		}
		public  bool FreeRunesTreasureTimeSpecified
		{
			get { var _ = this.FreeRunesTreasureTime; return this.FreeRunesTreasureTimeHasVal; }
		}
		/// <summary>
		/// Nested message at tag 78. It is separate from OldVipLvl at tag 94, and assigning one
		/// does not update the other.
		/// </summary>
		private bool VipInfoHasVal = false;
		public SMDVIPInfo _VipInfo = default(SMDVIPInfo);
		[ProtoBuf.ProtoMember(78, IsRequired = true)]
		public SMDVIPInfo VipInfo
		{
			get { return _VipInfo; }
			set { _VipInfo = value; VipInfoHasVal = true; }
		}
		public  bool VipInfoSpecified
		{
			get { return VipInfo != null && this.VipInfoHasVal; }
		}
		/// <summary>
		/// Tag 79 follows the int pattern.
		/// </summary>
		private bool ScenePointHasVal = false;
		public int _ScenePoint = default(int);
		[ProtoBuf.ProtoMember(79, IsRequired = true)]
		public int ScenePoint
		{
			get { return _ScenePoint; }
			set { _ScenePoint = value; ScenePointHasVal = true; }
		}
		public  bool ScenePointSpecified
		{
			get { var _ = this.ScenePoint; return this.ScenePointHasVal; }
		}
		/// <summary>
		/// A list of ints at tag 80. It is distinct from ActiveChangeShenTongId at tag 88, which
		/// holds one flagged int rather than a list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(80, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> ActiveShenTongId = new System.Collections.Generic.List<int>();
		/// <summary>
		/// YueKaStage at tag 81 and CollectActivityEnd at tag 82 are independent longs with
		/// separate flags.
		/// </summary>
		private bool YueKaStageHasVal = false;
		public long _YueKaStage = default(long);
		[ProtoBuf.ProtoMember(81, IsRequired = true)]
		public long YueKaStage
		{
			get { return _YueKaStage; }
			set { _YueKaStage = value; YueKaStageHasVal = true; }
		}
		public  bool YueKaStageSpecified
		{
			get { var _ = this.YueKaStage; return this.YueKaStageHasVal; }
		}
		private bool CollectActivityEndHasVal = false;
		public long _CollectActivityEnd = default(long);
		[ProtoBuf.ProtoMember(82, IsRequired = true)]
		public long CollectActivityEnd
		{
			get { return _CollectActivityEnd; }
			set { _CollectActivityEnd = value; CollectActivityEndHasVal = true; }
		}
		public  bool CollectActivityEndSpecified
		{
			get { var _ = this.CollectActivityEnd; return this.CollectActivityEndHasVal; }
		}
		/// <summary>
		/// Nested message at tag 83. This getter also uses the this. qualifier, which makes no
		/// difference to what it reads.
		/// </summary>
		private bool JuHunDataHasVal = false;
		public SMDJuHunData _JuHunData = default(SMDJuHunData);
		[ProtoBuf.ProtoMember(83, IsRequired = true)]
		public SMDJuHunData JuHunData
		{
			get { return _JuHunData; }
			set { _JuHunData = value; JuHunDataHasVal = true; }
		}
		public  bool JuHunDataSpecified
		{
			get { return this.JuHunData != null && this.JuHunDataHasVal; }
		}
		/// <summary>
		/// CreatePlayerTime, RechargeGiftTime and ClearPkValueTime at tags 84 to 86 are independent
		/// longs. None is derived from another.
		/// </summary>
		private bool CreatePlayerTimeHasVal = false;
		public long _CreatePlayerTime = default(long);
		[ProtoBuf.ProtoMember(84, IsRequired = true)]
		public long CreatePlayerTime
		{
			get { return _CreatePlayerTime; }
			set { _CreatePlayerTime = value; CreatePlayerTimeHasVal = true; }
		}
		public  bool CreatePlayerTimeSpecified
		{
			get { var _ = this.CreatePlayerTime; return this.CreatePlayerTimeHasVal; }
		}
		private bool RechargeGiftTimeHasVal = false;
		public long _RechargeGiftTime = default(long);
		[ProtoBuf.ProtoMember(85, IsRequired = true)]
		public long RechargeGiftTime
		{
			get { return _RechargeGiftTime; }
			set { _RechargeGiftTime = value; RechargeGiftTimeHasVal = true; }
		}
		public  bool RechargeGiftTimeSpecified
		{
			get { var _ = this.RechargeGiftTime; return this.RechargeGiftTimeHasVal; }
		}
		private bool ClearPkValueTimeHasVal = false;
		public long _ClearPkValueTime = default(long);
		[ProtoBuf.ProtoMember(86, IsRequired = true)]
		public long ClearPkValueTime
		{
			get { return _ClearPkValueTime; }
			set { _ClearPkValueTime = value; ClearPkValueTimeHasVal = true; }
		}
		public  bool ClearPkValueTimeSpecified
		{
			get { var _ = this.ClearPkValueTime; return this.ClearPkValueTimeHasVal; }
		}
		/// <summary>
		/// ChangeShenTongInfo at tag 87 is a list of nested messages. Nothing checks it against
		/// ActiveChangeShenTongId below.
		/// </summary>
		[global::ProtoBuf.ProtoMember(87, TypeName = "Shark.SMDChangeShenTongInfo")]
		public System.Collections.Generic.List<SMDChangeShenTongInfo> ChangeShenTongInfo = new System.Collections.Generic.List<SMDChangeShenTongInfo>();
		private bool ActiveChangeShenTongIdHasVal = false;
		public int _ActiveChangeShenTongId = default(int);
		[ProtoBuf.ProtoMember(88, IsRequired = true)]
		public int ActiveChangeShenTongId
		{
			get { return _ActiveChangeShenTongId; }
			set { _ActiveChangeShenTongId = value; ActiveChangeShenTongIdHasVal = true; }
		}
		public  bool ActiveChangeShenTongIdSpecified
		{
			get { var _ = this.ActiveChangeShenTongId; return this.ActiveChangeShenTongIdHasVal; }
		}
		/// <summary>
		/// Nested message at tag 89, null and unspecified until assigned.
		/// </summary>
		private bool TianFuDataHasVal = false;
		public SMDTianFuData _TianFuData = default(SMDTianFuData);
		[ProtoBuf.ProtoMember(89, IsRequired = true)]
		public SMDTianFuData TianFuData
		{
			get { return _TianFuData; }
			set { _TianFuData = value; TianFuDataHasVal = true; }
		}
		public  bool TianFuDataSpecified
		{
			get { return this.TianFuData != null && this.TianFuDataHasVal; }
		}
		/// <summary>
		/// Nested message at tag 90, separate from the OffLineExp int at tag 4. Each has its own
		/// flag.
		/// </summary>
		private bool OffLineDataHasVal = false;
		public SMDOfflineReward _OffLineData = default(SMDOfflineReward);
		[ProtoBuf.ProtoMember(90, IsRequired = true)]
		public SMDOfflineReward OffLineData
		{
			get { return _OffLineData; }
			set { _OffLineData = value; OffLineDataHasVal = true; }
		}
		public  bool OffLineDataSpecified
		{
			get { return OffLineData != null && this.OffLineDataHasVal; }
		}
		/// <summary>
		/// ShenShouData at tag 91 and ArtifactData at tag 93 are nested messages. ActRankData at
		/// tag 92 lies between them as a list.
		/// </summary>
		private bool ShenShouDataHasVal = false;
		public SMDShenShouData _ShenShouData = default(SMDShenShouData);
		[ProtoBuf.ProtoMember(91, IsRequired = true)]
		public SMDShenShouData ShenShouData
		{
			get { return _ShenShouData; }
			set { _ShenShouData = value; ShenShouDataHasVal = true; }
		}
		public  bool ShenShouDataSpecified
		{
			get { return this.ShenShouData != null && this.ShenShouDataHasVal; }
		}
		[global::ProtoBuf.ProtoMember(92, TypeName = "Shark.SMDRankActPlayerData")]
		public System.Collections.Generic.List<SMDRankActPlayerData> ActRankData = new System.Collections.Generic.List<SMDRankActPlayerData>();
		private bool ArtifactDataHasVal = false;
		public SMDArtifactData _ArtifactData = default(SMDArtifactData);
		[ProtoBuf.ProtoMember(93, IsRequired = true)]
		public SMDArtifactData ArtifactData
		{
			get { return _ArtifactData; }
			set { _ArtifactData = value; ArtifactDataHasVal = true; }
		}
		public  bool ArtifactDataSpecified
		{
			get { return this.ArtifactData != null && this.ArtifactDataHasVal; }
		}
		/// <summary>
		/// Tag 94 is a plain int. It is kept apart from VipInfo at tag 78, so the two can disagree
		/// if assigned differently.
		/// </summary>
		private bool OldVipLvlHasVal = false;
		public int _OldVipLvl = default(int);
		[ProtoBuf.ProtoMember(94, IsRequired = true)]
		public int OldVipLvl
		{
			get { return _OldVipLvl; }
			set { _OldVipLvl = value; OldVipLvlHasVal = true; }
		}
		public  bool OldVipLvlSpecified
		{
			get { var _ = this.OldVipLvl; return this.OldVipLvlHasVal; }
		}
		/// <summary>
		/// List of nested messages at tag 95.
		/// </summary>
		[global::ProtoBuf.ProtoMember(95, TypeName = "Shark.SMDTelvarelXiXianGouUnit")]
		public System.Collections.Generic.List<SMDTelvarelXiXianGouUnit> TelvarelXiXianGouData = new System.Collections.Generic.List<SMDTelvarelXiXianGouUnit>();
		/// <summary>
		/// The last member marked IsRequired = true. Every scalar and object member after it uses
		/// IsRequired = false.
		/// </summary>
		private bool ExpCSBestRecordHasVal = false;
		public long _ExpCSBestRecord = default(long);
		[ProtoBuf.ProtoMember(96, IsRequired = true)]
		public long ExpCSBestRecord
		{
			get { return _ExpCSBestRecord; }
			set { _ExpCSBestRecord = value; ExpCSBestRecordHasVal = true; }
		}
		public  bool ExpCSBestRecordSpecified
		{
			get { var _ = this.ExpCSBestRecord; return this.ExpCSBestRecordHasVal; }
		}
		private bool BenYuanDataHasVal = false;
		public SMDBenYuanData _BenYuanData = default(SMDBenYuanData);
		/// <summary>
		/// IsRequired changes to false at tag 97 and stays false for every later non-list member.
		/// With that setting, writing this member relies on protobuf-net's optional-field handling,
		/// which takes the Specified getter below into account.
		/// </summary>
		[ProtoBuf.ProtoMember(97, IsRequired = false)]
		public SMDBenYuanData BenYuanData
		{
			get { return _BenYuanData; }
			set { _BenYuanData = value; BenYuanDataHasVal = true; }
		}
		public  bool BenYuanDataSpecified
		{
			// For this optional member, a null reference or an untouched property gives false.
			// protobuf-net then has no value to write for tag 97.
			get { return this.BenYuanData != null && this.BenYuanDataHasVal; }
		}
		private bool LingBaoDataHasVal = false;
		public SMDLingBaoData _LingBaoData = default(SMDLingBaoData);
		[ProtoBuf.ProtoMember(98, IsRequired = false)]
		public SMDLingBaoData LingBaoData
		{
			get { return _LingBaoData; }
			set { _LingBaoData = value; LingBaoDataHasVal = true; }
		}
		public  bool LingBaoDataSpecified
		{
			get { return this.LingBaoData != null && this.LingBaoDataHasVal; }
		}
		/// <summary>
		/// The second string member. Like PetName, it is reported only when assigned a non-null
		/// value through the property.
		/// </summary>
		private bool RemoteVersionHasVal = false;
		public string _RemoteVersion = default(string);
		[ProtoBuf.ProtoMember(99, IsRequired = false)]
		public string RemoteVersion
		{
			get { return _RemoteVersion; }
			set { _RemoteVersion = value; RemoteVersionHasVal = true; }
		}
		public  bool RemoteVersionSpecified
		{
			// Gives false on a new instance and after RemoteVersion = null, even though the flag
			// is raised in the second case.
			get { return RemoteVersion != null && this.RemoteVersionHasVal; }
		}
		private bool JieYuanDataHasVal = false;
		public SMDJieYuanData _JieYuanData = default(SMDJieYuanData);
		[ProtoBuf.ProtoMember(100, IsRequired = false)]
		public SMDJieYuanData JieYuanData
		{
			get { return _JieYuanData; }
			set { _JieYuanData = value; JieYuanDataHasVal = true; }
		}
		public  bool JieYuanDataSpecified
		{
			get { return this.JieYuanData != null && this.JieYuanDataHasVal; }
		}
		/// <summary>
		/// JieSoulStone and ShengLingDataList at tags 101 and 102 are ordinary lists of nested
		/// messages.
		/// </summary>
		[global::ProtoBuf.ProtoMember(101, TypeName = "Shark.SMDJieSoulStoneUnit")]
		public System.Collections.Generic.List<SMDJieSoulStoneUnit> JieSoulStone = new System.Collections.Generic.List<SMDJieSoulStoneUnit>();
		[global::ProtoBuf.ProtoMember(102, TypeName = "Shark.SMDShengLingUnit")]
		public System.Collections.Generic.List<SMDShengLingUnit> ShengLingDataList = new System.Collections.Generic.List<SMDShengLingUnit>();
		/// <summary>
		/// RandomShopInfo, PurchaseInfo and LimitItemInfo at tags 103 to 105 share one element type
		/// but are separate lists. Elements added to one never appear in another.
		/// </summary>
		[global::ProtoBuf.ProtoMember(103, TypeName = "Shark.SMDRandomShopData")]
		public System.Collections.Generic.List<SMDRandomShopData> RandomShopInfo = new System.Collections.Generic.List<SMDRandomShopData>();
		[global::ProtoBuf.ProtoMember(104, TypeName = "Shark.SMDRandomShopData")]
		public System.Collections.Generic.List<SMDRandomShopData> PurchaseInfo = new System.Collections.Generic.List<SMDRandomShopData>();
		[global::ProtoBuf.ProtoMember(105, TypeName = "Shark.SMDRandomShopData")]
		public System.Collections.Generic.List<SMDRandomShopData> LimitItemInfo = new System.Collections.Generic.List<SMDRandomShopData>();
		/// <summary>
		/// A list of ints at tag 106, kept independently of the three lists above.
		/// </summary>
		[global::ProtoBuf.ProtoMember(106, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> CurRandomPurchaseInfo = new System.Collections.Generic.List<int>();
		/// <summary>
		/// Nested messages at tags 107 to 110 follow the optional object pattern: non-null and
		/// flagged, or unspecified.
		/// </summary>
		private bool LevelSealdataHasVal = false;
		public SMDLevelSealData _LevelSealdata = default(SMDLevelSealData);
		[ProtoBuf.ProtoMember(107, IsRequired = false)]
		public SMDLevelSealData LevelSealdata
		{
			get { return _LevelSealdata; }
			set { _LevelSealdata = value; LevelSealdataHasVal = true; }
		}
		public  bool LevelSealdataSpecified
		{
			get { return LevelSealdata != null && this.LevelSealdataHasVal; }
		}
		private bool XingHunDataHasVal = false;
		public SMDXingHunData _XingHunData = default(SMDXingHunData);
		[ProtoBuf.ProtoMember(108, IsRequired = false)]
		public SMDXingHunData XingHunData
		{
			get { return _XingHunData; }
			set { _XingHunData = value; XingHunDataHasVal = true; }
		}
		public  bool XingHunDataSpecified
		{
			get { return this.XingHunData != null && this.XingHunDataHasVal; }
		}
		private bool ZhuanTelvarelDataHasVal = false;
		public SMDZhuanTelvarelData _ZhuanTelvarelData = default(SMDZhuanTelvarelData);
		[ProtoBuf.ProtoMember(109, IsRequired = false)]
		public SMDZhuanTelvarelData ZhuanTelvarelData
		{
			get { return _ZhuanTelvarelData; }
			set { _ZhuanTelvarelData = value; ZhuanTelvarelDataHasVal = true; }
		}
		public  bool ZhuanTelvarelDataSpecified
		{
			get { return ZhuanTelvarelData != null && this.ZhuanTelvarelDataHasVal; }
		}
		private bool TeZhiDataHasVal = false;
		public SMDTeZhiData _TeZhiData = default(SMDTeZhiData);
		[ProtoBuf.ProtoMember(110, IsRequired = false)]
		public SMDTeZhiData TeZhiData
		{
			get { return _TeZhiData; }
			set { _TeZhiData = value; TeZhiDataHasVal = true; }
		}
		public  bool TeZhiDataSpecified
		{
			get { return TeZhiData != null && this.TeZhiDataHasVal; }
		}
		/// <summary>
		/// Independent of NextFreeWishTick at tag 66. Setting one does not set or flag the other.
		/// </summary>
		private bool NextFreeXHWishTickHasVal = false;
		public long _NextFreeXHWishTick = default(long);
		[ProtoBuf.ProtoMember(111, IsRequired = false)]
		public long NextFreeXHWishTick
		{
			get { return _NextFreeXHWishTick; }
			set { _NextFreeXHWishTick = value; NextFreeXHWishTickHasVal = true; }
		}
		public  bool NextFreeXHWishTickSpecified
		{
			get { var _ = this.NextFreeXHWishTick; return this.NextFreeXHWishTickHasVal; }
		}
		/// <summary>
		/// Nested message at tag 112. It is specified only when assigned a non-null object through
		/// the property.
		/// </summary>
		private bool EmotionDataHasVal = false;
		public SMDEmotionData _EmotionData = default(SMDEmotionData);
		[ProtoBuf.ProtoMember(112, IsRequired = false)]
		public SMDEmotionData EmotionData
		{
			get { return _EmotionData; }
			set { _EmotionData = value; EmotionDataHasVal = true; }
		}
		public  bool EmotionDataSpecified
		{
			get { return EmotionData != null && this.EmotionDataHasVal; }
		}
		/// <summary>
		/// Same element type as PartnerKneadfaceData at tag 120, but a separate member with its own
		/// flag and reference.
		/// </summary>
		private bool KneadFaceFinalDataHasVal = false;
		public SMDKneadFaceFinalData _KneadFaceFinalData = default(SMDKneadFaceFinalData);
		[ProtoBuf.ProtoMember(113, IsRequired = false)]
		public SMDKneadFaceFinalData KneadFaceFinalData
		{
			get { return _KneadFaceFinalData; }
			set { _KneadFaceFinalData = value; KneadFaceFinalDataHasVal = true; }
		}
		public  bool KneadFaceFinalDataSpecified
		{
			get { return KneadFaceFinalData != null && this.KneadFaceFinalDataHasVal; }
		}
		/// <summary>
		/// An optional int at tag 114. Zero can still be flagged as a deliberate value.
		/// </summary>
		private bool WeatherMgrStateHasVal = false;
		public int _WeatherMgrState = default(int);
		[ProtoBuf.ProtoMember(114, IsRequired = false)]
		public int WeatherMgrState
		{
			get { return _WeatherMgrState; }
			set { _WeatherMgrState = value; WeatherMgrStateHasVal = true; }
		}
		public  bool WeatherMgrStateSpecified
		{
			get { var _ = this.WeatherMgrState; return this.WeatherMgrStateHasVal; }
		}
		/// <summary>
		/// EquipActiveData at tag 115 shares its element type with EquipFavActiveData at tag 150,
		/// yet they are two independent lists.
		/// </summary>
		[global::ProtoBuf.ProtoMember(115, TypeName = "Shark.SMDEquipFavActiveUnit")]
		public System.Collections.Generic.List<SMDEquipFavActiveUnit> EquipActiveData = new System.Collections.Generic.List<SMDEquipFavActiveUnit>();
		/// <summary>
		/// An index at tag 116, stored without checks against EquipActiveData, in the same way
		/// CurrentFavIndex relates to EquipFavActiveData.
		/// </summary>
		private bool CurrentEquipIndexHasVal = false;
		public int _CurrentEquipIndex = default(int);
		[ProtoBuf.ProtoMember(116, IsRequired = false)]
		public int CurrentEquipIndex
		{
			get { return _CurrentEquipIndex; }
			set { _CurrentEquipIndex = value; CurrentEquipIndexHasVal = true; }
		}
		public  bool CurrentEquipIndexSpecified
		{
			get { var _ = this.CurrentEquipIndex; return this.CurrentEquipIndexHasVal; }
		}
		[global::ProtoBuf.ProtoMember(117, TypeName = "Shark.SMDZheKouShangDianUnit")]
		public System.Collections.Generic.List<SMDZheKouShangDianUnit> ZheKouShangDianData = new System.Collections.Generic.List<SMDZheKouShangDianUnit>();
		/// <summary>
		/// Independent of BagSizeYBUnlocked at tag 2. The class does not add the two or compare
		/// them.
		/// </summary>
		private bool BagSizeDefaultHasVal = false;
		public int _BagSizeDefault = default(int);
		[ProtoBuf.ProtoMember(118, IsRequired = false)]
		public int BagSizeDefault
		{
			get { return _BagSizeDefault; }
			set { _BagSizeDefault = value; BagSizeDefaultHasVal = true; }
		}
		public  bool BagSizeDefaultSpecified
		{
			get { var _ = this.BagSizeDefault; return this.BagSizeDefaultHasVal; }
		}
		/// <summary>
		/// RealmFinishTargets at tag 119 is a list of ints with duplicates allowed and order
		/// preserved.
		/// </summary>
		[global::ProtoBuf.ProtoMember(119, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> RealmFinishTargets = new System.Collections.Generic.List<int>();
		/// <summary>
		/// Holds a second object of the same type as KneadFaceFinalData. Assigning one leaves the
		/// other, and its flag, unchanged.
		/// </summary>
		private bool PartnerKneadfaceDataHasVal = false;
		public SMDKneadFaceFinalData _PartnerKneadfaceData = default(SMDKneadFaceFinalData);
		[ProtoBuf.ProtoMember(120, IsRequired = false)]
		public SMDKneadFaceFinalData PartnerKneadfaceData
		{
			get { return _PartnerKneadfaceData; }
			set { _PartnerKneadfaceData = value; PartnerKneadfaceDataHasVal = true; }
		}
		public  bool PartnerKneadfaceDataSpecified
		{
			get { return PartnerKneadfaceData != null && this.PartnerKneadfaceDataHasVal; }
		}
		/// <summary>
		/// An optional int at tag 121.
		/// </summary>
		private bool PartnerHairHasVal = false;
		public int _PartnerHair = default(int);
		[ProtoBuf.ProtoMember(121, IsRequired = false)]
		public int PartnerHair
		{
			get { return _PartnerHair; }
			set { _PartnerHair = value; PartnerHairHasVal = true; }
		}
		public  bool PartnerHairSpecified
		{
			get { var _ = this.PartnerHair; return this.PartnerHairHasVal; }
		}
		/// <summary>
		/// TotalOnlineBeforeRecharge and FirstRechargeDate at tags 122 and 123 are raw longs with
		/// separate flags. No relation between them is enforced.
		/// </summary>
		private bool TotalOnlineBeforeRechargeHasVal = false;
		public long _TotalOnlineBeforeRecharge = default(long);
		[ProtoBuf.ProtoMember(122, IsRequired = false)]
		public long TotalOnlineBeforeRecharge
		{
			get { return _TotalOnlineBeforeRecharge; }
			set { _TotalOnlineBeforeRecharge = value; TotalOnlineBeforeRechargeHasVal = true; }
		}
		public  bool TotalOnlineBeforeRechargeSpecified
		{
			get { var _ = this.TotalOnlineBeforeRecharge; return this.TotalOnlineBeforeRechargeHasVal; }
		}
		private bool FirstRechargeDateHasVal = false;
		public long _FirstRechargeDate = default(long);
		[ProtoBuf.ProtoMember(123, IsRequired = false)]
		public long FirstRechargeDate
		{
			get { return _FirstRechargeDate; }
			set { _FirstRechargeDate = value; FirstRechargeDateHasVal = true; }
		}
		public  bool FirstRechargeDateSpecified
		{
			get { var _ = this.FirstRechargeDate; return this.FirstRechargeDateHasVal; }
		}
		/// <summary>
		/// A list of ints at tag 124, empty until filled.
		/// </summary>
		[global::ProtoBuf.ProtoMember(124, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> RealmAddAttributeID = new System.Collections.Generic.List<int>();
		/// <summary>
		/// The nested messages from tag 125 to tag 129 each use the non-null-plus-flag test and are
		/// independent of one another.
		/// </summary>
		private bool LingGangDataHasVal = false;
		public SMDLingGangData _LingGangData = default(SMDLingGangData);
		[ProtoBuf.ProtoMember(125, IsRequired = false)]
		public SMDLingGangData LingGangData
		{
			get { return _LingGangData; }
			set { _LingGangData = value; LingGangDataHasVal = true; }
		}
		public  bool LingGangDataSpecified
		{
			get { return this.LingGangData != null && this.LingGangDataHasVal; }
		}
		private bool LingYuanGouDataHasVal = false;
		public SMDLingYuanGouData _LingYuanGouData = default(SMDLingYuanGouData);
		[ProtoBuf.ProtoMember(126, IsRequired = false)]
		public SMDLingYuanGouData LingYuanGouData
		{
			get { return _LingYuanGouData; }
			set { _LingYuanGouData = value; LingYuanGouDataHasVal = true; }
		}
		public  bool LingYuanGouDataSpecified
		{
			get { return LingYuanGouData != null && this.LingYuanGouDataHasVal; }
		}
		private bool StarSoulAndHunJiangDataHasVal = false;
		public SMDStarSoulAndHunJiangData _StarSoulAndHunJiangData = default(SMDStarSoulAndHunJiangData);
		[ProtoBuf.ProtoMember(127, IsRequired = false)]
		public SMDStarSoulAndHunJiangData StarSoulAndHunJiangData
		{
			get { return _StarSoulAndHunJiangData; }
			set { _StarSoulAndHunJiangData = value; StarSoulAndHunJiangDataHasVal = true; }
		}
		public  bool StarSoulAndHunJiangDataSpecified
		{
			get { return StarSoulAndHunJiangData != null && this.StarSoulAndHunJiangDataHasVal; }
		}
		private bool DestinyDataHasVal = false;
		public SMDDestinyData _DestinyData = default(SMDDestinyData);
		[ProtoBuf.ProtoMember(128, IsRequired = false)]
		public SMDDestinyData DestinyData
		{
			get { return _DestinyData; }
			set { _DestinyData = value; DestinyDataHasVal = true; }
		}
		public  bool DestinyDataSpecified
		{
			get { return DestinyData != null && this.DestinyDataHasVal; }
		}
		private bool SevenStartDataHasVal = false;
		public SMDSevenStartData _SevenStartData = default(SMDSevenStartData);
		[ProtoBuf.ProtoMember(129, IsRequired = false)]
		public SMDSevenStartData SevenStartData
		{
			get { return _SevenStartData; }
			set { _SevenStartData = value; SevenStartDataHasVal = true; }
		}
		public  bool SevenStartDataSpecified
		{
			get { return SevenStartData != null && this.SevenStartDataHasVal; }
		}
		/// <summary>
		/// MarryGiftInfo at tag 130 and MarryGiftPatInfo at tag 131 share a type but hold separate
		/// references. Assigning the same object to both makes changes through one visible through
		/// the other.
		/// </summary>
		private bool MarryGiftInfoHasVal = false;
		public SMDMarryGiftInfo _MarryGiftInfo = default(SMDMarryGiftInfo);
		[ProtoBuf.ProtoMember(130, IsRequired = false)]
		public SMDMarryGiftInfo MarryGiftInfo
		{
			get { return _MarryGiftInfo; }
			set { _MarryGiftInfo = value; MarryGiftInfoHasVal = true; }
		}
		public  bool MarryGiftInfoSpecified
		{
			get { return MarryGiftInfo != null && this.MarryGiftInfoHasVal; }
		}
		private bool MarryGiftPatInfoHasVal = false;
		public SMDMarryGiftInfo _MarryGiftPatInfo = default(SMDMarryGiftInfo);
		[ProtoBuf.ProtoMember(131, IsRequired = false)]
		public SMDMarryGiftInfo MarryGiftPatInfo
		{
			get { return _MarryGiftPatInfo; }
			set { _MarryGiftPatInfo = value; MarryGiftPatInfoHasVal = true; }
		}
		public  bool MarryGiftPatInfoSpecified
		{
			get { return MarryGiftPatInfo != null && this.MarryGiftPatInfoHasVal; }
		}
		/// <summary>
		/// Nested message at tag 132, unspecified until a non-null object is assigned.
		/// </summary>
		private bool MarryXinWuInfoHasVal = false;
		public SMDMarryXinWuInfo _MarryXinWuInfo = default(SMDMarryXinWuInfo);
		[ProtoBuf.ProtoMember(132, IsRequired = false)]
		public SMDMarryXinWuInfo MarryXinWuInfo
		{
			get { return _MarryXinWuInfo; }
			set { _MarryXinWuInfo = value; MarryXinWuInfoHasVal = true; }
		}
		public  bool MarryXinWuInfoSpecified
		{
			get { return MarryXinWuInfo != null && this.MarryXinWuInfoHasVal; }
		}
		/// <summary>
		/// The lists at tags 133 to 136 each start empty and keep elements in order of addition or
		/// arrival.
		/// </summary>
		[global::ProtoBuf.ProtoMember(133, TypeName = "Shark.SMDRealmPracticeData")]
		public System.Collections.Generic.List<SMDRealmPracticeData> RealmPracticeDataList = new System.Collections.Generic.List<SMDRealmPracticeData>();
		[global::ProtoBuf.ProtoMember(134, TypeName = "Shark.SMDEquipFusionData")]
		public System.Collections.Generic.List<SMDEquipFusionData> EquipFusionData = new System.Collections.Generic.List<SMDEquipFusionData>();
		[global::ProtoBuf.ProtoMember(135, TypeName = "Shark.SMDStarWishBottleData")]
		public System.Collections.Generic.List<SMDStarWishBottleData> StarWishBottleData = new System.Collections.Generic.List<SMDStarWishBottleData>();
		[global::ProtoBuf.ProtoMember(136, TypeName = "Shark.SMDGreetingCard")]
		public System.Collections.Generic.List<SMDGreetingCard> GreetingCardList = new System.Collections.Generic.List<SMDGreetingCard>();
		/// <summary>
		/// Nested message at tag 137 with the optional object pattern.
		/// </summary>
		private bool XingYunUserDataHasVal = false;
		public SMDXingYunUserData _XingYunUserData = default(SMDXingYunUserData);
		[ProtoBuf.ProtoMember(137, IsRequired = false)]
		public SMDXingYunUserData XingYunUserData
		{
			get { return _XingYunUserData; }
			set { _XingYunUserData = value; XingYunUserDataHasVal = true; }
		}
		public  bool XingYunUserDataSpecified
		{
			get { return XingYunUserData != null && this.XingYunUserDataHasVal; }
		}
		/// <summary>
		/// List of nested messages at tag 138, between the object members at tags 137 and 139.
		/// </summary>
		[global::ProtoBuf.ProtoMember(138, TypeName = "Shark.SMDXianYuZhiYiData")]
		public System.Collections.Generic.List<SMDXianYuZhiYiData> XianYuZhiYiData = new System.Collections.Generic.List<SMDXianYuZhiYiData>();
		/// <summary>
		/// Nested messages at tags 139 to 141 are each reported only when non-null and assigned
		/// through their own property.
		/// </summary>
		private bool ChangeJobSixUserDataHasVal = false;
		public SMDChangeJobSixUserData _ChangeJobSixUserData = default(SMDChangeJobSixUserData);
		[ProtoBuf.ProtoMember(139, IsRequired = false)]
		public SMDChangeJobSixUserData ChangeJobSixUserData
		{
			get { return _ChangeJobSixUserData; }
			set { _ChangeJobSixUserData = value; ChangeJobSixUserDataHasVal = true; }
		}
		public  bool ChangeJobSixUserDataSpecified
		{
			get { return ChangeJobSixUserData != null && this.ChangeJobSixUserDataHasVal; }
		}
		private bool LingGangXuLingDataHasVal = false;
		public SMDLingGangXuLing _LingGangXuLingData = default(SMDLingGangXuLing);
		[ProtoBuf.ProtoMember(140, IsRequired = false)]
		public SMDLingGangXuLing LingGangXuLingData
		{
			get { return _LingGangXuLingData; }
			set { _LingGangXuLingData = value; LingGangXuLingDataHasVal = true; }
		}
		public  bool LingGangXuLingDataSpecified
		{
			get { return LingGangXuLingData != null && this.LingGangXuLingDataHasVal; }
		}
		private bool JiLingDataHasVal = false;
		public SMDJiLingData _JiLingData = default(SMDJiLingData);
		[ProtoBuf.ProtoMember(141, IsRequired = false)]
		public SMDJiLingData JiLingData
		{
			get { return _JiLingData; }
			set { _JiLingData = value; JiLingDataHasVal = true; }
		}
		public  bool JiLingDataSpecified
		{
			get { return this.JiLingData != null && this.JiLingDataHasVal; }
		}
		/// <summary>
		/// AutoBindData at tag 142 is a plain list of ints.
		/// </summary>
		[global::ProtoBuf.ProtoMember(142, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> AutoBindData = new System.Collections.Generic.List<int>();
		/// <summary>
		/// Nested message at tag 143 with the usual two-part Specified test.
		/// </summary>
		private bool ShouHuangXiDataHasVal = false;
		public SMDShouHuanXiData _ShouHuangXiData = default(SMDShouHuanXiData);
		[ProtoBuf.ProtoMember(143, IsRequired = false)]
		public SMDShouHuanXiData ShouHuangXiData
		{
			get { return _ShouHuangXiData; }
			set { _ShouHuangXiData = value; ShouHuangXiDataHasVal = true; }
		}
		public  bool ShouHuangXiDataSpecified
		{
			get { return ShouHuangXiData != null && this.ShouHuangXiDataHasVal; }
		}
		/// <summary>
		/// EquipShenBingLevel, EquipBaoShiLevel and EquipGongZhenLevel at tags 144 to 146 are
		/// separate int lists. Their lengths are not checked against each other or against the
		/// other equip lists.
		/// </summary>
		[global::ProtoBuf.ProtoMember(144, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> EquipShenBingLevel = new System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(145, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> EquipBaoShiLevel = new System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(146, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> EquipGongZhenLevel = new System.Collections.Generic.List<int>();
		/// <summary>
		/// Nested messages at tags 147 to 149 follow the optional object pattern.
		/// </summary>
		private bool ShenZhuangDataHasVal = false;
		public SMDShenZhuangData _ShenZhuangData = default(SMDShenZhuangData);
		[ProtoBuf.ProtoMember(147, IsRequired = false)]
		public SMDShenZhuangData ShenZhuangData
		{
			get { return _ShenZhuangData; }
			set { _ShenZhuangData = value; ShenZhuangDataHasVal = true; }
		}
		public  bool ShenZhuangDataSpecified
		{
			get { return this.ShenZhuangData != null && this.ShenZhuangDataHasVal; }
		}
		private bool ShenShiDataHasVal = false;
		public SMDShenShiData _ShenShiData = default(SMDShenShiData);
		[ProtoBuf.ProtoMember(148, IsRequired = false)]
		public SMDShenShiData ShenShiData
		{
			get { return _ShenShiData; }
			set { _ShenShiData = value; ShenShiDataHasVal = true; }
		}
		public  bool ShenShiDataSpecified
		{
			get { return this.ShenShiData != null && this.ShenShiDataHasVal; }
		}
		private bool ShenZhiTelvarelDataHasVal = false;
		public SMDShenZhiTelvarelData _ShenZhiTelvarelData = default(SMDShenZhiTelvarelData);
		[ProtoBuf.ProtoMember(149, IsRequired = false)]
		public SMDShenZhiTelvarelData ShenZhiTelvarelData
		{
			get { return _ShenZhiTelvarelData; }
			set { _ShenZhiTelvarelData = value; ShenZhiTelvarelDataHasVal = true; }
		}
		public  bool ShenZhiTelvarelDataSpecified
		{
			get { return ShenZhiTelvarelData != null && this.ShenZhiTelvarelDataHasVal; }
		}
		/// <summary>
		/// A second list of the same element type as EquipActiveData at tag 115. Adding to one
		/// leaves the other unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(150, TypeName = "Shark.SMDEquipFavActiveUnit")]
		public System.Collections.Generic.List<SMDEquipFavActiveUnit> EquipFavActiveData = new System.Collections.Generic.List<SMDEquipFavActiveUnit>();
		/// <summary>
		/// An optional int at tag 151. It is stored without range checks and flagged even when set
		/// to 0.
		/// </summary>
		private bool CurrentFavIndexHasVal = false;
		public int _CurrentFavIndex = default(int);
		[ProtoBuf.ProtoMember(151, IsRequired = false)]
		public int CurrentFavIndex
		{
			get { return _CurrentFavIndex; }
			set { _CurrentFavIndex = value; CurrentFavIndexHasVal = true; }
		}
		public  bool CurrentFavIndexSpecified
		{
			get { var _ = this.CurrentFavIndex; return this.CurrentFavIndexHasVal; }
		}
		/// <summary>
		/// Nested messages at tags 152 to 157 are independent. Each is specified only after a
		/// non-null assignment through its property.
		/// </summary>
		private bool YuanShenDataHasVal = false;
		public SMDYuanShenData _YuanShenData = default(SMDYuanShenData);
		[ProtoBuf.ProtoMember(152, IsRequired = false)]
		public SMDYuanShenData YuanShenData
		{
			get { return _YuanShenData; }
			set { _YuanShenData = value; YuanShenDataHasVal = true; }
		}
		public  bool YuanShenDataSpecified
		{
			get { return this.YuanShenData != null && this.YuanShenDataHasVal; }
		}
		private bool LongTimeTickStructHasVal = false;
		public SMDLongTimeTickStruct _LongTimeTickStruct = default(SMDLongTimeTickStruct);
		[ProtoBuf.ProtoMember(153, IsRequired = false)]
		public SMDLongTimeTickStruct LongTimeTickStruct
		{
			get { return _LongTimeTickStruct; }
			set { _LongTimeTickStruct = value; LongTimeTickStructHasVal = true; }
		}
		public  bool LongTimeTickStructSpecified
		{
			get { return LongTimeTickStruct != null && this.LongTimeTickStructHasVal; }
		}
		private bool DreamlandHasVal = false;
		public SMDDreamland _Dreamland = default(SMDDreamland);
		[ProtoBuf.ProtoMember(154, IsRequired = false)]
		public SMDDreamland Dreamland
		{
			get { return _Dreamland; }
			set { _Dreamland = value; DreamlandHasVal = true; }
		}
		public  bool DreamlandSpecified
		{
			get { return Dreamland != null && this.DreamlandHasVal; }
		}
		private bool StarCraftUserDataHasVal = false;
		public SMDStarCraftUserData _StarCraftUserData = default(SMDStarCraftUserData);
		[ProtoBuf.ProtoMember(155, IsRequired = false)]
		public SMDStarCraftUserData StarCraftUserData
		{
			get { return _StarCraftUserData; }
			set { _StarCraftUserData = value; StarCraftUserDataHasVal = true; }
		}
		public  bool StarCraftUserDataSpecified
		{
			get { return StarCraftUserData != null && this.StarCraftUserDataHasVal; }
		}
		private bool ChangeJobEightUserDataHasVal = false;
		public SMDChangeJobEightUserData _ChangeJobEightUserData = default(SMDChangeJobEightUserData);
		[ProtoBuf.ProtoMember(156, IsRequired = false)]
		public SMDChangeJobEightUserData ChangeJobEightUserData
		{
			get { return _ChangeJobEightUserData; }
			set { _ChangeJobEightUserData = value; ChangeJobEightUserDataHasVal = true; }
		}
		public  bool ChangeJobEightUserDataSpecified
		{
			get { return ChangeJobEightUserData != null && this.ChangeJobEightUserDataHasVal; }
		}
		private bool OldGodDataHasVal = false;
		public SMDOldGodData _OldGodData = default(SMDOldGodData);
		[ProtoBuf.ProtoMember(157, IsRequired = false)]
		public SMDOldGodData OldGodData
		{
			get { return _OldGodData; }
			set { _OldGodData = value; OldGodDataHasVal = true; }
		}
		public  bool OldGodDataSpecified
		{
			get { return OldGodData != null && this.OldGodDataHasVal; }
		}
		/// <summary>
		/// A raw long at tag 158 with its own flag.
		/// </summary>
		private bool QiYuanBaoGeFreeEndTimeHasVal = false;
		public long _QiYuanBaoGeFreeEndTime = default(long);
		[ProtoBuf.ProtoMember(158, IsRequired = false)]
		public long QiYuanBaoGeFreeEndTime
		{
			get { return _QiYuanBaoGeFreeEndTime; }
			set { _QiYuanBaoGeFreeEndTime = value; QiYuanBaoGeFreeEndTimeHasVal = true; }
		}
		public  bool QiYuanBaoGeFreeEndTimeSpecified
		{
			get { var _ = this.QiYuanBaoGeFreeEndTime; return this.QiYuanBaoGeFreeEndTimeHasVal; }
		}
		/// <summary>
		/// Nested message at tag 159, the last object member in the class.
		/// </summary>
		private bool FanLiFuDataHasVal = false;
		public SMDFanLiFuData _FanLiFuData = default(SMDFanLiFuData);
		[ProtoBuf.ProtoMember(159, IsRequired = false)]
		public SMDFanLiFuData FanLiFuData
		{
			get { return _FanLiFuData; }
			set { _FanLiFuData = value; FanLiFuDataHasVal = true; }
		}
		public  bool FanLiFuDataSpecified
		{
			get { return FanLiFuData != null && this.FanLiFuDataHasVal; }
		}
		/// <summary>
		/// Tag 160 is the highest number in use. A new member needs a number not already taken
		/// here, or it will collide with an existing member on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(160, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> FittingLevel = new System.Collections.Generic.List<int>();
	}
}
