/*
 * Holds one protobuf-net message of 70 values, mapped to field numbers 1 through 70: 59 ints, 10
 * longs and 1 bool. Each value sits in a public underscored backing field and is exposed through a
 * ProtoMember property. That property's setter also raises a private per-value flag, and a
 * read-only Specified property reports the flag. When writing, protobuf-net reads the Specified
 * property, so only values assigned through their property reach the wire. When reading, it
 * assigns through the setter, so values present in a payload are marked as well. No member ever
 * clears a flag once it is set.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	/// <summary>
	/// Marks the class with the number 142. This number is separate from the field numbers 1 to 70
	/// that the ProtoMember attributes on the properties below assign.
	/// </summary>
	[Message(142)]
	[ProtoContract]
	public class GC_Sync_Coin
	{
		/// <summary>
		/// Backing store for field 1. Like every underscored field here it is public, so it can be
		/// read or written directly. A direct write changes what m_YuanBao returns but leaves
		/// m_YuanBaoHasVal false, so m_YuanBaoSpecified still reports false and protobuf-net leaves
		/// the value out.
		/// </summary>
		public int _m_YuanBao;

		/// <summary>
		/// One of ten long backing fields; the other 60 are int or bool. No member sets a
		/// DataFormat, so ints and longs both go out as plain varints, and a long only needs more
		/// bytes once its value does.
		/// </summary>
		public long _m_Money;

		public long _m_BindMoney;

		public int _m_Sense;

		/// <summary>
		/// A negative value in any int or long here is sign-extended and takes ten varint bytes; -1
		/// is an example. No member asks for ZigZag encoding, so small negatives are not shortened.
		/// </summary>
		public int _m_Vitality;

		public int _m_Arena;

		public int _m_PvpMoney;

		public int _m_Chivalrous;

		public int _m_TeamMoney;

		public int _m_CardScore;

		public int _m_LeaderValue;

		/// <summary>
		/// The only bool backing field. It pairs with field 12, which is also the only member
		/// declared IsRequired = true.
		/// </summary>
		public bool _m_IsNoTip;

		public int _m_VipLvl;

		public int _m_PkValue;

		public int _m_ObjId;

		public int _m_PetPoint;

		public int _m_GuildMoney;

		public int _m_BindYuanBao;

		public int _m_RuneSpar;

		public int _m_RuneExp;

		public int _m_JuHunExp;

		public int _m_JuHunStone;

		public int _m_JuHunSpar;

		public int _m_CopySceneScore;

		public int _m_WorldCupPoint;

		public long _m_LingGongPoint;

		public long _m_LingYuPoint;

		public long _m_LingBaoPointPurple;

		public long _m_LingBaoPointOrange;

		public long _m_LingBaoPointRed;

		public long _m_LingBaoPointGold;

		public long _m_JieYuanPoint;

		public int _m_ZhuanTelvarelPoint;

		public int _m_TeZhiPoint;

		public int _m_GongChengPoint;

		public int _m_ChiJiPoint;

		public int _m_ShiLiShop;

		public int _m_BossMoney;

		public int _m_YiLuoZhanTelvarelPoint;

		public int _m_ZhanJiaMoney;

		public int _m_BattlefieldMoney;

		public int _m_SoulPowerGold;

		public int _m_SoulPowerWood;

		public int _m_SoulPowerWater;

		public int _m_SoulPowerFire;

		public int _m_SoulPowerSoil;

		public int _m_XianYuZhiYi1;

		public int _m_XianYuZhiYi2;

		public int _m_XianYuZhiYi3;

		public int _m_XianYuZhiYi4;

		public int _m_JiLingWuHunLevelUpPoint;

		public int _m_JiLingWuHunNingHunPoint;

		public int _m_JiLingQiLingWuQi;

		public int _m_JiLingQiLingFangJu;

		public int _m_JiLingQiLingShouShi;

		public int _m_JiLingDestiny;

		public int _m_JiLingTelvarelJie;

		/// <summary>
		/// From here to the end of the list, the names drop the m_ part. Each property, Specified
		/// property and flag follows the shorter pattern, as in _ShenZhuangPoint, ShenZhuangPoint,
		/// ShenZhuangPointSpecified and ShenZhuangPointHasVal.
		/// </summary>
		public int _ShenZhuangPoint;

		public int _ShenKuMoney;

		public int _JiLingWuHunNewPoint;

		public int _ShenYuMoney;

		public int _ShenYuPVPPoint;

		public int _StarCraftMenPiao;

		public int _CangLingTelvarelShi;

		public int _OldGodItemPoint;

		public int _OldGodDiamondPoint;

		public long _TianYuMoney;

		public int _PrayPoint;

		public int _VoucherLimit;

		/// <summary>
		/// Last backing field, for field 70. A new value needs four pieces: a backing field, a
		/// property with the next free field number, a Specified property named after that
		/// property, and a flag.
		/// </summary>
		public int _MoYuPoint;

		/// <summary>
		/// Field 1 of the message. The getter returns the backing field as is. The setter stores
		/// the value and raises m_YuanBaoHasVal, and protobuf-net calls this setter when it reads
		/// field 1 from a payload. For example, 300 is written as tag byte 0x08 (1 &lt;&lt; 3, wire
		/// type 0) followed by the varint bytes 0xAC 0x02.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public int m_YuanBao
		{
			get
			{
				return _m_YuanBao;
			}
			set
			{
				// The value is stored first and the flag set second. Nothing in the class clears
				// the flag afterwards, so assigning 0 still leaves m_YuanBaoSpecified true.
				_m_YuanBao = value;
				m_YuanBaoHasVal = true;
			}
		}

		/// <summary>
		/// protobuf-net finds this property by name, the member's name plus Specified, and skips
		/// field 1 when it returns false. Comparing an int with null is always true for a value
		/// type, so the result equals m_YuanBaoHasVal. A new instance therefore leaves field 1 out
		/// until the setter runs.
		/// </summary>
		public bool m_YuanBaoSpecified => m_YuanBao != null && m_YuanBaoHasVal;

		/// <summary>
		/// Field 2 holds a long. A value of 5 is written as tag byte 0x10 (2 &lt;&lt; 3, wire type
		/// 0) and the single varint byte 0x05.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public long m_Money
		{
			get
			{
				return _m_Money;
			}
			set
			{
				_m_Money = value;
				m_MoneyHasVal = true;
			}
		}

		/// <summary>
		/// As with every Specified property here, the null test on a long is always true, so only
		/// m_MoneyHasVal decides whether field 2 is written.
		/// </summary>
		public bool m_MoneySpecified => m_Money != null && m_MoneyHasVal;

		[ProtoMember(3, IsRequired = false)]
		public long m_BindMoney
		{
			get
			{
				return _m_BindMoney;
			}
			set
			{
				_m_BindMoney = value;
				m_BindMoneyHasVal = true;
			}
		}

		/// <summary>
		/// The flag for field 3 is independent of field 2's. Setting m_Money alone leaves
		/// m_BindMoneySpecified false, and field 3 stays off the wire.
		/// </summary>
		public bool m_BindMoneySpecified => m_BindMoney != null && m_BindMoneyHasVal;

		[ProtoMember(4, IsRequired = false)]
		public int m_Sense
		{
			get
			{
				return _m_Sense;
			}
			set
			{
				_m_Sense = value;
				m_SenseHasVal = true;
			}
		}

		public bool m_SenseSpecified => m_Sense != null && m_SenseHasVal;

		[ProtoMember(5, IsRequired = false)]
		public int m_Vitality
		{
			get
			{
				return _m_Vitality;
			}
			set
			{
				_m_Vitality = value;
				m_VitalityHasVal = true;
			}
		}

		public bool m_VitalitySpecified => m_Vitality != null && m_VitalityHasVal;

		[ProtoMember(6, IsRequired = false)]
		public int m_Arena
		{
			get
			{
				return _m_Arena;
			}
			set
			{
				_m_Arena = value;
				m_ArenaHasVal = true;
			}
		}

		public bool m_ArenaSpecified => m_Arena != null && m_ArenaHasVal;

		[ProtoMember(7, IsRequired = false)]
		public int m_PvpMoney
		{
			get
			{
				return _m_PvpMoney;
			}
			set
			{
				_m_PvpMoney = value;
				m_PvpMoneyHasVal = true;
			}
		}

		public bool m_PvpMoneySpecified => m_PvpMoney != null && m_PvpMoneyHasVal;

		[ProtoMember(8, IsRequired = false)]
		public int m_Chivalrous
		{
			get
			{
				return _m_Chivalrous;
			}
			set
			{
				_m_Chivalrous = value;
				m_ChivalrousHasVal = true;
			}
		}

		public bool m_ChivalrousSpecified => m_Chivalrous != null && m_ChivalrousHasVal;

		[ProtoMember(9, IsRequired = false)]
		public int m_TeamMoney
		{
			get
			{
				return _m_TeamMoney;
			}
			set
			{
				_m_TeamMoney = value;
				m_TeamMoneyHasVal = true;
			}
		}

		public bool m_TeamMoneySpecified => m_TeamMoney != null && m_TeamMoneyHasVal;

		[ProtoMember(10, IsRequired = false)]
		public int m_CardScore
		{
			get
			{
				return _m_CardScore;
			}
			set
			{
				_m_CardScore = value;
				m_CardScoreHasVal = true;
			}
		}

		public bool m_CardScoreSpecified => m_CardScore != null && m_CardScoreHasVal;

		[ProtoMember(11, IsRequired = false)]
		public int m_LeaderValue
		{
			get
			{
				return _m_LeaderValue;
			}
			set
			{
				_m_LeaderValue = value;
				m_LeaderValueHasVal = true;
			}
		}

		public bool m_LeaderValueSpecified => m_LeaderValue != null && m_LeaderValueHasVal;

		/// <summary>
		/// Field 12 is the only member declared IsRequired = true; all other 69 use false. Its tag
		/// byte is 0x60 (12 &lt;&lt; 3, wire type 0), and true is written as 0x01.
		/// </summary>
		[ProtoMember(12, IsRequired = true)]
		public bool m_IsNoTip
		{
			get
			{
				return _m_IsNoTip;
			}
			set
			{
				// Same pattern as the other setters. Assigning false still raises m_IsNoTipHasVal,
				// so m_IsNoTipSpecified turns true even though the stored value did not change.
				_m_IsNoTip = value;
				m_IsNoTipHasVal = true;
			}
		}

		/// <summary>
		/// Comparing a bool with null is also always true, so this result equals m_IsNoTipHasVal,
		/// just as for the int and long members.
		/// </summary>
		public bool m_IsNoTipSpecified => m_IsNoTip != null && m_IsNoTipHasVal;

		[ProtoMember(13, IsRequired = false)]
		public int m_VipLvl
		{
			get
			{
				return _m_VipLvl;
			}
			set
			{
				_m_VipLvl = value;
				m_VipLvlHasVal = true;
			}
		}

		public bool m_VipLvlSpecified => m_VipLvl != null && m_VipLvlHasVal;

		[ProtoMember(14, IsRequired = false)]
		public int m_PkValue
		{
			get
			{
				return _m_PkValue;
			}
			set
			{
				_m_PkValue = value;
				m_PkValueHasVal = true;
			}
		}

		public bool m_PkValueSpecified => m_PkValue != null && m_PkValueHasVal;

		/// <summary>
		/// Fields 1 to 15 fit their tag in one byte. Field 15 with wire type 0 gives tag 0x78 (15
		/// &lt;&lt; 3).
		/// </summary>
		[ProtoMember(15, IsRequired = false)]
		public int m_ObjId
		{
			get
			{
				return _m_ObjId;
			}
			set
			{
				_m_ObjId = value;
				m_ObjIdHasVal = true;
			}
		}

		public bool m_ObjIdSpecified => m_ObjId != null && m_ObjIdHasVal;

		/// <summary>
		/// Field 16 is the first member whose tag needs two bytes. 16 &lt;&lt; 3 is 128, encoded as
		/// the varint 0x80 0x01, so each field from here on costs one extra byte when written.
		/// </summary>
		[ProtoMember(16, IsRequired = false)]
		public int m_PetPoint
		{
			get
			{
				return _m_PetPoint;
			}
			set
			{
				_m_PetPoint = value;
				m_PetPointHasVal = true;
			}
		}

		public bool m_PetPointSpecified => m_PetPoint != null && m_PetPointHasVal;

		[ProtoMember(17, IsRequired = false)]
		public int m_GuildMoney
		{
			get
			{
				return _m_GuildMoney;
			}
			set
			{
				_m_GuildMoney = value;
				m_GuildMoneyHasVal = true;
			}
		}

		public bool m_GuildMoneySpecified => m_GuildMoney != null && m_GuildMoneyHasVal;

		/// <summary>
		/// A separate field number from field 1 with its own flag. Setting one of the two never
		/// marks the other.
		/// </summary>
		[ProtoMember(18, IsRequired = false)]
		public int m_BindYuanBao
		{
			get
			{
				return _m_BindYuanBao;
			}
			set
			{
				_m_BindYuanBao = value;
				m_BindYuanBaoHasVal = true;
			}
		}

		public bool m_BindYuanBaoSpecified => m_BindYuanBao != null && m_BindYuanBaoHasVal;

		[ProtoMember(19, IsRequired = false)]
		public int m_RuneSpar
		{
			get
			{
				return _m_RuneSpar;
			}
			set
			{
				_m_RuneSpar = value;
				m_RuneSparHasVal = true;
			}
		}

		public bool m_RuneSparSpecified => m_RuneSpar != null && m_RuneSparHasVal;

		[ProtoMember(20, IsRequired = false)]
		public int m_RuneExp
		{
			get
			{
				return _m_RuneExp;
			}
			set
			{
				_m_RuneExp = value;
				m_RuneExpHasVal = true;
			}
		}

		public bool m_RuneExpSpecified => m_RuneExp != null && m_RuneExpHasVal;

		[ProtoMember(21, IsRequired = false)]
		public int m_JuHunExp
		{
			get
			{
				return _m_JuHunExp;
			}
			set
			{
				_m_JuHunExp = value;
				m_JuHunExpHasVal = true;
			}
		}

		public bool m_JuHunExpSpecified => m_JuHunExp != null && m_JuHunExpHasVal;

		[ProtoMember(22, IsRequired = false)]
		public int m_JuHunStone
		{
			get
			{
				return _m_JuHunStone;
			}
			set
			{
				_m_JuHunStone = value;
				m_JuHunStoneHasVal = true;
			}
		}

		public bool m_JuHunStoneSpecified => m_JuHunStone != null && m_JuHunStoneHasVal;

		[ProtoMember(23, IsRequired = false)]
		public int m_JuHunSpar
		{
			get
			{
				return _m_JuHunSpar;
			}
			set
			{
				_m_JuHunSpar = value;
				m_JuHunSparHasVal = true;
			}
		}

		public bool m_JuHunSparSpecified => m_JuHunSpar != null && m_JuHunSparHasVal;

		[ProtoMember(24, IsRequired = false)]
		public int m_CopySceneScore
		{
			get
			{
				return _m_CopySceneScore;
			}
			set
			{
				_m_CopySceneScore = value;
				m_CopySceneScoreHasVal = true;
			}
		}

		public bool m_CopySceneScoreSpecified => m_CopySceneScore != null && m_CopySceneScoreHasVal;

		[ProtoMember(25, IsRequired = false)]
		public int m_WorldCupPoint
		{
			get
			{
				return _m_WorldCupPoint;
			}
			set
			{
				_m_WorldCupPoint = value;
				m_WorldCupPointHasVal = true;
			}
		}

		public bool m_WorldCupPointSpecified => m_WorldCupPoint != null && m_WorldCupPointHasVal;

		/// <summary>
		/// Field 26 starts a run of seven long members, fields 26 through 32. Each has its own
		/// backing field and flag, exactly like the int members.
		/// </summary>
		[ProtoMember(26, IsRequired = false)]
		public long m_LingGongPoint
		{
			get
			{
				return _m_LingGongPoint;
			}
			set
			{
				_m_LingGongPoint = value;
				m_LingGongPointHasVal = true;
			}
		}

		public bool m_LingGongPointSpecified => m_LingGongPoint != null && m_LingGongPointHasVal;

		[ProtoMember(27, IsRequired = false)]
		public long m_LingYuPoint
		{
			get
			{
				return _m_LingYuPoint;
			}
			set
			{
				_m_LingYuPoint = value;
				m_LingYuPointHasVal = true;
			}
		}

		public bool m_LingYuPointSpecified => m_LingYuPoint != null && m_LingYuPointHasVal;

		/// <summary>
		/// Fields 28 to 31 are four separate longs. Each is written only when its own setter has
		/// run, so a message can carry any subset of the four.
		/// </summary>
		[ProtoMember(28, IsRequired = false)]
		public long m_LingBaoPointPurple
		{
			get
			{
				return _m_LingBaoPointPurple;
			}
			set
			{
				_m_LingBaoPointPurple = value;
				m_LingBaoPointPurpleHasVal = true;
			}
		}

		public bool m_LingBaoPointPurpleSpecified => m_LingBaoPointPurple != null && m_LingBaoPointPurpleHasVal;

		[ProtoMember(29, IsRequired = false)]
		public long m_LingBaoPointOrange
		{
			get
			{
				return _m_LingBaoPointOrange;
			}
			set
			{
				_m_LingBaoPointOrange = value;
				m_LingBaoPointOrangeHasVal = true;
			}
		}

		public bool m_LingBaoPointOrangeSpecified => m_LingBaoPointOrange != null && m_LingBaoPointOrangeHasVal;

		[ProtoMember(30, IsRequired = false)]
		public long m_LingBaoPointRed
		{
			get
			{
				return _m_LingBaoPointRed;
			}
			set
			{
				_m_LingBaoPointRed = value;
				m_LingBaoPointRedHasVal = true;
			}
		}

		public bool m_LingBaoPointRedSpecified => m_LingBaoPointRed != null && m_LingBaoPointRedHasVal;

		[ProtoMember(31, IsRequired = false)]
		public long m_LingBaoPointGold
		{
			get
			{
				return _m_LingBaoPointGold;
			}
			set
			{
				_m_LingBaoPointGold = value;
				m_LingBaoPointGoldHasVal = true;
			}
		}

		public bool m_LingBaoPointGoldSpecified => m_LingBaoPointGold != null && m_LingBaoPointGoldHasVal;

		[ProtoMember(32, IsRequired = false)]
		public long m_JieYuanPoint
		{
			get
			{
				return _m_JieYuanPoint;
			}
			set
			{
				_m_JieYuanPoint = value;
				m_JieYuanPointHasVal = true;
			}
		}

		public bool m_JieYuanPointSpecified => m_JieYuanPoint != null && m_JieYuanPointHasVal;

		/// <summary>
		/// After the run of longs, field 33 returns to int. Values above 2147483647 do not fit
		/// here, unlike the long members before it.
		/// </summary>
		[ProtoMember(33, IsRequired = false)]
		public int m_ZhuanTelvarelPoint
		{
			get
			{
				return _m_ZhuanTelvarelPoint;
			}
			set
			{
				_m_ZhuanTelvarelPoint = value;
				m_ZhuanTelvarelPointHasVal = true;
			}
		}

		public bool m_ZhuanTelvarelPointSpecified => m_ZhuanTelvarelPoint != null && m_ZhuanTelvarelPointHasVal;

		[ProtoMember(34, IsRequired = false)]
		public int m_TeZhiPoint
		{
			get
			{
				return _m_TeZhiPoint;
			}
			set
			{
				_m_TeZhiPoint = value;
				m_TeZhiPointHasVal = true;
			}
		}

		public bool m_TeZhiPointSpecified => m_TeZhiPoint != null && m_TeZhiPointHasVal;

		[ProtoMember(35, IsRequired = false)]
		public int m_GongChengPoint
		{
			get
			{
				return _m_GongChengPoint;
			}
			set
			{
				_m_GongChengPoint = value;
				m_GongChengPointHasVal = true;
			}
		}

		public bool m_GongChengPointSpecified => m_GongChengPoint != null && m_GongChengPointHasVal;

		[ProtoMember(36, IsRequired = false)]
		public int m_ChiJiPoint
		{
			get
			{
				return _m_ChiJiPoint;
			}
			set
			{
				_m_ChiJiPoint = value;
				m_ChiJiPointHasVal = true;
			}
		}

		public bool m_ChiJiPointSpecified => m_ChiJiPoint != null && m_ChiJiPointHasVal;

		[ProtoMember(37, IsRequired = false)]
		public int m_ShiLiShop
		{
			get
			{
				return _m_ShiLiShop;
			}
			set
			{
				_m_ShiLiShop = value;
				m_ShiLiShopHasVal = true;
			}
		}

		public bool m_ShiLiShopSpecified => m_ShiLiShop != null && m_ShiLiShopHasVal;

		[ProtoMember(38, IsRequired = false)]
		public int m_BossMoney
		{
			get
			{
				return _m_BossMoney;
			}
			set
			{
				_m_BossMoney = value;
				m_BossMoneyHasVal = true;
			}
		}

		public bool m_BossMoneySpecified => m_BossMoney != null && m_BossMoneyHasVal;

		[ProtoMember(39, IsRequired = false)]
		public int m_YiLuoZhanTelvarelPoint
		{
			get
			{
				return _m_YiLuoZhanTelvarelPoint;
			}
			set
			{
				_m_YiLuoZhanTelvarelPoint = value;
				m_YiLuoZhanTelvarelPointHasVal = true;
			}
		}

		public bool m_YiLuoZhanTelvarelPointSpecified => m_YiLuoZhanTelvarelPoint != null && m_YiLuoZhanTelvarelPointHasVal;

		[ProtoMember(40, IsRequired = false)]
		public int m_ZhanJiaMoney
		{
			get
			{
				return _m_ZhanJiaMoney;
			}
			set
			{
				_m_ZhanJiaMoney = value;
				m_ZhanJiaMoneyHasVal = true;
			}
		}

		public bool m_ZhanJiaMoneySpecified => m_ZhanJiaMoney != null && m_ZhanJiaMoneyHasVal;

		[ProtoMember(41, IsRequired = false)]
		public int m_BattlefieldMoney
		{
			get
			{
				return _m_BattlefieldMoney;
			}
			set
			{
				_m_BattlefieldMoney = value;
				m_BattlefieldMoneyHasVal = true;
			}
		}

		public bool m_BattlefieldMoneySpecified => m_BattlefieldMoney != null && m_BattlefieldMoneyHasVal;

		/// <summary>
		/// Fields 42 to 46 are five independent ints, each with its own flag. Reading a payload
		/// that contains only some of them leaves the rest at 0 with their flags false.
		/// </summary>
		[ProtoMember(42, IsRequired = false)]
		public int m_SoulPowerGold
		{
			get
			{
				return _m_SoulPowerGold;
			}
			set
			{
				_m_SoulPowerGold = value;
				m_SoulPowerGoldHasVal = true;
			}
		}

		public bool m_SoulPowerGoldSpecified => m_SoulPowerGold != null && m_SoulPowerGoldHasVal;

		[ProtoMember(43, IsRequired = false)]
		public int m_SoulPowerWood
		{
			get
			{
				return _m_SoulPowerWood;
			}
			set
			{
				_m_SoulPowerWood = value;
				m_SoulPowerWoodHasVal = true;
			}
		}

		public bool m_SoulPowerWoodSpecified => m_SoulPowerWood != null && m_SoulPowerWoodHasVal;

		[ProtoMember(44, IsRequired = false)]
		public int m_SoulPowerWater
		{
			get
			{
				return _m_SoulPowerWater;
			}
			set
			{
				_m_SoulPowerWater = value;
				m_SoulPowerWaterHasVal = true;
			}
		}

		public bool m_SoulPowerWaterSpecified => m_SoulPowerWater != null && m_SoulPowerWaterHasVal;

		[ProtoMember(45, IsRequired = false)]
		public int m_SoulPowerFire
		{
			get
			{
				return _m_SoulPowerFire;
			}
			set
			{
				_m_SoulPowerFire = value;
				m_SoulPowerFireHasVal = true;
			}
		}

		public bool m_SoulPowerFireSpecified => m_SoulPowerFire != null && m_SoulPowerFireHasVal;

		[ProtoMember(46, IsRequired = false)]
		public int m_SoulPowerSoil
		{
			get
			{
				return _m_SoulPowerSoil;
			}
			set
			{
				_m_SoulPowerSoil = value;
				m_SoulPowerSoilHasVal = true;
			}
		}

		public bool m_SoulPowerSoilSpecified => m_SoulPowerSoil != null && m_SoulPowerSoilHasVal;

		/// <summary>
		/// Fields 47 to 50 are four ints that differ only by their trailing digit. Each needs its
		/// own property, Specified property and flag.
		/// </summary>
		[ProtoMember(47, IsRequired = false)]
		public int m_XianYuZhiYi1
		{
			get
			{
				return _m_XianYuZhiYi1;
			}
			set
			{
				_m_XianYuZhiYi1 = value;
				m_XianYuZhiYi1HasVal = true;
			}
		}

		public bool m_XianYuZhiYi1Specified => m_XianYuZhiYi1 != null && m_XianYuZhiYi1HasVal;

		[ProtoMember(48, IsRequired = false)]
		public int m_XianYuZhiYi2
		{
			get
			{
				return _m_XianYuZhiYi2;
			}
			set
			{
				_m_XianYuZhiYi2 = value;
				m_XianYuZhiYi2HasVal = true;
			}
		}

		public bool m_XianYuZhiYi2Specified => m_XianYuZhiYi2 != null && m_XianYuZhiYi2HasVal;

		[ProtoMember(49, IsRequired = false)]
		public int m_XianYuZhiYi3
		{
			get
			{
				return _m_XianYuZhiYi3;
			}
			set
			{
				_m_XianYuZhiYi3 = value;
				m_XianYuZhiYi3HasVal = true;
			}
		}

		public bool m_XianYuZhiYi3Specified => m_XianYuZhiYi3 != null && m_XianYuZhiYi3HasVal;

		[ProtoMember(50, IsRequired = false)]
		public int m_XianYuZhiYi4
		{
			get
			{
				return _m_XianYuZhiYi4;
			}
			set
			{
				_m_XianYuZhiYi4 = value;
				m_XianYuZhiYi4HasVal = true;
			}
		}

		public bool m_XianYuZhiYi4Specified => m_XianYuZhiYi4 != null && m_XianYuZhiYi4HasVal;

		[ProtoMember(51, IsRequired = false)]
		public int m_JiLingWuHunLevelUpPoint
		{
			get
			{
				return _m_JiLingWuHunLevelUpPoint;
			}
			set
			{
				_m_JiLingWuHunLevelUpPoint = value;
				m_JiLingWuHunLevelUpPointHasVal = true;
			}
		}

		public bool m_JiLingWuHunLevelUpPointSpecified => m_JiLingWuHunLevelUpPoint != null && m_JiLingWuHunLevelUpPointHasVal;

		[ProtoMember(52, IsRequired = false)]
		public int m_JiLingWuHunNingHunPoint
		{
			get
			{
				return _m_JiLingWuHunNingHunPoint;
			}
			set
			{
				_m_JiLingWuHunNingHunPoint = value;
				m_JiLingWuHunNingHunPointHasVal = true;
			}
		}

		public bool m_JiLingWuHunNingHunPointSpecified => m_JiLingWuHunNingHunPoint != null && m_JiLingWuHunNingHunPointHasVal;

		[ProtoMember(53, IsRequired = false)]
		public int m_JiLingQiLingWuQi
		{
			get
			{
				return _m_JiLingQiLingWuQi;
			}
			set
			{
				_m_JiLingQiLingWuQi = value;
				m_JiLingQiLingWuQiHasVal = true;
			}
		}

		public bool m_JiLingQiLingWuQiSpecified => m_JiLingQiLingWuQi != null && m_JiLingQiLingWuQiHasVal;

		[ProtoMember(54, IsRequired = false)]
		public int m_JiLingQiLingFangJu
		{
			get
			{
				return _m_JiLingQiLingFangJu;
			}
			set
			{
				_m_JiLingQiLingFangJu = value;
				m_JiLingQiLingFangJuHasVal = true;
			}
		}

		public bool m_JiLingQiLingFangJuSpecified => m_JiLingQiLingFangJu != null && m_JiLingQiLingFangJuHasVal;

		[ProtoMember(55, IsRequired = false)]
		public int m_JiLingQiLingShouShi
		{
			get
			{
				return _m_JiLingQiLingShouShi;
			}
			set
			{
				_m_JiLingQiLingShouShi = value;
				m_JiLingQiLingShouShiHasVal = true;
			}
		}

		public bool m_JiLingQiLingShouShiSpecified => m_JiLingQiLingShouShi != null && m_JiLingQiLingShouShiHasVal;

		[ProtoMember(56, IsRequired = false)]
		public int m_JiLingDestiny
		{
			get
			{
				return _m_JiLingDestiny;
			}
			set
			{
				_m_JiLingDestiny = value;
				m_JiLingDestinyHasVal = true;
			}
		}

		public bool m_JiLingDestinySpecified => m_JiLingDestiny != null && m_JiLingDestinyHasVal;

		[ProtoMember(57, IsRequired = false)]
		public int m_JiLingTelvarelJie
		{
			get
			{
				return _m_JiLingTelvarelJie;
			}
			set
			{
				_m_JiLingTelvarelJie = value;
				m_JiLingTelvarelJieHasVal = true;
			}
		}

		public bool m_JiLingTelvarelJieSpecified => m_JiLingTelvarelJie != null && m_JiLingTelvarelJieHasVal;

		/// <summary>
		/// First member using the shorter naming. protobuf-net pairs ShenZhuangPointSpecified with
		/// this property only because that name is this property's name plus Specified.
		/// </summary>
		[ProtoMember(58, IsRequired = false)]
		public int ShenZhuangPoint
		{
			get
			{
				return _ShenZhuangPoint;
			}
			set
			{
				_ShenZhuangPoint = value;
				ShenZhuangPointHasVal = true;
			}
		}

		/// <summary>
		/// The null test on the int is always true, so this reports ShenZhuangPointHasVal alone.
		/// </summary>
		public bool ShenZhuangPointSpecified => ShenZhuangPoint != null && ShenZhuangPointHasVal;

		[ProtoMember(59, IsRequired = false)]
		public int ShenKuMoney
		{
			get
			{
				return _ShenKuMoney;
			}
			set
			{
				_ShenKuMoney = value;
				ShenKuMoneyHasVal = true;
			}
		}

		public bool ShenKuMoneySpecified => ShenKuMoney != null && ShenKuMoneyHasVal;

		[ProtoMember(60, IsRequired = false)]
		public int JiLingWuHunNewPoint
		{
			get
			{
				return _JiLingWuHunNewPoint;
			}
			set
			{
				_JiLingWuHunNewPoint = value;
				JiLingWuHunNewPointHasVal = true;
			}
		}

		public bool JiLingWuHunNewPointSpecified => JiLingWuHunNewPoint != null && JiLingWuHunNewPointHasVal;

		[ProtoMember(61, IsRequired = false)]
		public int ShenYuMoney
		{
			get
			{
				return _ShenYuMoney;
			}
			set
			{
				_ShenYuMoney = value;
				ShenYuMoneyHasVal = true;
			}
		}

		public bool ShenYuMoneySpecified => ShenYuMoney != null && ShenYuMoneyHasVal;

		[ProtoMember(62, IsRequired = false)]
		public int ShenYuPVPPoint
		{
			get
			{
				return _ShenYuPVPPoint;
			}
			set
			{
				_ShenYuPVPPoint = value;
				ShenYuPVPPointHasVal = true;
			}
		}

		public bool ShenYuPVPPointSpecified => ShenYuPVPPoint != null && ShenYuPVPPointHasVal;

		[ProtoMember(63, IsRequired = false)]
		public int StarCraftMenPiao
		{
			get
			{
				return _StarCraftMenPiao;
			}
			set
			{
				_StarCraftMenPiao = value;
				StarCraftMenPiaoHasVal = true;
			}
		}

		public bool StarCraftMenPiaoSpecified => StarCraftMenPiao != null && StarCraftMenPiaoHasVal;

		[ProtoMember(64, IsRequired = false)]
		public int CangLingTelvarelShi
		{
			get
			{
				return _CangLingTelvarelShi;
			}
			set
			{
				_CangLingTelvarelShi = value;
				CangLingTelvarelShiHasVal = true;
			}
		}

		public bool CangLingTelvarelShiSpecified => CangLingTelvarelShi != null && CangLingTelvarelShiHasVal;

		[ProtoMember(65, IsRequired = false)]
		public int OldGodItemPoint
		{
			get
			{
				return _OldGodItemPoint;
			}
			set
			{
				_OldGodItemPoint = value;
				OldGodItemPointHasVal = true;
			}
		}

		public bool OldGodItemPointSpecified => OldGodItemPoint != null && OldGodItemPointHasVal;

		[ProtoMember(66, IsRequired = false)]
		public int OldGodDiamondPoint
		{
			get
			{
				return _OldGodDiamondPoint;
			}
			set
			{
				_OldGodDiamondPoint = value;
				OldGodDiamondPointHasVal = true;
			}
		}

		public bool OldGodDiamondPointSpecified => OldGodDiamondPoint != null && OldGodDiamondPointHasVal;

		/// <summary>
		/// Field 67 is the only long member after field 32; the last run of longs ended at field
		/// 32.
		/// </summary>
		[ProtoMember(67, IsRequired = false)]
		public long TianYuMoney
		{
			get
			{
				return _TianYuMoney;
			}
			set
			{
				_TianYuMoney = value;
				TianYuMoneyHasVal = true;
			}
		}

		/// <summary>
		/// Until TianYuMoney is assigned through its setter, this stays false and field 67 is
		/// omitted.
		/// </summary>
		public bool TianYuMoneySpecified => TianYuMoney != null && TianYuMoneyHasVal;

		[ProtoMember(68, IsRequired = false)]
		public int PrayPoint
		{
			get
			{
				return _PrayPoint;
			}
			set
			{
				_PrayPoint = value;
				PrayPointHasVal = true;
			}
		}

		public bool PrayPointSpecified => PrayPoint != null && PrayPointHasVal;

		[ProtoMember(69, IsRequired = false)]
		public int VoucherLimit
		{
			get
			{
				return _VoucherLimit;
			}
			set
			{
				_VoucherLimit = value;
				VoucherLimitHasVal = true;
			}
		}

		public bool VoucherLimitSpecified => VoucherLimit != null && VoucherLimitHasVal;

		/// <summary>
		/// Field 70 is the highest field number in the message. Its tag is (70 &lt;&lt; 3) = 560,
		/// encoded as the varint bytes 0xB0 0x04.
		/// </summary>
		[ProtoMember(70, IsRequired = false)]
		public int MoYuPoint
		{
			get
			{
				return _MoYuPoint;
			}
			set
			{
				_MoYuPoint = value;
				// Like every setter here, it raises the flag unconditionally, so reassigning the
				// same value has no further effect on what gets written.
				MoYuPointHasVal = true;
			}
		}

		/// <summary>
		/// The last Specified property. Like the others it has no setter, so protobuf-net can read
		/// it but never change it directly; only the MoYuPoint setter moves the flag.
		/// </summary>
		public bool MoYuPointSpecified => MoYuPoint != null && MoYuPointHasVal;

		/// <summary>
		/// The flags start false and are only ever set to true, by their matching property setters.
		/// Because they are private and nothing clears them, a value assigned once stays marked for
		/// the life of the instance.
		/// </summary>
		private bool m_YuanBaoHasVal = false;

		private bool m_MoneyHasVal = false;

		private bool m_BindMoneyHasVal = false;

		private bool m_SenseHasVal = false;

		private bool m_VitalityHasVal = false;

		private bool m_ArenaHasVal = false;

		private bool m_PvpMoneyHasVal = false;

		private bool m_ChivalrousHasVal = false;

		private bool m_TeamMoneyHasVal = false;

		private bool m_CardScoreHasVal = false;

		private bool m_LeaderValueHasVal = false;

		/// <summary>
		/// The flag behind field 12, the required member. It starts false like the rest and turns
		/// true only through the m_IsNoTip setter.
		/// </summary>
		private bool m_IsNoTipHasVal = false;

		private bool m_VipLvlHasVal = false;

		private bool m_PkValueHasVal = false;

		private bool m_ObjIdHasVal = false;

		private bool m_PetPointHasVal = false;

		private bool m_GuildMoneyHasVal = false;

		private bool m_BindYuanBaoHasVal = false;

		private bool m_RuneSparHasVal = false;

		private bool m_RuneExpHasVal = false;

		private bool m_JuHunExpHasVal = false;

		private bool m_JuHunStoneHasVal = false;

		private bool m_JuHunSparHasVal = false;

		private bool m_CopySceneScoreHasVal = false;

		private bool m_WorldCupPointHasVal = false;

		private bool m_LingGongPointHasVal = false;

		private bool m_LingYuPointHasVal = false;

		private bool m_LingBaoPointPurpleHasVal = false;

		private bool m_LingBaoPointOrangeHasVal = false;

		private bool m_LingBaoPointRedHasVal = false;

		private bool m_LingBaoPointGoldHasVal = false;

		private bool m_JieYuanPointHasVal = false;

		private bool m_ZhuanTelvarelPointHasVal = false;

		private bool m_TeZhiPointHasVal = false;

		private bool m_GongChengPointHasVal = false;

		private bool m_ChiJiPointHasVal = false;

		private bool m_ShiLiShopHasVal = false;

		private bool m_BossMoneyHasVal = false;

		private bool m_YiLuoZhanTelvarelPointHasVal = false;

		private bool m_ZhanJiaMoneyHasVal = false;

		private bool m_BattlefieldMoneyHasVal = false;

		private bool m_SoulPowerGoldHasVal = false;

		private bool m_SoulPowerWoodHasVal = false;

		private bool m_SoulPowerWaterHasVal = false;

		private bool m_SoulPowerFireHasVal = false;

		private bool m_SoulPowerSoilHasVal = false;

		private bool m_XianYuZhiYi1HasVal = false;

		private bool m_XianYuZhiYi2HasVal = false;

		private bool m_XianYuZhiYi3HasVal = false;

		private bool m_XianYuZhiYi4HasVal = false;

		private bool m_JiLingWuHunLevelUpPointHasVal = false;

		private bool m_JiLingWuHunNingHunPointHasVal = false;

		private bool m_JiLingQiLingWuQiHasVal = false;

		private bool m_JiLingQiLingFangJuHasVal = false;

		private bool m_JiLingQiLingShouShiHasVal = false;

		private bool m_JiLingDestinyHasVal = false;

		private bool m_JiLingTelvarelJieHasVal = false;

		/// <summary>
		/// The flags for fields 58 to 70 follow the shorter naming: property name plus HasVal, with
		/// no m_ prefix.
		/// </summary>
		private bool ShenZhuangPointHasVal = false;

		private bool ShenKuMoneyHasVal = false;

		private bool JiLingWuHunNewPointHasVal = false;

		private bool ShenYuMoneyHasVal = false;

		private bool ShenYuPVPPointHasVal = false;

		private bool StarCraftMenPiaoHasVal = false;

		private bool CangLingTelvarelShiHasVal = false;

		private bool OldGodItemPointHasVal = false;

		private bool OldGodDiamondPointHasVal = false;

		/// <summary>
		/// The flag for field 67, the last long member. It is raised by the TianYuMoney setter,
		/// including when protobuf-net assigns the value during a read.
		/// </summary>
		private bool TianYuMoneyHasVal = false;

		private bool PrayPointHasVal = false;

		private bool VoucherLimitHasVal = false;

		/// <summary>
		/// The last of 70 flags, one per ProtoMember property, declared in the same order as field
		/// numbers 1 through 70.
		/// </summary>
		private bool MoYuPointHasVal = false;
	}
}
