/*
 * Holds a flat set of numeric, boolean, string, nested-object and list values that protobuf-net
 * reads and writes as a single message. Every tagged scalar or object member is a property over a
 * public underscore backing field. Its setter stores the value and raises a private per-member
 * presence flag. The matching read-only Specified property reports that flag back to protobuf-net,
 * which writes a member only when it returns true. A value therefore reaches the wire only after
 * its setter has run, either in code or while a payload is being read. Reference-typed members
 * also need a non-null value to be written, and a new instance serializes to an empty payload.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Shark;

/// <summary>
/// protobuf-net maps each ProtoMember to its tag number. Tags 1 to 129 are each claimed exactly
/// once, and 25 and 28 belong to the two list fields rather than to properties. A new member needs
/// an unused tag above 129. Existing tags must keep their number and wire type, or readers built
/// against this layout will misdecode older or newer payloads.
/// </summary>
[ProtoContract]
[Message(96)]
public class GC_DetailAttribute_Other
{
	/// <summary>
	/// _HpMax and the other underscore fields are the storage that the tagged properties read and
	/// write. They carry no ProtoMember attribute, so protobuf-net never reads or writes them
	/// directly. Assigning one from outside stores the value but leaves its flag false, so the
	/// matching Specified stays false and the value is left out. For example, obj._Level = 30 and
	/// then serializing writes no tag 20, while obj.Level = 30 writes it.
	/// </summary>
	public long _HpMax;

	public int _PAttack;

	public int _MAttack;

	public int _PMDefence;

	public int _Critical;

	public int _Hit;

	public int _Miss;

	/// <summary>
	/// _AttackSpeed and _MoveSpeed are the only float storage; every other number here is int or
	/// long. Changing one of them to an integer type changes its wire type, so the property and
	/// every peer's layout must change together.
	/// </summary>
	public float _AttackSpeed;

	public float _MoveSpeed;

	public int _ElemAttack;

	public int _ElemDefence;

	public int _DamageIncPercent;

	public int _PMDamageDecPercent;

	public int _CritDamInc;

	public int _CritDamDec;

	public int _HuiXinHitRate;

	public int _HXDamageIncPercent;

	public int _MenPai;

	/// <summary>
	/// String storage starts as null, and UserNameSpecified treats null as absent even after the
	/// setter has run. An untouched instance therefore never writes tag 19.
	/// </summary>
	public string _UserName;

	public int _Level;

	public int _ObjId;

	public long _Guid;

	public int _TeamId;

	public int _TeamMemberCount;

	public bool _TeamMemberRequest;

	public int _CurrentTitle;

	public string _GuildName;

	public int _GuildPosition;

	public int _TattooLevel;

	public bool _AvatarColorChange;

	public int _BigLevel;

	public int _SmallLevel;

	public int _ClothModelId;

	public int _WeaponModelId;

	public int _ChangeJobLevel;

	public long _CombatPower;

	public int _AttackType;

	public long _PMAttack;

	public int _WingId;

	public int _Penetrate;

	public int _Tenacity;

	public int _DamageDec;

	public int _DamageInc;

	public int _ShanBiLv;

	public bool _GuildMemberRequest;

	public int _DamageIncPercent1;

	public int _DamageIncPercent2;

	public int _DamageIncPercent3;

	public int _DamageIncPercent4;

	public int _DamageIncPercent5;

	public int _DamageIncPercent6;

	public int _DamageIncPercent7;

	public int _DamageIncPercent8;

	public int _PMDamageDecPercent1;

	public int _PMDamageDecPercent2;

	public int _PMDamageDecPercent3;

	public int _PMDamageDecPercent4;

	public int _PMDamageDecPercent5;

	public int _PMDamageDecPercent6;

	public int _PMDamageDecPercent7;

	public int _BlockPercent;

	public int _BlockIncPerent;

	public int _BlockDecPercent;

	public int _PenetrationPercent;

	public int _ActivityAvatarId;

	public int _NormalBattleHealing;

	public int _SkillDamageDelPercent;

	public string _PartnerName;

	public int _DeCritical;

	public int _SkillDamageIncPercent;

	public int _AttackRecoverHp;

	public int _XuanMingAttack;

	public int _XuanMingDefence;

	public int _ChunYangAttack;

	public int _ChunYangDefence;

	public int _WuJiAttack;

	public int _WuJiDefence;

	public int _HeadPeiShiId;

	public int _XingHunSelectId;

	public int _BasePMDefence;

	/// <summary>
	/// Nested-object storage starts null, like the strings. protobuf-net writes it as an embedded
	/// message only when it is non-null and flagged. When reading, it hands the object it produced
	/// to the property setter, which raises the flag.
	/// </summary>
	public SMDKneadFaceFinalData _KneadFaceFinalData;

	public int _HairId;

	public int _Sex;

	public int _ShenTongPVP;

	public int _ShenTongPVE1;

	public int _ShenTongPVE2;

	public bool _IsRight;

	public int _RealmSuppressPercent;

	public int _RealmResistPercent;

	public int _PVPDamageIncPercent;

	public int _PVPDamageDecPercent;

	public int _XingHuoAttack;

	public int _XingHuoDefense;

	public int _XingHuiAttack;

	public int _XingHuiDefense;

	public int _XingHunAttack;

	public int _XingHunDefense;

	public int _XingHuoIncPercent;

	public int _XingHuiIncPercent;

	public int _XingHunIncPercent;

	public int _ShenWangZhanJiaAttack;

	public int _ShenWangZhanJiaDefense;

	public int _ShenWangZhanJiaDamInc;

	public int _GoldAttackIce;

	public int _GoldDefenceIce;

	public int _GoldAttackFire;

	public int _GoldDefenceFire;

	public int _GoldAttackThunder;

	public int _GoldDefenceThunder;

	public int _GoldAttackElectric;

	public int _GoldDefenceElectric;

	public int _GoldAttackForst;

	public int _GoldDefenceForst;

	public int _GoldAttackSnow;

	public int _GoldDefenceSnow;

	public int _ShenYuHitPercent;

	public int _ShenYuMissPercent;

	public int _ShenYuPercent;

	public int _ShenYuIncPercent;

	public int _ShenJiPercent;

	public int _ShenJiDelPercent;

	public int _ShenJiDamIncPercent;

	public int _ShenJiDamDelPercent;

	public int _HuiXinHitDecRate;

	public int _HuiXinDamageDecPercent;

	public int _HuaShenLevel;

	public SMDQQGameData _QQData;

	/// <summary>
	/// There is one presence flag per tagged property, and each starts false. Only that property's
	/// setter sets it true, and nothing in the class sets it back to false. Once assigned, a member
	/// stays marked present for the life of the object, even after being set back to 0.
	/// </summary>
	private bool HpMaxHasVal = false;

	private bool PAttackHasVal = false;

	private bool MAttackHasVal = false;

	private bool PMDefenceHasVal = false;

	private bool CriticalHasVal = false;

	private bool HitHasVal = false;

	private bool MissHasVal = false;

	private bool AttackSpeedHasVal = false;

	private bool MoveSpeedHasVal = false;

	private bool ElemAttackHasVal = false;

	private bool ElemDefenceHasVal = false;

	private bool DamageIncPercentHasVal = false;

	private bool PMDamageDecPercentHasVal = false;

	private bool CritDamIncHasVal = false;

	private bool CritDamDecHasVal = false;

	private bool HuiXinHitRateHasVal = false;

	private bool HXDamageIncPercentHasVal = false;

	private bool MenPaiHasVal = false;

	private bool UserNameHasVal = false;

	private bool LevelHasVal = false;

	private bool ObjIdHasVal = false;

	private bool GuidHasVal = false;

	private bool TeamIdHasVal = false;

	private bool TeamMemberCountHasVal = false;

	/// <summary>
	/// Repeated tag 25 has no flag or Specified property, because protobuf-net writes one entry per
	/// list item. An empty list contributes nothing to the payload. The initializer gives a
	/// constructed instance a non-null empty list. When a payload is merged into an existing
	/// instance, protobuf-net appends the decoded items to what the list already holds rather than
	/// replacing it.
	/// </summary>
	[ProtoMember(25, TypeName = "Shark.ChatShowEquip")]
	public List<ChatShowEquip> OtherEquipList = new List<ChatShowEquip>();

	/// <summary>
	/// Declaration order does not affect the wire format, because protobuf-net orders output by tag
	/// number. The list fields sitting among the flags change nothing, and a flag can be declared
	/// anywhere as long as its property's setter and Specified getter refer to it.
	/// </summary>
	private bool TeamMemberRequestHasVal = false;

	private bool CurrentTitleHasVal = false;

	/// <summary>
	/// Tag 28 behaves like tag 25: it is written item by item, empty by default, skipped when
	/// empty, and appended to when a payload is merged into an existing instance.
	/// </summary>
	[ProtoMember(28, TypeName = "Shark.AvatarColorInfo")]
	public List<AvatarColorInfo> AvatarColorInfo = new List<AvatarColorInfo>();

	private bool GuildNameHasVal = false;

	private bool GuildPositionHasVal = false;

	private bool TattooLevelHasVal = false;

	private bool AvatarColorChangeHasVal = false;

	private bool BigLevelHasVal = false;

	private bool SmallLevelHasVal = false;

	private bool ClothModelIdHasVal = false;

	private bool WeaponModelIdHasVal = false;

	private bool ChangeJobLevelHasVal = false;

	private bool CombatPowerHasVal = false;

	private bool AttackTypeHasVal = false;

	private bool PMAttackHasVal = false;

	private bool WingIdHasVal = false;

	private bool PenetrateHasVal = false;

	private bool TenacityHasVal = false;

	private bool DamageDecHasVal = false;

	private bool DamageIncHasVal = false;

	private bool ShanBiLvHasVal = false;

	private bool GuildMemberRequestHasVal = false;

	private bool DamageIncPercent1HasVal = false;

	private bool DamageIncPercent2HasVal = false;

	private bool DamageIncPercent3HasVal = false;

	private bool DamageIncPercent4HasVal = false;

	private bool DamageIncPercent5HasVal = false;

	private bool DamageIncPercent6HasVal = false;

	private bool DamageIncPercent7HasVal = false;

	private bool DamageIncPercent8HasVal = false;

	private bool PMDamageDecPercent1HasVal = false;

	private bool PMDamageDecPercent2HasVal = false;

	private bool PMDamageDecPercent3HasVal = false;

	private bool PMDamageDecPercent4HasVal = false;

	private bool PMDamageDecPercent5HasVal = false;

	private bool PMDamageDecPercent6HasVal = false;

	private bool PMDamageDecPercent7HasVal = false;

	private bool BlockPercentHasVal = false;

	private bool BlockIncPerentHasVal = false;

	private bool BlockDecPercentHasVal = false;

	private bool PenetrationPercentHasVal = false;

	private bool ActivityAvatarIdHasVal = false;

	private bool NormalBattleHealingHasVal = false;

	private bool SkillDamageDelPercentHasVal = false;

	private bool PartnerNameHasVal = false;

	private bool DeCriticalHasVal = false;

	private bool SkillDamageIncPercentHasVal = false;

	private bool AttackRecoverHpHasVal = false;

	private bool XuanMingAttackHasVal = false;

	private bool XuanMingDefenceHasVal = false;

	private bool ChunYangAttackHasVal = false;

	private bool ChunYangDefenceHasVal = false;

	private bool WuJiAttackHasVal = false;

	private bool WuJiDefenceHasVal = false;

	private bool HeadPeiShiIdHasVal = false;

	private bool XingHunSelectIdHasVal = false;

	private bool BasePMDefenceHasVal = false;

	private bool KneadFaceFinalDataHasVal = false;

	private bool HairIdHasVal = false;

	private bool SexHasVal = false;

	private bool ShenTongPVPHasVal = false;

	private bool ShenTongPVE1HasVal = false;

	private bool ShenTongPVE2HasVal = false;

	private bool IsRightHasVal = false;

	private bool RealmSuppressPercentHasVal = false;

	private bool RealmResistPercentHasVal = false;

	private bool PVPDamageIncPercentHasVal = false;

	private bool PVPDamageDecPercentHasVal = false;

	private bool XingHuoAttackHasVal = false;

	private bool XingHuoDefenseHasVal = false;

	private bool XingHuiAttackHasVal = false;

	private bool XingHuiDefenseHasVal = false;

	private bool XingHunAttackHasVal = false;

	private bool XingHunDefenseHasVal = false;

	private bool XingHuoIncPercentHasVal = false;

	private bool XingHuiIncPercentHasVal = false;

	private bool XingHunIncPercentHasVal = false;

	private bool ShenWangZhanJiaAttackHasVal = false;

	private bool ShenWangZhanJiaDefenseHasVal = false;

	private bool ShenWangZhanJiaDamIncHasVal = false;

	private bool GoldAttackIceHasVal = false;

	private bool GoldDefenceIceHasVal = false;

	private bool GoldAttackFireHasVal = false;

	private bool GoldDefenceFireHasVal = false;

	private bool GoldAttackThunderHasVal = false;

	private bool GoldDefenceThunderHasVal = false;

	private bool GoldAttackElectricHasVal = false;

	private bool GoldDefenceElectricHasVal = false;

	private bool GoldAttackForstHasVal = false;

	private bool GoldDefenceForstHasVal = false;

	private bool GoldAttackSnowHasVal = false;

	private bool GoldDefenceSnowHasVal = false;

	private bool ShenYuHitPercentHasVal = false;

	private bool ShenYuMissPercentHasVal = false;

	private bool ShenYuPercentHasVal = false;

	private bool ShenYuIncPercentHasVal = false;

	private bool ShenJiPercentHasVal = false;

	private bool ShenJiDelPercentHasVal = false;

	private bool ShenJiDamIncPercentHasVal = false;

	private bool ShenJiDamDelPercentHasVal = false;

	private bool HuiXinHitDecRateHasVal = false;

	private bool HuiXinDamageDecPercentHasVal = false;

	private bool HuaShenLevelHasVal = false;

	private bool QQDataHasVal = false;

	/// <summary>
	/// Tag 1, a long written as a varint by protobuf-net's default encoding. For example, setting
	/// HpMax = 0 on a new instance sets HpMaxHasVal to true, so HpMaxSpecified is true and tag 1 is
	/// written with value 0. An untouched instance omits tag 1, and a reader then sees the same 0
	/// but with HpMaxSpecified false.
	/// </summary>
	[ProtoMember(1, IsRequired = false)]
	public long HpMax
	{
		get
		{
			return _HpMax;
		}
		set
		{
			_HpMax = value;
			// The flag is raised for any value, including 0 and negative numbers, so presence
			// never depends on what was stored.
			HpMaxHasVal = true;
		}
	}

	/// <summary>
	/// protobuf-net looks for a bool property named after the member plus Specified and skips
	/// writing the member when it returns false. The result here is the presence flag alone. With
	/// no setter, this property cannot be used to clear presence; only the backing flag could.
	/// </summary>
	public bool HpMaxSpecified
	{
		get
		{
			_ = HpMax;
			return HpMaxHasVal;
		}
	}

	/// <summary>
	/// Tag 2, an int written as a varint. Under protobuf-net's default encoding a negative int is
	/// sign-extended to 64 bits and takes ten bytes. So -1 costs ten bytes on the wire, while 100
	/// costs one.
	/// </summary>
	[ProtoMember(2, IsRequired = false)]
	public int PAttack
	{
		get
		{
			return _PAttack;
		}
		set
		{
			_PAttack = value;
			PAttackHasVal = true;
		}
	}

	public bool PAttackSpecified
	{
		get
		{
			_ = PAttack;
			return PAttackHasVal;
		}
	}

	[ProtoMember(3, IsRequired = false)]
	public int MAttack
	{
		get
		{
			return _MAttack;
		}
		set
		{
			_MAttack = value;
			MAttackHasVal = true;
		}
	}

	public bool MAttackSpecified
	{
		get
		{
			_ = MAttack;
			return MAttackHasVal;
		}
	}

	[ProtoMember(4, IsRequired = false)]
	public int PMDefence
	{
		get
		{
			return _PMDefence;
		}
		set
		{
			_PMDefence = value;
			PMDefenceHasVal = true;
		}
	}

	public bool PMDefenceSpecified
	{
		get
		{
			_ = PMDefence;
			return PMDefenceHasVal;
		}
	}

	[ProtoMember(5, IsRequired = false)]
	public int Critical
	{
		get
		{
			return _Critical;
		}
		set
		{
			_Critical = value;
			CriticalHasVal = true;
		}
	}

	public bool CriticalSpecified
	{
		get
		{
			_ = Critical;
			return CriticalHasVal;
		}
	}

	[ProtoMember(6, IsRequired = false)]
	public int Hit
	{
		get
		{
			return _Hit;
		}
		set
		{
			_Hit = value;
			HitHasVal = true;
		}
	}

	public bool HitSpecified
	{
		get
		{
			_ = Hit;
			return HitHasVal;
		}
	}

	[ProtoMember(7, IsRequired = false)]
	public int Miss
	{
		get
		{
			return _Miss;
		}
		set
		{
			_Miss = value;
			MissHasVal = true;
		}
	}

	public bool MissSpecified
	{
		get
		{
			_ = Miss;
			return MissHasVal;
		}
	}

	/// <summary>
	/// Tag 8 float, which protobuf-net writes as a fixed four-byte value rather than a varint. A
	/// peer that declares this tag as an integer would misread it, so both ends must agree on the
	/// type.
	/// </summary>
	[ProtoMember(8, IsRequired = false)]
	public float AttackSpeed
	{
		get
		{
			return _AttackSpeed;
		}
		set
		{
			_AttackSpeed = value;
			AttackSpeedHasVal = true;
		}
	}

	public bool AttackSpeedSpecified
	{
		get
		{
			_ = AttackSpeed;
			return AttackSpeedHasVal;
		}
	}

	[ProtoMember(9, IsRequired = false)]
	public float MoveSpeed
	{
		get
		{
			return _MoveSpeed;
		}
		set
		{
			_MoveSpeed = value;
			MoveSpeedHasVal = true;
		}
	}

	public bool MoveSpeedSpecified
	{
		get
		{
			_ = MoveSpeed;
			return MoveSpeedHasVal;
		}
	}

	[ProtoMember(10, IsRequired = false)]
	public int ElemAttack
	{
		get
		{
			return _ElemAttack;
		}
		set
		{
			_ElemAttack = value;
			ElemAttackHasVal = true;
		}
	}

	public bool ElemAttackSpecified
	{
		get
		{
			_ = ElemAttack;
			return ElemAttackHasVal;
		}
	}

	[ProtoMember(11, IsRequired = false)]
	public int ElemDefence
	{
		get
		{
			return _ElemDefence;
		}
		set
		{
			_ElemDefence = value;
			ElemDefenceHasVal = true;
		}
	}

	public bool ElemDefenceSpecified
	{
		get
		{
			_ = ElemDefence;
			return ElemDefenceHasVal;
		}
	}

	[ProtoMember(12, IsRequired = false)]
	public int DamageIncPercent
	{
		get
		{
			return _DamageIncPercent;
		}
		set
		{
			_DamageIncPercent = value;
			DamageIncPercentHasVal = true;
		}
	}

	public bool DamageIncPercentSpecified
	{
		get
		{
			_ = DamageIncPercent;
			return DamageIncPercentHasVal;
		}
	}

	[ProtoMember(13, IsRequired = false)]
	public int PMDamageDecPercent
	{
		get
		{
			return _PMDamageDecPercent;
		}
		set
		{
			_PMDamageDecPercent = value;
			PMDamageDecPercentHasVal = true;
		}
	}

	public bool PMDamageDecPercentSpecified
	{
		get
		{
			_ = PMDamageDecPercent;
			return PMDamageDecPercentHasVal;
		}
	}

	[ProtoMember(14, IsRequired = false)]
	public int CritDamInc
	{
		get
		{
			return _CritDamInc;
		}
		set
		{
			_CritDamInc = value;
			CritDamIncHasVal = true;
		}
	}

	public bool CritDamIncSpecified
	{
		get
		{
			_ = CritDamInc;
			return CritDamIncHasVal;
		}
	}

	[ProtoMember(15, IsRequired = false)]
	public int CritDamDec
	{
		get
		{
			return _CritDamDec;
		}
		set
		{
			_CritDamDec = value;
			CritDamDecHasVal = true;
		}
	}

	public bool CritDamDecSpecified
	{
		get
		{
			_ = CritDamDec;
			return CritDamDecHasVal;
		}
	}

	/// <summary>
	/// HuiXinHitRate at tag 16 is the first member whose field key needs two bytes. The key is the
	/// tag shifted left three bits plus the wire type, and 16 &lt;&lt; 3 = 128, which exceeds the
	/// 127 that one varint byte holds. Tags 1 to 15 above this each take a one-byte key.
	/// </summary>
	[ProtoMember(16, IsRequired = false)]
	public int HuiXinHitRate
	{
		get
		{
			return _HuiXinHitRate;
		}
		set
		{
			_HuiXinHitRate = value;
			HuiXinHitRateHasVal = true;
		}
	}

	public bool HuiXinHitRateSpecified
	{
		get
		{
			_ = HuiXinHitRate;
			return HuiXinHitRateHasVal;
		}
	}

	[ProtoMember(17, IsRequired = false)]
	public int HXDamageIncPercent
	{
		get
		{
			return _HXDamageIncPercent;
		}
		set
		{
			_HXDamageIncPercent = value;
			HXDamageIncPercentHasVal = true;
		}
	}

	public bool HXDamageIncPercentSpecified
	{
		get
		{
			_ = HXDamageIncPercent;
			return HXDamageIncPercentHasVal;
		}
	}

	[ProtoMember(18, IsRequired = false)]
	public int MenPai
	{
		get
		{
			return _MenPai;
		}
		set
		{
			_MenPai = value;
			MenPaiHasVal = true;
		}
	}

	public bool MenPaiSpecified
	{
		get
		{
			_ = MenPai;
			return MenPaiHasVal;
		}
	}

	/// <summary>
	/// Tag 19, a string encoded as UTF-8 on the wire. Assigning null still raises UserNameHasVal,
	/// so the Specified getter below must check for null as well.
	/// </summary>
	[ProtoMember(19, IsRequired = false)]
	public string UserName
	{
		get
		{
			return _UserName;
		}
		set
		{
			_UserName = value;
			UserNameHasVal = true;
		}
	}

	/// <summary>
	/// Unlike the value-type checks, this one needs both a non-null string and the flag. For
	/// example, setting UserName = "x" and then UserName = null leaves UserNameHasVal true but
	/// returns false here, so tag 19 is omitted. On a decoded object, true means tag 19 was in the
	/// payload.
	/// </summary>
	public bool UserNameSpecified
	{
		get
		{
			if (UserName != null)
			{
				return UserNameHasVal;
			}
			return false;
		}
	}

	/// <summary>
	/// Tag 20. A reader that only looks at the decoded Level cannot tell an absent tag from a sent
	/// 0. LevelSpecified on the decoded object can, because protobuf-net calls the setter only for
	/// tags present in the payload.
	/// </summary>
	[ProtoMember(20, IsRequired = false)]
	public int Level
	{
		get
		{
			return _Level;
		}
		set
		{
			_Level = value;
			LevelHasVal = true;
		}
	}

	public bool LevelSpecified
	{
		get
		{
			_ = Level;
			return LevelHasVal;
		}
	}

	[ProtoMember(21, IsRequired = false)]
	public int ObjId
	{
		get
		{
			return _ObjId;
		}
		set
		{
			_ObjId = value;
			ObjIdHasVal = true;
		}
	}

	public bool ObjIdSpecified
	{
		get
		{
			_ = ObjId;
			return ObjIdHasVal;
		}
	}

	/// <summary>
	/// Tag 22 holds a long despite the name. Inside this class the simple name Guid binds to this
	/// property, so any code added here that needs the System.Guid type must write that type out in
	/// full.
	/// </summary>
	[ProtoMember(22, IsRequired = false)]
	public long Guid
	{
		get
		{
			return _Guid;
		}
		set
		{
			_Guid = value;
			GuidHasVal = true;
		}
	}

	public bool GuidSpecified
	{
		get
		{
			_ = Guid;
			return GuidHasVal;
		}
	}

	[ProtoMember(23, IsRequired = false)]
	public int TeamId
	{
		get
		{
			return _TeamId;
		}
		set
		{
			_TeamId = value;
			TeamIdHasVal = true;
		}
	}

	public bool TeamIdSpecified
	{
		get
		{
			_ = TeamId;
			return TeamIdHasVal;
		}
	}

	[ProtoMember(24, IsRequired = false)]
	public int TeamMemberCount
	{
		get
		{
			return _TeamMemberCount;
		}
		set
		{
			_TeamMemberCount = value;
			TeamMemberCountHasVal = true;
		}
	}

	public bool TeamMemberCountSpecified
	{
		get
		{
			_ = TeamMemberCount;
			return TeamMemberCountHasVal;
		}
	}

	/// <summary>
	/// Tag 26 follows 24 because 25 belongs to OtherEquipList. A bool goes out as a one-byte varint
	/// 0 or 1, and false is written once the setter has run.
	/// </summary>
	[ProtoMember(26, IsRequired = false)]
	public bool TeamMemberRequest
	{
		get
		{
			return _TeamMemberRequest;
		}
		set
		{
			_TeamMemberRequest = value;
			TeamMemberRequestHasVal = true;
		}
	}

	public bool TeamMemberRequestSpecified
	{
		get
		{
			_ = TeamMemberRequest;
			return TeamMemberRequestHasVal;
		}
	}

	[ProtoMember(27, IsRequired = false)]
	public int CurrentTitle
	{
		get
		{
			return _CurrentTitle;
		}
		set
		{
			_CurrentTitle = value;
			CurrentTitleHasVal = true;
		}
	}

	public bool CurrentTitleSpecified
	{
		get
		{
			_ = CurrentTitle;
			return CurrentTitleHasVal;
		}
	}

	/// <summary>
	/// Tag 29 comes after list tag 28 and follows the same null rule as UserName: assigning null
	/// raises the flag, but the Specified getter still reports absent.
	/// </summary>
	[ProtoMember(29, IsRequired = false)]
	public string GuildName
	{
		get
		{
			return _GuildName;
		}
		set
		{
			_GuildName = value;
			GuildNameHasVal = true;
		}
	}

	/// <summary>
	/// Returns true only for a non-null GuildName whose setter has run. Both a decoded payload
	/// without tag 29 and a local assignment of null give false.
	/// </summary>
	public bool GuildNameSpecified
	{
		get
		{
			if (GuildName != null)
			{
				return GuildNameHasVal;
			}
			return false;
		}
	}

	[ProtoMember(30, IsRequired = false)]
	public int GuildPosition
	{
		get
		{
			return _GuildPosition;
		}
		set
		{
			_GuildPosition = value;
			GuildPositionHasVal = true;
		}
	}

	public bool GuildPositionSpecified
	{
		get
		{
			_ = GuildPosition;
			return GuildPositionHasVal;
		}
	}

	[ProtoMember(31, IsRequired = false)]
	public int TattooLevel
	{
		get
		{
			return _TattooLevel;
		}
		set
		{
			_TattooLevel = value;
			TattooLevelHasVal = true;
		}
	}

	public bool TattooLevelSpecified
	{
		get
		{
			_ = TattooLevel;
			return TattooLevelHasVal;
		}
	}

	[ProtoMember(32, IsRequired = false)]
	public bool AvatarColorChange
	{
		get
		{
			return _AvatarColorChange;
		}
		set
		{
			_AvatarColorChange = value;
			AvatarColorChangeHasVal = true;
		}
	}

	public bool AvatarColorChangeSpecified
	{
		get
		{
			_ = AvatarColorChange;
			return AvatarColorChangeHasVal;
		}
	}

	[ProtoMember(33, IsRequired = false)]
	public int BigLevel
	{
		get
		{
			return _BigLevel;
		}
		set
		{
			_BigLevel = value;
			BigLevelHasVal = true;
		}
	}

	public bool BigLevelSpecified
	{
		get
		{
			_ = BigLevel;
			return BigLevelHasVal;
		}
	}

	[ProtoMember(34, IsRequired = false)]
	public int SmallLevel
	{
		get
		{
			return _SmallLevel;
		}
		set
		{
			_SmallLevel = value;
			SmallLevelHasVal = true;
		}
	}

	public bool SmallLevelSpecified
	{
		get
		{
			_ = SmallLevel;
			return SmallLevelHasVal;
		}
	}

	[ProtoMember(35, IsRequired = false)]
	public int ClothModelId
	{
		get
		{
			return _ClothModelId;
		}
		set
		{
			_ClothModelId = value;
			ClothModelIdHasVal = true;
		}
	}

	public bool ClothModelIdSpecified
	{
		get
		{
			_ = ClothModelId;
			return ClothModelIdHasVal;
		}
	}

	[ProtoMember(36, IsRequired = false)]
	public int WeaponModelId
	{
		get
		{
			return _WeaponModelId;
		}
		set
		{
			_WeaponModelId = value;
			WeaponModelIdHasVal = true;
		}
	}

	public bool WeaponModelIdSpecified
	{
		get
		{
			_ = WeaponModelId;
			return WeaponModelIdHasVal;
		}
	}

	[ProtoMember(37, IsRequired = false)]
	public int ChangeJobLevel
	{
		get
		{
			return _ChangeJobLevel;
		}
		set
		{
			_ChangeJobLevel = value;
			ChangeJobLevelHasVal = true;
		}
	}

	public bool ChangeJobLevelSpecified
	{
		get
		{
			_ = ChangeJobLevel;
			return ChangeJobLevelHasVal;
		}
	}

	/// <summary>
	/// Tag 38. Like the other long members HpMax, Guid and PMAttack, it can take up to ten varint
	/// bytes. For example, 1000000 needs three bytes: each byte carries seven bits, and 2^14 =
	/// 16384 &lt; 1000000 &lt; 2^21 = 2097152.
	/// </summary>
	[ProtoMember(38, IsRequired = false)]
	public long CombatPower
	{
		get
		{
			return _CombatPower;
		}
		set
		{
			_CombatPower = value;
			CombatPowerHasVal = true;
		}
	}

	public bool CombatPowerSpecified
	{
		get
		{
			_ = CombatPower;
			return CombatPowerHasVal;
		}
	}

	[ProtoMember(39, IsRequired = false)]
	public int AttackType
	{
		get
		{
			return _AttackType;
		}
		set
		{
			_AttackType = value;
			AttackTypeHasVal = true;
		}
	}

	public bool AttackTypeSpecified
	{
		get
		{
			_ = AttackType;
			return AttackTypeHasVal;
		}
	}

	[ProtoMember(40, IsRequired = false)]
	public long PMAttack
	{
		get
		{
			return _PMAttack;
		}
		set
		{
			_PMAttack = value;
			PMAttackHasVal = true;
		}
	}

	public bool PMAttackSpecified
	{
		get
		{
			_ = PMAttack;
			return PMAttackHasVal;
		}
	}

	[ProtoMember(41, IsRequired = false)]
	public int WingId
	{
		get
		{
			return _WingId;
		}
		set
		{
			_WingId = value;
			WingIdHasVal = true;
		}
	}

	public bool WingIdSpecified
	{
		get
		{
			_ = WingId;
			return WingIdHasVal;
		}
	}

	[ProtoMember(42, IsRequired = false)]
	public int Penetrate
	{
		get
		{
			return _Penetrate;
		}
		set
		{
			_Penetrate = value;
			PenetrateHasVal = true;
		}
	}

	public bool PenetrateSpecified
	{
		get
		{
			_ = Penetrate;
			return PenetrateHasVal;
		}
	}

	[ProtoMember(43, IsRequired = false)]
	public int Tenacity
	{
		get
		{
			return _Tenacity;
		}
		set
		{
			_Tenacity = value;
			TenacityHasVal = true;
		}
	}

	public bool TenacitySpecified
	{
		get
		{
			_ = Tenacity;
			return TenacityHasVal;
		}
	}

	[ProtoMember(44, IsRequired = false)]
	public int DamageDec
	{
		get
		{
			return _DamageDec;
		}
		set
		{
			_DamageDec = value;
			DamageDecHasVal = true;
		}
	}

	public bool DamageDecSpecified
	{
		get
		{
			_ = DamageDec;
			return DamageDecHasVal;
		}
	}

	[ProtoMember(45, IsRequired = false)]
	public int DamageInc
	{
		get
		{
			return _DamageInc;
		}
		set
		{
			_DamageInc = value;
			DamageIncHasVal = true;
		}
	}

	public bool DamageIncSpecified
	{
		get
		{
			_ = DamageInc;
			return DamageIncHasVal;
		}
	}

	[ProtoMember(46, IsRequired = false)]
	public int ShanBiLv
	{
		get
		{
			return _ShanBiLv;
		}
		set
		{
			_ShanBiLv = value;
			ShanBiLvHasVal = true;
		}
	}

	public bool ShanBiLvSpecified
	{
		get
		{
			_ = ShanBiLv;
			return ShanBiLvHasVal;
		}
	}

	[ProtoMember(47, IsRequired = false)]
	public bool GuildMemberRequest
	{
		get
		{
			return _GuildMemberRequest;
		}
		set
		{
			_GuildMemberRequest = value;
			GuildMemberRequestHasVal = true;
		}
	}

	public bool GuildMemberRequestSpecified
	{
		get
		{
			_ = GuildMemberRequest;
			return GuildMemberRequestHasVal;
		}
	}

	/// <summary>
	/// Tags 48 to 55 hold the eight numbered DamageIncPercent entries. Each has its own storage and
	/// flag, separate from the unnumbered DamageIncPercent at tag 12. Setting one of them marks
	/// only that one present and leaves tag 12 and the rest absent.
	/// </summary>
	[ProtoMember(48, IsRequired = false)]
	public int DamageIncPercent1
	{
		get
		{
			return _DamageIncPercent1;
		}
		set
		{
			_DamageIncPercent1 = value;
			DamageIncPercent1HasVal = true;
		}
	}

	public bool DamageIncPercent1Specified
	{
		get
		{
			_ = DamageIncPercent1;
			return DamageIncPercent1HasVal;
		}
	}

	[ProtoMember(49, IsRequired = false)]
	public int DamageIncPercent2
	{
		get
		{
			return _DamageIncPercent2;
		}
		set
		{
			_DamageIncPercent2 = value;
			DamageIncPercent2HasVal = true;
		}
	}

	public bool DamageIncPercent2Specified
	{
		get
		{
			_ = DamageIncPercent2;
			return DamageIncPercent2HasVal;
		}
	}

	[ProtoMember(50, IsRequired = false)]
	public int DamageIncPercent3
	{
		get
		{
			return _DamageIncPercent3;
		}
		set
		{
			_DamageIncPercent3 = value;
			DamageIncPercent3HasVal = true;
		}
	}

	public bool DamageIncPercent3Specified
	{
		get
		{
			_ = DamageIncPercent3;
			return DamageIncPercent3HasVal;
		}
	}

	[ProtoMember(51, IsRequired = false)]
	public int DamageIncPercent4
	{
		get
		{
			return _DamageIncPercent4;
		}
		set
		{
			_DamageIncPercent4 = value;
			DamageIncPercent4HasVal = true;
		}
	}

	public bool DamageIncPercent4Specified
	{
		get
		{
			_ = DamageIncPercent4;
			return DamageIncPercent4HasVal;
		}
	}

	[ProtoMember(52, IsRequired = false)]
	public int DamageIncPercent5
	{
		get
		{
			return _DamageIncPercent5;
		}
		set
		{
			_DamageIncPercent5 = value;
			DamageIncPercent5HasVal = true;
		}
	}

	public bool DamageIncPercent5Specified
	{
		get
		{
			_ = DamageIncPercent5;
			return DamageIncPercent5HasVal;
		}
	}

	[ProtoMember(53, IsRequired = false)]
	public int DamageIncPercent6
	{
		get
		{
			return _DamageIncPercent6;
		}
		set
		{
			_DamageIncPercent6 = value;
			DamageIncPercent6HasVal = true;
		}
	}

	public bool DamageIncPercent6Specified
	{
		get
		{
			_ = DamageIncPercent6;
			return DamageIncPercent6HasVal;
		}
	}

	[ProtoMember(54, IsRequired = false)]
	public int DamageIncPercent7
	{
		get
		{
			return _DamageIncPercent7;
		}
		set
		{
			_DamageIncPercent7 = value;
			DamageIncPercent7HasVal = true;
		}
	}

	public bool DamageIncPercent7Specified
	{
		get
		{
			_ = DamageIncPercent7;
			return DamageIncPercent7HasVal;
		}
	}

	[ProtoMember(55, IsRequired = false)]
	public int DamageIncPercent8
	{
		get
		{
			return _DamageIncPercent8;
		}
		set
		{
			_DamageIncPercent8 = value;
			DamageIncPercent8HasVal = true;
		}
	}

	public bool DamageIncPercent8Specified
	{
		get
		{
			_ = DamageIncPercent8;
			return DamageIncPercent8HasVal;
		}
	}

	/// <summary>
	/// Tags 56 to 62 hold seven numbered PMDamageDecPercent entries beside the unnumbered one at
	/// tag 13. They share no state: setting PMDamageDecPercent does not copy its value into any
	/// numbered entry or mark one present.
	/// </summary>
	[ProtoMember(56, IsRequired = false)]
	public int PMDamageDecPercent1
	{
		get
		{
			return _PMDamageDecPercent1;
		}
		set
		{
			_PMDamageDecPercent1 = value;
			PMDamageDecPercent1HasVal = true;
		}
	}

	public bool PMDamageDecPercent1Specified
	{
		get
		{
			_ = PMDamageDecPercent1;
			return PMDamageDecPercent1HasVal;
		}
	}

	[ProtoMember(57, IsRequired = false)]
	public int PMDamageDecPercent2
	{
		get
		{
			return _PMDamageDecPercent2;
		}
		set
		{
			_PMDamageDecPercent2 = value;
			PMDamageDecPercent2HasVal = true;
		}
	}

	public bool PMDamageDecPercent2Specified
	{
		get
		{
			_ = PMDamageDecPercent2;
			return PMDamageDecPercent2HasVal;
		}
	}

	[ProtoMember(58, IsRequired = false)]
	public int PMDamageDecPercent3
	{
		get
		{
			return _PMDamageDecPercent3;
		}
		set
		{
			_PMDamageDecPercent3 = value;
			PMDamageDecPercent3HasVal = true;
		}
	}

	public bool PMDamageDecPercent3Specified
	{
		get
		{
			_ = PMDamageDecPercent3;
			return PMDamageDecPercent3HasVal;
		}
	}

	[ProtoMember(59, IsRequired = false)]
	public int PMDamageDecPercent4
	{
		get
		{
			return _PMDamageDecPercent4;
		}
		set
		{
			_PMDamageDecPercent4 = value;
			PMDamageDecPercent4HasVal = true;
		}
	}

	public bool PMDamageDecPercent4Specified
	{
		get
		{
			_ = PMDamageDecPercent4;
			return PMDamageDecPercent4HasVal;
		}
	}

	[ProtoMember(60, IsRequired = false)]
	public int PMDamageDecPercent5
	{
		get
		{
			return _PMDamageDecPercent5;
		}
		set
		{
			_PMDamageDecPercent5 = value;
			PMDamageDecPercent5HasVal = true;
		}
	}

	public bool PMDamageDecPercent5Specified
	{
		get
		{
			_ = PMDamageDecPercent5;
			return PMDamageDecPercent5HasVal;
		}
	}

	[ProtoMember(61, IsRequired = false)]
	public int PMDamageDecPercent6
	{
		get
		{
			return _PMDamageDecPercent6;
		}
		set
		{
			_PMDamageDecPercent6 = value;
			PMDamageDecPercent6HasVal = true;
		}
	}

	public bool PMDamageDecPercent6Specified
	{
		get
		{
			_ = PMDamageDecPercent6;
			return PMDamageDecPercent6HasVal;
		}
	}

	[ProtoMember(62, IsRequired = false)]
	public int PMDamageDecPercent7
	{
		get
		{
			return _PMDamageDecPercent7;
		}
		set
		{
			_PMDamageDecPercent7 = value;
			PMDamageDecPercent7HasVal = true;
		}
	}

	public bool PMDamageDecPercent7Specified
	{
		get
		{
			_ = PMDamageDecPercent7;
			return PMDamageDecPercent7HasVal;
		}
	}

	[ProtoMember(63, IsRequired = false)]
	public int BlockPercent
	{
		get
		{
			return _BlockPercent;
		}
		set
		{
			_BlockPercent = value;
			BlockPercentHasVal = true;
		}
	}

	public bool BlockPercentSpecified
	{
		get
		{
			_ = BlockPercent;
			return BlockPercentHasVal;
		}
	}

	/// <summary>
	/// Tag 64. The property, the flag and the Specified property all share this spelling.
	/// protobuf-net finds the Specified property by the exact member name plus Specified, so
	/// renaming this property without renaming BlockIncPerentSpecified breaks the pairing.
	/// protobuf-net then decides on its own whether to write the value.
	/// </summary>
	[ProtoMember(64, IsRequired = false)]
	public int BlockIncPerent
	{
		get
		{
			return _BlockIncPerent;
		}
		set
		{
			_BlockIncPerent = value;
			BlockIncPerentHasVal = true;
		}
	}

	public bool BlockIncPerentSpecified
	{
		get
		{
			_ = BlockIncPerent;
			return BlockIncPerentHasVal;
		}
	}

	[ProtoMember(65, IsRequired = false)]
	public int BlockDecPercent
	{
		get
		{
			return _BlockDecPercent;
		}
		set
		{
			_BlockDecPercent = value;
			BlockDecPercentHasVal = true;
		}
	}

	public bool BlockDecPercentSpecified
	{
		get
		{
			_ = BlockDecPercent;
			return BlockDecPercentHasVal;
		}
	}

	[ProtoMember(66, IsRequired = false)]
	public int PenetrationPercent
	{
		get
		{
			return _PenetrationPercent;
		}
		set
		{
			_PenetrationPercent = value;
			PenetrationPercentHasVal = true;
		}
	}

	public bool PenetrationPercentSpecified
	{
		get
		{
			_ = PenetrationPercent;
			return PenetrationPercentHasVal;
		}
	}

	[ProtoMember(67, IsRequired = false)]
	public int ActivityAvatarId
	{
		get
		{
			return _ActivityAvatarId;
		}
		set
		{
			_ActivityAvatarId = value;
			ActivityAvatarIdHasVal = true;
		}
	}

	public bool ActivityAvatarIdSpecified
	{
		get
		{
			_ = ActivityAvatarId;
			return ActivityAvatarIdHasVal;
		}
	}

	[ProtoMember(68, IsRequired = false)]
	public int NormalBattleHealing
	{
		get
		{
			return _NormalBattleHealing;
		}
		set
		{
			_NormalBattleHealing = value;
			NormalBattleHealingHasVal = true;
		}
	}

	public bool NormalBattleHealingSpecified
	{
		get
		{
			_ = NormalBattleHealing;
			return NormalBattleHealingHasVal;
		}
	}

	[ProtoMember(69, IsRequired = false)]
	public int SkillDamageDelPercent
	{
		get
		{
			return _SkillDamageDelPercent;
		}
		set
		{
			_SkillDamageDelPercent = value;
			SkillDamageDelPercentHasVal = true;
		}
	}

	public bool SkillDamageDelPercentSpecified
	{
		get
		{
			_ = SkillDamageDelPercent;
			return SkillDamageDelPercentHasVal;
		}
	}

	/// <summary>
	/// Tag 70, another nullable string. Its presence depends on both the flag and a non-null value,
	/// as with UserName and GuildName.
	/// </summary>
	[ProtoMember(70, IsRequired = false)]
	public string PartnerName
	{
		get
		{
			return _PartnerName;
		}
		set
		{
			_PartnerName = value;
			PartnerNameHasVal = true;
		}
	}

	/// <summary>
	/// Null wins over the flag: a PartnerName that was set and later cleared to null reads as
	/// absent and is left out of the payload.
	/// </summary>
	public bool PartnerNameSpecified
	{
		get
		{
			if (PartnerName != null)
			{
				return PartnerNameHasVal;
			}
			return false;
		}
	}

	[ProtoMember(71, IsRequired = false)]
	public int DeCritical
	{
		get
		{
			return _DeCritical;
		}
		set
		{
			_DeCritical = value;
			DeCriticalHasVal = true;
		}
	}

	public bool DeCriticalSpecified
	{
		get
		{
			_ = DeCritical;
			return DeCriticalHasVal;
		}
	}

	[ProtoMember(72, IsRequired = false)]
	public int SkillDamageIncPercent
	{
		get
		{
			return _SkillDamageIncPercent;
		}
		set
		{
			_SkillDamageIncPercent = value;
			SkillDamageIncPercentHasVal = true;
		}
	}

	public bool SkillDamageIncPercentSpecified
	{
		get
		{
			_ = SkillDamageIncPercent;
			return SkillDamageIncPercentHasVal;
		}
	}

	[ProtoMember(73, IsRequired = false)]
	public int AttackRecoverHp
	{
		get
		{
			return _AttackRecoverHp;
		}
		set
		{
			_AttackRecoverHp = value;
			AttackRecoverHpHasVal = true;
		}
	}

	public bool AttackRecoverHpSpecified
	{
		get
		{
			_ = AttackRecoverHp;
			return AttackRecoverHpHasVal;
		}
	}

	[ProtoMember(74, IsRequired = false)]
	public int XuanMingAttack
	{
		get
		{
			return _XuanMingAttack;
		}
		set
		{
			_XuanMingAttack = value;
			XuanMingAttackHasVal = true;
		}
	}

	public bool XuanMingAttackSpecified
	{
		get
		{
			_ = XuanMingAttack;
			return XuanMingAttackHasVal;
		}
	}

	[ProtoMember(75, IsRequired = false)]
	public int XuanMingDefence
	{
		get
		{
			return _XuanMingDefence;
		}
		set
		{
			_XuanMingDefence = value;
			XuanMingDefenceHasVal = true;
		}
	}

	public bool XuanMingDefenceSpecified
	{
		get
		{
			_ = XuanMingDefence;
			return XuanMingDefenceHasVal;
		}
	}

	[ProtoMember(76, IsRequired = false)]
	public int ChunYangAttack
	{
		get
		{
			return _ChunYangAttack;
		}
		set
		{
			_ChunYangAttack = value;
			ChunYangAttackHasVal = true;
		}
	}

	public bool ChunYangAttackSpecified
	{
		get
		{
			_ = ChunYangAttack;
			return ChunYangAttackHasVal;
		}
	}

	[ProtoMember(77, IsRequired = false)]
	public int ChunYangDefence
	{
		get
		{
			return _ChunYangDefence;
		}
		set
		{
			_ChunYangDefence = value;
			ChunYangDefenceHasVal = true;
		}
	}

	public bool ChunYangDefenceSpecified
	{
		get
		{
			_ = ChunYangDefence;
			return ChunYangDefenceHasVal;
		}
	}

	[ProtoMember(78, IsRequired = false)]
	public int WuJiAttack
	{
		get
		{
			return _WuJiAttack;
		}
		set
		{
			_WuJiAttack = value;
			WuJiAttackHasVal = true;
		}
	}

	public bool WuJiAttackSpecified
	{
		get
		{
			_ = WuJiAttack;
			return WuJiAttackHasVal;
		}
	}

	[ProtoMember(79, IsRequired = false)]
	public int WuJiDefence
	{
		get
		{
			return _WuJiDefence;
		}
		set
		{
			_WuJiDefence = value;
			WuJiDefenceHasVal = true;
		}
	}

	public bool WuJiDefenceSpecified
	{
		get
		{
			_ = WuJiDefence;
			return WuJiDefenceHasVal;
		}
	}

	[ProtoMember(80, IsRequired = false)]
	public int HeadPeiShiId
	{
		get
		{
			return _HeadPeiShiId;
		}
		set
		{
			_HeadPeiShiId = value;
			HeadPeiShiIdHasVal = true;
		}
	}

	public bool HeadPeiShiIdSpecified
	{
		get
		{
			_ = HeadPeiShiId;
			return HeadPeiShiIdHasVal;
		}
	}

	[ProtoMember(81, IsRequired = false)]
	public int XingHunSelectId
	{
		get
		{
			return _XingHunSelectId;
		}
		set
		{
			_XingHunSelectId = value;
			XingHunSelectIdHasVal = true;
		}
	}

	public bool XingHunSelectIdSpecified
	{
		get
		{
			_ = XingHunSelectId;
			return XingHunSelectIdHasVal;
		}
	}

	[ProtoMember(82, IsRequired = false)]
	public int BasePMDefence
	{
		get
		{
			return _BasePMDefence;
		}
		set
		{
			_BasePMDefence = value;
			BasePMDefenceHasVal = true;
		}
	}

	public bool BasePMDefenceSpecified
	{
		get
		{
			_ = BasePMDefence;
			return BasePMDefenceHasVal;
		}
	}

	/// <summary>
	/// Tag 83, an embedded message of type SMDKneadFaceFinalData. The setter stores the given
	/// object reference as is, with no copy made here. Later changes made through that object
	/// before serialization are what get written.
	/// </summary>
	[ProtoMember(83, IsRequired = false)]
	public SMDKneadFaceFinalData KneadFaceFinalData
	{
		get
		{
			return _KneadFaceFinalData;
		}
		set
		{
			_KneadFaceFinalData = value;
			KneadFaceFinalDataHasVal = true;
		}
	}

	/// <summary>
	/// Needs both a non-null object and the flag. Setting null suppresses tag 83 even though the
	/// flag stays true, and assigning a new object afterwards makes it present again.
	/// </summary>
	public bool KneadFaceFinalDataSpecified
	{
		get
		{
			if (KneadFaceFinalData != null)
			{
				return KneadFaceFinalDataHasVal;
			}
			return false;
		}
	}

	[ProtoMember(84, IsRequired = false)]
	public int HairId
	{
		get
		{
			return _HairId;
		}
		set
		{
			_HairId = value;
			HairIdHasVal = true;
		}
	}

	public bool HairIdSpecified
	{
		get
		{
			_ = HairId;
			return HairIdHasVal;
		}
	}

	[ProtoMember(85, IsRequired = false)]
	public int Sex
	{
		get
		{
			return _Sex;
		}
		set
		{
			_Sex = value;
			SexHasVal = true;
		}
	}

	public bool SexSpecified
	{
		get
		{
			_ = Sex;
			return SexHasVal;
		}
	}

	[ProtoMember(86, IsRequired = false)]
	public int ShenTongPVP
	{
		get
		{
			return _ShenTongPVP;
		}
		set
		{
			_ShenTongPVP = value;
			ShenTongPVPHasVal = true;
		}
	}

	public bool ShenTongPVPSpecified
	{
		get
		{
			_ = ShenTongPVP;
			return ShenTongPVPHasVal;
		}
	}

	[ProtoMember(87, IsRequired = false)]
	public int ShenTongPVE1
	{
		get
		{
			return _ShenTongPVE1;
		}
		set
		{
			_ShenTongPVE1 = value;
			ShenTongPVE1HasVal = true;
		}
	}

	public bool ShenTongPVE1Specified
	{
		get
		{
			_ = ShenTongPVE1;
			return ShenTongPVE1HasVal;
		}
	}

	[ProtoMember(88, IsRequired = false)]
	public int ShenTongPVE2
	{
		get
		{
			return _ShenTongPVE2;
		}
		set
		{
			_ShenTongPVE2 = value;
			ShenTongPVE2HasVal = true;
		}
	}

	public bool ShenTongPVE2Specified
	{
		get
		{
			_ = ShenTongPVE2;
			return ShenTongPVE2HasVal;
		}
	}

	/// <summary>
	/// Tag 89 bool. _IsRight defaults to false, so an untouched instance and one explicitly set to
	/// false decode to the same value; only IsRightSpecified tells them apart.
	/// </summary>
	[ProtoMember(89, IsRequired = false)]
	public bool IsRight
	{
		get
		{
			return _IsRight;
		}
		set
		{
			_IsRight = value;
			IsRightHasVal = true;
		}
	}

	public bool IsRightSpecified
	{
		get
		{
			_ = IsRight;
			return IsRightHasVal;
		}
	}

	[ProtoMember(90, IsRequired = false)]
	public int RealmSuppressPercent
	{
		get
		{
			return _RealmSuppressPercent;
		}
		set
		{
			_RealmSuppressPercent = value;
			RealmSuppressPercentHasVal = true;
		}
	}

	public bool RealmSuppressPercentSpecified
	{
		get
		{
			_ = RealmSuppressPercent;
			return RealmSuppressPercentHasVal;
		}
	}

	[ProtoMember(91, IsRequired = false)]
	public int RealmResistPercent
	{
		get
		{
			return _RealmResistPercent;
		}
		set
		{
			_RealmResistPercent = value;
			RealmResistPercentHasVal = true;
		}
	}

	public bool RealmResistPercentSpecified
	{
		get
		{
			_ = RealmResistPercent;
			return RealmResistPercentHasVal;
		}
	}

	[ProtoMember(92, IsRequired = false)]
	public int PVPDamageIncPercent
	{
		get
		{
			return _PVPDamageIncPercent;
		}
		set
		{
			_PVPDamageIncPercent = value;
			PVPDamageIncPercentHasVal = true;
		}
	}

	public bool PVPDamageIncPercentSpecified
	{
		get
		{
			_ = PVPDamageIncPercent;
			return PVPDamageIncPercentHasVal;
		}
	}

	[ProtoMember(93, IsRequired = false)]
	public int PVPDamageDecPercent
	{
		get
		{
			return _PVPDamageDecPercent;
		}
		set
		{
			_PVPDamageDecPercent = value;
			PVPDamageDecPercentHasVal = true;
		}
	}

	public bool PVPDamageDecPercentSpecified
	{
		get
		{
			_ = PVPDamageDecPercent;
			return PVPDamageDecPercentHasVal;
		}
	}

	[ProtoMember(94, IsRequired = false)]
	public int XingHuoAttack
	{
		get
		{
			return _XingHuoAttack;
		}
		set
		{
			_XingHuoAttack = value;
			XingHuoAttackHasVal = true;
		}
	}

	public bool XingHuoAttackSpecified
	{
		get
		{
			_ = XingHuoAttack;
			return XingHuoAttackHasVal;
		}
	}

	[ProtoMember(95, IsRequired = false)]
	public int XingHuoDefense
	{
		get
		{
			return _XingHuoDefense;
		}
		set
		{
			_XingHuoDefense = value;
			XingHuoDefenseHasVal = true;
		}
	}

	public bool XingHuoDefenseSpecified
	{
		get
		{
			_ = XingHuoDefense;
			return XingHuoDefenseHasVal;
		}
	}

	[ProtoMember(96, IsRequired = false)]
	public int XingHuiAttack
	{
		get
		{
			return _XingHuiAttack;
		}
		set
		{
			_XingHuiAttack = value;
			XingHuiAttackHasVal = true;
		}
	}

	public bool XingHuiAttackSpecified
	{
		get
		{
			_ = XingHuiAttack;
			return XingHuiAttackHasVal;
		}
	}

	[ProtoMember(97, IsRequired = false)]
	public int XingHuiDefense
	{
		get
		{
			return _XingHuiDefense;
		}
		set
		{
			_XingHuiDefense = value;
			XingHuiDefenseHasVal = true;
		}
	}

	public bool XingHuiDefenseSpecified
	{
		get
		{
			_ = XingHuiDefense;
			return XingHuiDefenseHasVal;
		}
	}

	[ProtoMember(98, IsRequired = false)]
	public int XingHunAttack
	{
		get
		{
			return _XingHunAttack;
		}
		set
		{
			_XingHunAttack = value;
			XingHunAttackHasVal = true;
		}
	}

	public bool XingHunAttackSpecified
	{
		get
		{
			_ = XingHunAttack;
			return XingHunAttackHasVal;
		}
	}

	[ProtoMember(99, IsRequired = false)]
	public int XingHunDefense
	{
		get
		{
			return _XingHunDefense;
		}
		set
		{
			_XingHunDefense = value;
			XingHunDefenseHasVal = true;
		}
	}

	public bool XingHunDefenseSpecified
	{
		get
		{
			_ = XingHunDefense;
			return XingHunDefenseHasVal;
		}
	}

	[ProtoMember(100, IsRequired = false)]
	public int XingHuoIncPercent
	{
		get
		{
			return _XingHuoIncPercent;
		}
		set
		{
			_XingHuoIncPercent = value;
			XingHuoIncPercentHasVal = true;
		}
	}

	public bool XingHuoIncPercentSpecified
	{
		get
		{
			_ = XingHuoIncPercent;
			return XingHuoIncPercentHasVal;
		}
	}

	[ProtoMember(101, IsRequired = false)]
	public int XingHuiIncPercent
	{
		get
		{
			return _XingHuiIncPercent;
		}
		set
		{
			_XingHuiIncPercent = value;
			XingHuiIncPercentHasVal = true;
		}
	}

	public bool XingHuiIncPercentSpecified
	{
		get
		{
			_ = XingHuiIncPercent;
			return XingHuiIncPercentHasVal;
		}
	}

	[ProtoMember(102, IsRequired = false)]
	public int XingHunIncPercent
	{
		get
		{
			return _XingHunIncPercent;
		}
		set
		{
			_XingHunIncPercent = value;
			XingHunIncPercentHasVal = true;
		}
	}

	public bool XingHunIncPercentSpecified
	{
		get
		{
			_ = XingHunIncPercent;
			return XingHunIncPercentHasVal;
		}
	}

	[ProtoMember(103, IsRequired = false)]
	public int ShenWangZhanJiaAttack
	{
		get
		{
			return _ShenWangZhanJiaAttack;
		}
		set
		{
			_ShenWangZhanJiaAttack = value;
			ShenWangZhanJiaAttackHasVal = true;
		}
	}

	public bool ShenWangZhanJiaAttackSpecified
	{
		get
		{
			_ = ShenWangZhanJiaAttack;
			return ShenWangZhanJiaAttackHasVal;
		}
	}

	[ProtoMember(104, IsRequired = false)]
	public int ShenWangZhanJiaDefense
	{
		get
		{
			return _ShenWangZhanJiaDefense;
		}
		set
		{
			_ShenWangZhanJiaDefense = value;
			ShenWangZhanJiaDefenseHasVal = true;
		}
	}

	public bool ShenWangZhanJiaDefenseSpecified
	{
		get
		{
			_ = ShenWangZhanJiaDefense;
			return ShenWangZhanJiaDefenseHasVal;
		}
	}

	[ProtoMember(105, IsRequired = false)]
	public int ShenWangZhanJiaDamInc
	{
		get
		{
			return _ShenWangZhanJiaDamInc;
		}
		set
		{
			_ShenWangZhanJiaDamInc = value;
			ShenWangZhanJiaDamIncHasVal = true;
		}
	}

	public bool ShenWangZhanJiaDamIncSpecified
	{
		get
		{
			_ = ShenWangZhanJiaDamInc;
			return ShenWangZhanJiaDamIncHasVal;
		}
	}

	/// <summary>
	/// Tags 106 to 117 run in attack/defence pairs, with attack on the even tag and defence on the
	/// odd one: Ice 106/107, Fire 108/109, Thunder 110/111, Electric 112/113, Forst 114/115, Snow
	/// 116/117. A new pair must take free tags above 129 rather than be slotted into this run.
	/// </summary>
	[ProtoMember(106, IsRequired = false)]
	public int GoldAttackIce
	{
		get
		{
			return _GoldAttackIce;
		}
		set
		{
			_GoldAttackIce = value;
			GoldAttackIceHasVal = true;
		}
	}

	public bool GoldAttackIceSpecified
	{
		get
		{
			_ = GoldAttackIce;
			return GoldAttackIceHasVal;
		}
	}

	[ProtoMember(107, IsRequired = false)]
	public int GoldDefenceIce
	{
		get
		{
			return _GoldDefenceIce;
		}
		set
		{
			_GoldDefenceIce = value;
			GoldDefenceIceHasVal = true;
		}
	}

	public bool GoldDefenceIceSpecified
	{
		get
		{
			_ = GoldDefenceIce;
			return GoldDefenceIceHasVal;
		}
	}

	[ProtoMember(108, IsRequired = false)]
	public int GoldAttackFire
	{
		get
		{
			return _GoldAttackFire;
		}
		set
		{
			_GoldAttackFire = value;
			GoldAttackFireHasVal = true;
		}
	}

	public bool GoldAttackFireSpecified
	{
		get
		{
			_ = GoldAttackFire;
			return GoldAttackFireHasVal;
		}
	}

	[ProtoMember(109, IsRequired = false)]
	public int GoldDefenceFire
	{
		get
		{
			return _GoldDefenceFire;
		}
		set
		{
			_GoldDefenceFire = value;
			GoldDefenceFireHasVal = true;
		}
	}

	public bool GoldDefenceFireSpecified
	{
		get
		{
			_ = GoldDefenceFire;
			return GoldDefenceFireHasVal;
		}
	}

	[ProtoMember(110, IsRequired = false)]
	public int GoldAttackThunder
	{
		get
		{
			return _GoldAttackThunder;
		}
		set
		{
			_GoldAttackThunder = value;
			GoldAttackThunderHasVal = true;
		}
	}

	public bool GoldAttackThunderSpecified
	{
		get
		{
			_ = GoldAttackThunder;
			return GoldAttackThunderHasVal;
		}
	}

	[ProtoMember(111, IsRequired = false)]
	public int GoldDefenceThunder
	{
		get
		{
			return _GoldDefenceThunder;
		}
		set
		{
			_GoldDefenceThunder = value;
			GoldDefenceThunderHasVal = true;
		}
	}

	public bool GoldDefenceThunderSpecified
	{
		get
		{
			_ = GoldDefenceThunder;
			return GoldDefenceThunderHasVal;
		}
	}

	[ProtoMember(112, IsRequired = false)]
	public int GoldAttackElectric
	{
		get
		{
			return _GoldAttackElectric;
		}
		set
		{
			_GoldAttackElectric = value;
			GoldAttackElectricHasVal = true;
		}
	}

	public bool GoldAttackElectricSpecified
	{
		get
		{
			_ = GoldAttackElectric;
			return GoldAttackElectricHasVal;
		}
	}

	[ProtoMember(113, IsRequired = false)]
	public int GoldDefenceElectric
	{
		get
		{
			return _GoldDefenceElectric;
		}
		set
		{
			_GoldDefenceElectric = value;
			GoldDefenceElectricHasVal = true;
		}
	}

	public bool GoldDefenceElectricSpecified
	{
		get
		{
			_ = GoldDefenceElectric;
			return GoldDefenceElectricHasVal;
		}
	}

	[ProtoMember(114, IsRequired = false)]
	public int GoldAttackForst
	{
		get
		{
			return _GoldAttackForst;
		}
		set
		{
			_GoldAttackForst = value;
			GoldAttackForstHasVal = true;
		}
	}

	public bool GoldAttackForstSpecified
	{
		get
		{
			_ = GoldAttackForst;
			return GoldAttackForstHasVal;
		}
	}

	[ProtoMember(115, IsRequired = false)]
	public int GoldDefenceForst
	{
		get
		{
			return _GoldDefenceForst;
		}
		set
		{
			_GoldDefenceForst = value;
			GoldDefenceForstHasVal = true;
		}
	}

	public bool GoldDefenceForstSpecified
	{
		get
		{
			_ = GoldDefenceForst;
			return GoldDefenceForstHasVal;
		}
	}

	[ProtoMember(116, IsRequired = false)]
	public int GoldAttackSnow
	{
		get
		{
			return _GoldAttackSnow;
		}
		set
		{
			_GoldAttackSnow = value;
			GoldAttackSnowHasVal = true;
		}
	}

	public bool GoldAttackSnowSpecified
	{
		get
		{
			_ = GoldAttackSnow;
			return GoldAttackSnowHasVal;
		}
	}

	[ProtoMember(117, IsRequired = false)]
	public int GoldDefenceSnow
	{
		get
		{
			return _GoldDefenceSnow;
		}
		set
		{
			_GoldDefenceSnow = value;
			GoldDefenceSnowHasVal = true;
		}
	}

	public bool GoldDefenceSnowSpecified
	{
		get
		{
			_ = GoldDefenceSnow;
			return GoldDefenceSnowHasVal;
		}
	}

	/// <summary>
	/// Tags 118 to 121 are independent ints. Values are stored and sent exactly as given, with no
	/// range check. A percentage outside 0 to 100, or a negative one, is carried unchanged, and a
	/// negative one costs ten varint bytes.
	/// </summary>
	[ProtoMember(118, IsRequired = false)]
	public int ShenYuHitPercent
	{
		get
		{
			return _ShenYuHitPercent;
		}
		set
		{
			_ShenYuHitPercent = value;
			ShenYuHitPercentHasVal = true;
		}
	}

	public bool ShenYuHitPercentSpecified
	{
		get
		{
			_ = ShenYuHitPercent;
			return ShenYuHitPercentHasVal;
		}
	}

	[ProtoMember(119, IsRequired = false)]
	public int ShenYuMissPercent
	{
		get
		{
			return _ShenYuMissPercent;
		}
		set
		{
			_ShenYuMissPercent = value;
			ShenYuMissPercentHasVal = true;
		}
	}

	public bool ShenYuMissPercentSpecified
	{
		get
		{
			_ = ShenYuMissPercent;
			return ShenYuMissPercentHasVal;
		}
	}

	[ProtoMember(120, IsRequired = false)]
	public int ShenYuPercent
	{
		get
		{
			return _ShenYuPercent;
		}
		set
		{
			_ShenYuPercent = value;
			ShenYuPercentHasVal = true;
		}
	}

	public bool ShenYuPercentSpecified
	{
		get
		{
			_ = ShenYuPercent;
			return ShenYuPercentHasVal;
		}
	}

	[ProtoMember(121, IsRequired = false)]
	public int ShenYuIncPercent
	{
		get
		{
			return _ShenYuIncPercent;
		}
		set
		{
			_ShenYuIncPercent = value;
			ShenYuIncPercentHasVal = true;
		}
	}

	public bool ShenYuIncPercentSpecified
	{
		get
		{
			_ = ShenYuIncPercent;
			return ShenYuIncPercentHasVal;
		}
	}

	[ProtoMember(122, IsRequired = false)]
	public int ShenJiPercent
	{
		get
		{
			return _ShenJiPercent;
		}
		set
		{
			_ShenJiPercent = value;
			ShenJiPercentHasVal = true;
		}
	}

	public bool ShenJiPercentSpecified
	{
		get
		{
			_ = ShenJiPercent;
			return ShenJiPercentHasVal;
		}
	}

	[ProtoMember(123, IsRequired = false)]
	public int ShenJiDelPercent
	{
		get
		{
			return _ShenJiDelPercent;
		}
		set
		{
			_ShenJiDelPercent = value;
			ShenJiDelPercentHasVal = true;
		}
	}

	public bool ShenJiDelPercentSpecified
	{
		get
		{
			_ = ShenJiDelPercent;
			return ShenJiDelPercentHasVal;
		}
	}

	[ProtoMember(124, IsRequired = false)]
	public int ShenJiDamIncPercent
	{
		get
		{
			return _ShenJiDamIncPercent;
		}
		set
		{
			_ShenJiDamIncPercent = value;
			ShenJiDamIncPercentHasVal = true;
		}
	}

	public bool ShenJiDamIncPercentSpecified
	{
		get
		{
			_ = ShenJiDamIncPercent;
			return ShenJiDamIncPercentHasVal;
		}
	}

	[ProtoMember(125, IsRequired = false)]
	public int ShenJiDamDelPercent
	{
		get
		{
			return _ShenJiDamDelPercent;
		}
		set
		{
			_ShenJiDamDelPercent = value;
			ShenJiDamDelPercentHasVal = true;
		}
	}

	public bool ShenJiDamDelPercentSpecified
	{
		get
		{
			_ = ShenJiDamDelPercent;
			return ShenJiDamDelPercentHasVal;
		}
	}

	[ProtoMember(126, IsRequired = false)]
	public int HuiXinHitDecRate
	{
		get
		{
			return _HuiXinHitDecRate;
		}
		set
		{
			_HuiXinHitDecRate = value;
			HuiXinHitDecRateHasVal = true;
		}
	}

	public bool HuiXinHitDecRateSpecified
	{
		get
		{
			_ = HuiXinHitDecRate;
			return HuiXinHitDecRateHasVal;
		}
	}

	[ProtoMember(127, IsRequired = false)]
	public int HuiXinDamageDecPercent
	{
		get
		{
			return _HuiXinDamageDecPercent;
		}
		set
		{
			_HuiXinDamageDecPercent = value;
			HuiXinDamageDecPercentHasVal = true;
		}
	}

	public bool HuiXinDamageDecPercentSpecified
	{
		get
		{
			_ = HuiXinDamageDecPercent;
			return HuiXinDamageDecPercentHasVal;
		}
	}

	/// <summary>
	/// Tag 128 still fits a two-byte key: 128 &lt;&lt; 3 = 1024, which is under the 16384 that two
	/// varint bytes can hold. Keys grow to three bytes only from tag 2048 upward.
	/// </summary>
	[ProtoMember(128, IsRequired = false)]
	public int HuaShenLevel
	{
		get
		{
			return _HuaShenLevel;
		}
		set
		{
			_HuaShenLevel = value;
			HuaShenLevelHasVal = true;
		}
	}

	public bool HuaShenLevelSpecified
	{
		get
		{
			_ = HuaShenLevel;
			return HuaShenLevelHasVal;
		}
	}

	/// <summary>
	/// Tag 129 is the highest tag in the class, so the next new member would take 130. The setter
	/// stores the SMDQQGameData object reference unchanged and raises QQDataHasVal, even when the
	/// value is null.
	/// </summary>
	[ProtoMember(129, IsRequired = false)]
	public SMDQQGameData QQData
	{
		get
		{
			return _QQData;
		}
		set
		{
			_QQData = value;
			QQDataHasVal = true;
		}
	}

	/// <summary>
	/// Same null-and-flag test as the other reference members. On a new instance it returns false,
	/// because _QQData starts null and QQDataHasVal starts false.
	/// </summary>
	public bool QQDataSpecified
	{
		get
		{
			if (QQData != null)
			{
				return QQDataHasVal;
			}
			return false;
		}
	}
}
