/*
 * Declares protobuf-net message contracts, each tagged through the Message attribute with a
 * GameMessage member, for puzzle, quiz, ranking, reward and box exchanges. Every scalar member
 * follows one pattern: a public backing field, a property carrying the ProtoMember tag whose
 * setter also raises a private HasVal flag, and a read-only Specified property that reports that
 * flag, requiring a non-null value as well for reference types. protobuf-net reads the Specified
 * property to decide whether to write a member, and because the tag sits on the property, a member
 * read from the wire passes through the setter and gets marked too. Repeated members are lists
 * created empty at construction and carry no flag. Several types nest others: rank replies carry
 * lists of the player record types declared here.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// Reply holding one shop unit under tag 1; unlike most members in this file it is declared
	/// with IsRequired set to true.
	/// </summary>
	[Message(GameMessage.GC_BUYZHEKOUSHANGDIANITEM_RET)]
	[ProtoContract]
	public class GC_BuyZheKouShangDianItem_Ret
	{
		/// <summary>
		/// The backing field is public, but assigning it directly leaves UnitHasVal false, so
		/// UnitSpecified stays false and the unit is not written; set values through the property.
		/// </summary>
		public SMDZheKouShangDianUnit _Unit;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public SMDZheKouShangDianUnit Unit
		{
			get { 
			   return _Unit;
			}
			set
			{
				_Unit = value;
				// The flag is raised even when value is null, so the null check in UnitSpecified
				// is what keeps a null unit from being reported as present.
				UnitHasVal = true;
			}
		}
		public bool UnitSpecified
		{
			get
			{
			   // Both conditions are needed: never assigned gives false from the flag; Unit = null
			   // gives true from the flag but false from the null check; only a non-null assigned
			   // unit yields true.
			   return Unit != null && UnitHasVal;
			}
		}				
		/// <summary>
		/// Starts false and nothing in the class ever clears it, so once any value has been
		/// assigned the member counts as set for the rest of the object's life.
		/// </summary>
		bool UnitHasVal = false;
	}

	/// <summary>
	/// Request with five optional int members under tags 1 to 5; each is sent only if its property
	/// was assigned.
	/// </summary>
	[Message(GameMessage.CG_SMDPUZZLEDATA)]
	[ProtoContract]
	public class CG_SMDPuzzleData
	{
		public int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int type
		{
			get { 
			   return _type;
			}
			set
			{
				_type = value;
				// Assigning the default still marks the member: after type = 0, typeSpecified is
				// true and the zero is written, while an untouched type, also reading 0, is left
				// off the wire.
				typeHasVal = true;
			}
		}
		public bool typeSpecified
		{
			get
			{
			   var val = type;
			   // For value types only the flag counts; the value itself never affects the result.
			   return typeHasVal;
			}
		}				
		bool typeHasVal = false;
		public int _succeed;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int succeed
		{
			get { 
			   return _succeed;
			}
			set
			{
				_succeed = value;
				succeedHasVal = true;
			}
		}
		public bool succeedSpecified
		{
			get
			{
			   var val = succeed;
			   return succeedHasVal;
			}
		}				
		bool succeedHasVal = false;
		public int _index;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int index
		{
			get { 
			   return _index;
			}
			set
			{
				_index = value;
				indexHasVal = true;
			}
		}
		public bool indexSpecified
		{
			get
			{
			   var val = index;
			   return indexHasVal;
			}
		}				
		bool indexHasVal = false;
		public int _ActType;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int ActType
		{
			get { 
			   return _ActType;
			}
			set
			{
				_ActType = value;
				ActTypeHasVal = true;
			}
		}
		public bool ActTypeSpecified
		{
			get
			{
			   var val = ActType;
			   return ActTypeHasVal;
			}
		}				
		bool ActTypeHasVal = false;
		public int _KnifeNum;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int KnifeNum
		{
			get { 
			   return _KnifeNum;
			}
			set
			{
				_KnifeNum = value;
				KnifeNumHasVal = true;
			}
		}
		public bool KnifeNumSpecified
		{
			get
			{
			   var val = KnifeNum;
			   return KnifeNumHasVal;
			}
		}				
		bool KnifeNumHasVal = false;
	}

	/// <summary>
	/// Reply that echoes type, succeed and ActType from the request but under tags 2, 3 and 5
	/// instead of 1, 2 and 4, and adds two nested data objects under tags 1 and 4.
	/// </summary>
	[Message(GameMessage.GC_SMDPUZZLEDATA)]
	[ProtoContract]
	public class GC_SMDPuzzleData
	{
		public SMDPuzzleData _Data;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public SMDPuzzleData Data
		{
			get { 
			   return _Data;
			}
			set
			{
				_Data = value;
				// As with every reference member here, assigning null raises the flag, yet
				// DataSpecified still reports false because of its null check.
				DataHasVal = true;
			}
		}
		public bool DataSpecified
		{
			get
			{
			   return Data != null && DataHasVal;
			}
		}				
		bool DataHasVal = false;
		public int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int type
		{
			get { 
			   return _type;
			}
			set
			{
				_type = value;
				typeHasVal = true;
			}
		}
		public bool typeSpecified
		{
			get
			{
			   var val = type;
			   return typeHasVal;
			}
		}				
		bool typeHasVal = false;
		public int _succeed;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int succeed
		{
			get { 
			   return _succeed;
			}
			set
			{
				_succeed = value;
				succeedHasVal = true;
			}
		}
		public bool succeedSpecified
		{
			get
			{
			   var val = succeed;
			   return succeedHasVal;
			}
		}				
		bool succeedHasVal = false;
		public SMDPeelFruitsData _FruitsData;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public SMDPeelFruitsData FruitsData
		{
			get { 
			   return _FruitsData;
			}
			set
			{
				_FruitsData = value;
				FruitsDataHasVal = true;
			}
		}
		public bool FruitsDataSpecified
		{
			get
			{
			   // FruitsData is sent only when it was assigned through the property and is non-null
			   // at the time of the check.
			   return FruitsData != null && FruitsDataHasVal;
			}
		}				
		bool FruitsDataHasVal = false;
		public int _ActType;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int ActType
		{
			get { 
			   return _ActType;
			}
			set
			{
				_ActType = value;
				ActTypeHasVal = true;
			}
		}
		public bool ActTypeSpecified
		{
			get
			{
			   var val = ActType;
			   return ActTypeHasVal;
			}
		}				
		bool ActTypeHasVal = false;
	}

	/// <summary>
	/// Request with three optional int members; any combination of them may be marked and sent.
	/// </summary>
	[Message(GameMessage.CG_WITCOMPETE)]
	[ProtoContract]
	public class CG_WitCompete
	{
		public int _tabId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int tabId
		{
			get { 
			   return _tabId;
			}
			set
			{
				_tabId = value;
				tabIdHasVal = true;
			}
		}
		public bool tabIdSpecified
		{
			get
			{
			   var val = tabId;
			   return tabIdHasVal;
			}
		}				
		bool tabIdHasVal = false;
		public int _sel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int sel
		{
			get { 
			   return _sel;
			}
			set
			{
				_sel = value;
				selHasVal = true;
			}
		}
		public bool selSpecified
		{
			get
			{
			   var val = sel;
			   return selHasVal;
			}
		}				
		bool selHasVal = false;
		public int _type;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int type
		{
			get { 
			   return _type;
			}
			set
			{
				_type = value;
				typeHasVal = true;
			}
		}
		public bool typeSpecified
		{
			get
			{
			   var val = type;
			   return typeHasVal;
			}
		}				
		bool typeHasVal = false;
	}

	/// <summary>
	/// Reply that combines one nested compete object, a repeated list of ints and an optional int
	/// type.
	/// </summary>
	[Message(GameMessage.GC_WITCOMPETE)]
	[ProtoContract]
	public class GC_WitCompete
	{
		public SMDWitCompeteData _WitComData;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public SMDWitCompeteData WitComData
		{
			get { 
			   return _WitComData;
			}
			set
			{
				_WitComData = value;
				WitComDataHasVal = true;
			}
		}
		public bool WitComDataSpecified
		{
			get
			{
			   return WitComData != null && WitComDataHasVal;
			}
		}				
		bool WitComDataHasVal = false;
		/// <summary>
		/// Repeated member with no Specified property: the list is created empty at construction,
		/// and an empty list puts no entries on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
		public List<int> topicList = new List<int>();
		public int _type;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int type
		{
			get { 
			   return _type;
			}
			set
			{
				_type = value;
				typeHasVal = true;
			}
		}
		public bool typeSpecified
		{
			get
			{
			   var val = type;
			   return typeHasVal;
			}
		}				
		bool typeHasVal = false;
	}

	/// <summary>
	/// Message with no members; its type and message id alone make up the whole request.
	/// </summary>
	[Message(GameMessage.CG_ACTWITRANK)]
	[ProtoContract]
	public class CG_ActWitRank
	{
	}

	/// <summary>
	/// Rank reply: a repeated list of player records under tag 1 plus one optional int under tag 2.
	/// </summary>
	[Message(GameMessage.GC_ACTWITRANK)]
	[ProtoContract]
	public class GC_ActWitRank
	{
		/// <summary>
		/// Each element is a RankActWitPlayerData, defined just below, and is written with its own
		/// Specified rules.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.RankActWitPlayerData")]
		public List<RankActWitPlayerData> RankActWitData = new List<RankActWitPlayerData>();
		public int _Value;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int Value
		{
			get { 
			   return _Value;
			}
			set
			{
				_Value = value;
				ValueHasVal = true;
			}
		}
		public bool ValueSpecified
		{
			get
			{
			   var val = Value;
			   return ValueHasVal;
			}
		}				
		bool ValueHasVal = false;
	}

	/// <summary>
	/// One player row inside GC_ActWitRank's list; all eight members are optional and written only
	/// when set.
	/// </summary>
	[Message(GameMessage.RANKACTWITPLAYERDATA)]
	[ProtoContract]
	public class RankActWitPlayerData
	{
		public long _UserGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public long UserGuid
		{
			get { 
			   return _UserGuid;
			}
			set
			{
				_UserGuid = value;
				UserGuidHasVal = true;
			}
		}
		public bool UserGuidSpecified
		{
			get
			{
			   var val = UserGuid;
			   return UserGuidHasVal;
			}
		}				
		bool UserGuidHasVal = false;
		public string _UserName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public string UserName
		{
			get { 
			   return _UserName;
			}
			set
			{
				_UserName = value;
				UserNameHasVal = true;
			}
		}
		public bool UserNameSpecified
		{
			get
			{
			   // A string counts as present only when it was assigned through the property and is
			   // not null.
			   return UserName != null && UserNameHasVal;
			}
		}				
		bool UserNameHasVal = false;
		public int _Value;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int Value
		{
			get { 
			   return _Value;
			}
			set
			{
				_Value = value;
				ValueHasVal = true;
			}
		}
		public bool ValueSpecified
		{
			get
			{
			   var val = Value;
			   return ValueHasVal;
			}
		}				
		bool ValueHasVal = false;
		public int _MenPai;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int MenPai
		{
			get { 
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
			   var val = MenPai;
			   return MenPaiHasVal;
			}
		}				
		bool MenPaiHasVal = false;
		public int _ReplyTrueCount;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int ReplyTrueCount
		{
			get { 
			   return _ReplyTrueCount;
			}
			set
			{
				_ReplyTrueCount = value;
				ReplyTrueCountHasVal = true;
			}
		}
		public bool ReplyTrueCountSpecified
		{
			get
			{
			   var val = ReplyTrueCount;
			   return ReplyTrueCountHasVal;
			}
		}				
		bool ReplyTrueCountHasVal = false;
		public int _VipLv;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public int VipLv
		{
			get { 
			   return _VipLv;
			}
			set
			{
				_VipLv = value;
				VipLvHasVal = true;
			}
		}
		public bool VipLvSpecified
		{
			get
			{
			   var val = VipLv;
			   return VipLvHasVal;
			}
		}				
		bool VipLvHasVal = false;
		public int _Realm;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public int Realm
		{
			get { 
			   return _Realm;
			}
			set
			{
				_Realm = value;
				RealmHasVal = true;
			}
		}
		public bool RealmSpecified
		{
			get
			{
			   var val = Realm;
			   return RealmHasVal;
			}
		}				
		bool RealmHasVal = false;
		/// <summary>
		/// long member under tag 8; like the int members, assigning 0 still marks it as specified.
		/// </summary>
		public long _endTime;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false)]
		public long endTime
		{
			get { 
			   return _endTime;
			}
			set
			{
				_endTime = value;
				endTimeHasVal = true;
			}
		}
		public bool endTimeSpecified
		{
			get
			{
			   var val = endTime;
			   return endTimeHasVal;
			}
		}				
		bool endTimeHasVal = false;
	}

	/// <summary>
	/// Notice message with an optional int, an optional string and an optional int count, each sent
	/// only when set.
	/// </summary>
	[Message(GameMessage.GC_SYSCONTINUOUSANSWER)]
	[ProtoContract]
	public class GC_SysContinuousAnswer
	{
		public int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int type
		{
			get { 
			   return _type;
			}
			set
			{
				_type = value;
				typeHasVal = true;
			}
		}
		public bool typeSpecified
		{
			get
			{
			   var val = type;
			   return typeHasVal;
			}
		}				
		bool typeHasVal = false;
		public string _UserName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public string UserName
		{
			get { 
			   return _UserName;
			}
			set
			{
				_UserName = value;
				UserNameHasVal = true;
			}
		}
		public bool UserNameSpecified
		{
			get
			{
			   return UserName != null && UserNameHasVal;
			}
		}				
		bool UserNameHasVal = false;
		public int _num;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int num
		{
			get { 
			   return _num;
			}
			set
			{
				_num = value;
				numHasVal = true;
			}
		}
		public bool numSpecified
		{
			get
			{
			   var val = num;
			   return numHasVal;
			}
		}				
		bool numHasVal = false;
	}

	/// <summary>
	/// Request with two optional ints; either may be sent without the other.
	/// </summary>
	[Message(GameMessage.CG_INHERITREWANDSTATE)]
	[ProtoContract]
	public class CG_InheritRewAndState
	{
		public int _Type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int Type
		{
			get { 
			   return _Type;
			}
			set
			{
				_Type = value;
				TypeHasVal = true;
			}
		}
		public bool TypeSpecified
		{
			get
			{
			   var val = Type;
			   return TypeHasVal;
			}
		}				
		bool TypeHasVal = false;
		public int _SectionId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int SectionId
		{
			get { 
			   return _SectionId;
			}
			set
			{
				_SectionId = value;
				SectionIdHasVal = true;
			}
		}
		public bool SectionIdSpecified
		{
			get
			{
			   var val = SectionId;
			   return SectionIdHasVal;
			}
		}				
		bool SectionIdHasVal = false;
	}

	/// <summary>
	/// Reply with a single optional nested object; with none assigned, the message carries no
	/// fields.
	/// </summary>
	[Message(GameMessage.GC_GETINHERITREWARD)]
	[ProtoContract]
	public class GC_GetInheritReward
	{
		public SMDInheritData _InheritData;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public SMDInheritData InheritData
		{
			get { 
			   return _InheritData;
			}
			set
			{
				_InheritData = value;
				InheritDataHasVal = true;
			}
		}
		public bool InheritDataSpecified
		{
			get
			{
			   return InheritData != null && InheritDataHasVal;
			}
		}				
		bool InheritDataHasVal = false;
	}

	/// <summary>
	/// Request with one optional int under tag 1.
	/// </summary>
	[Message(GameMessage.CG_TIMINGBOX)]
	[ProtoContract]
	public class CG_TimingBox
	{
		public int _TagId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int TagId
		{
			get { 
			   return _TagId;
			}
			set
			{
				_TagId = value;
				TagIdHasVal = true;
			}
		}
		public bool TagIdSpecified
		{
			get
			{
			   var val = TagId;
			   return TagIdHasVal;
			}
		}				
		bool TagIdHasVal = false;
	}

	/// <summary>
	/// Reply made of one repeated int list; it has no other members.
	/// </summary>
	[Message(GameMessage.GC_TIMINGBOX)]
	[ProtoContract]
	public class GC_TimingBox
	{
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
		public List<int> BoxRewList = new List<int>();
	}

	/// <summary>
	/// Message made of one repeated int list under tag 1.
	/// </summary>
	[Message(GameMessage.GC_MOXIANGYABOSSDIE)]
	[ProtoContract]
	public class GC_MoXiangYaBossDie
	{
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
		public List<int> BossIdList = new List<int>();
	}

	/// <summary>
	/// Player record used as the element type of the ZhongShenDian rank lists below; most scalar
	/// members are declared with IsRequired set to true, while AvatarData under tag 17 and QQData
	/// under tag 22 are optional.
	/// </summary>
	[Message(GameMessage.ZHONGSHENDIANPLAYERDATA)]
	[ProtoContract]
	public class ZhongShenDianPlayerData
	{
		public long _CharGuid;
		/// <summary>
		/// Tag numbers, not declaration order, fix each member's place on the wire; renumbering any
		/// tag here breaks compatibility with peers that still use the old numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long CharGuid
		{
			get { 
			   return _CharGuid;
			}
			set
			{
				_CharGuid = value;
				CharGuidHasVal = true;
			}
		}
		public bool CharGuidSpecified
		{
			get
			{
			   var val = CharGuid;
			   return CharGuidHasVal;
			}
		}				
		bool CharGuidHasVal = false;
		public string _CharName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string CharName
		{
			get { 
			   return _CharName;
			}
			set
			{
				_CharName = value;
				CharNameHasVal = true;
			}
		}
		public bool CharNameSpecified
		{
			get
			{
			   return CharName != null && CharNameHasVal;
			}
		}				
		bool CharNameHasVal = false;
		public int _MenPai;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int MenPai
		{
			get { 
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
			   var val = MenPai;
			   return MenPaiHasVal;
			}
		}				
		bool MenPaiHasVal = false;
		public int _Rank;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int Rank
		{
			get { 
			   return _Rank;
			}
			set
			{
				_Rank = value;
				RankHasVal = true;
			}
		}
		public bool RankSpecified
		{
			get
			{
			   var val = Rank;
			   return RankHasVal;
			}
		}				
		bool RankHasVal = false;
		public int _ShenDianPoint;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int ShenDianPoint
		{
			get { 
			   return _ShenDianPoint;
			}
			set
			{
				_ShenDianPoint = value;
				ShenDianPointHasVal = true;
			}
		}
		public bool ShenDianPointSpecified
		{
			get
			{
			   var val = ShenDianPoint;
			   return ShenDianPointHasVal;
			}
		}				
		bool ShenDianPointHasVal = false;
		public int _LadderScore;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int LadderScore
		{
			get { 
			   return _LadderScore;
			}
			set
			{
				_LadderScore = value;
				LadderScoreHasVal = true;
			}
		}
		public bool LadderScoreSpecified
		{
			get
			{
			   var val = LadderScore;
			   return LadderScoreHasVal;
			}
		}				
		bool LadderScoreHasVal = false;
		public int _LadderRank;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int LadderRank
		{
			get { 
			   return _LadderRank;
			}
			set
			{
				_LadderRank = value;
				LadderRankHasVal = true;
			}
		}
		public bool LadderRankSpecified
		{
			get
			{
			   var val = LadderRank;
			   return LadderRankHasVal;
			}
		}				
		bool LadderRankHasVal = false;
		public long _CombatValue;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true)]
		public long CombatValue
		{
			get { 
			   return _CombatValue;
			}
			set
			{
				_CombatValue = value;
				CombatValueHasVal = true;
			}
		}
		public bool CombatValueSpecified
		{
			get
			{
			   var val = CombatValue;
			   return CombatValueHasVal;
			}
		}				
		bool CombatValueHasVal = false;
		public string _ServerName;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true)]
		public string ServerName
		{
			get { 
			   return _ServerName;
			}
			set
			{
				_ServerName = value;
				ServerNameHasVal = true;
			}
		}
		public bool ServerNameSpecified
		{
			get
			{
			   return ServerName != null && ServerNameHasVal;
			}
		}				
		bool ServerNameHasVal = false;
		public int _VipLevel;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true)]
		public int VipLevel
		{
			get { 
			   return _VipLevel;
			}
			set
			{
				_VipLevel = value;
				VipLevelHasVal = true;
			}
		}
		public bool VipLevelSpecified
		{
			get
			{
			   var val = VipLevel;
			   return VipLevelHasVal;
			}
		}				
		bool VipLevelHasVal = false;
		public int _WingId;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true)]
		public int WingId
		{
			get { 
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
			   var val = WingId;
			   return WingIdHasVal;
			}
		}				
		bool WingIdHasVal = false;
		public int _StarCount;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true)]
		public int StarCount
		{
			get { 
			   return _StarCount;
			}
			set
			{
				_StarCount = value;
				StarCountHasVal = true;
			}
		}
		public bool StarCountSpecified
		{
			get
			{
			   var val = StarCount;
			   return StarCountHasVal;
			}
		}				
		bool StarCountHasVal = false;
		/// <summary>
		/// Repeated nested records under tag 13; the list starts empty and has no Specified flag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, TypeName = "Shark.SMDShenDianRankData")]
		public List<SMDShenDianRankData> RankData = new List<SMDShenDianRankData>();
		public int _AvatarCloth;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true)]
		public int AvatarCloth
		{
			get { 
			   return _AvatarCloth;
			}
			set
			{
				_AvatarCloth = value;
				AvatarClothHasVal = true;
			}
		}
		public bool AvatarClothSpecified
		{
			get
			{
			   var val = AvatarCloth;
			   return AvatarClothHasVal;
			}
		}				
		bool AvatarClothHasVal = false;
		public int _AvatarWeapon;
		[global::ProtoBuf.ProtoMember(15, IsRequired = true)]
		public int AvatarWeapon
		{
			get { 
			   return _AvatarWeapon;
			}
			set
			{
				_AvatarWeapon = value;
				AvatarWeaponHasVal = true;
			}
		}
		public bool AvatarWeaponSpecified
		{
			get
			{
			   var val = AvatarWeapon;
			   return AvatarWeaponHasVal;
			}
		}				
		bool AvatarWeaponHasVal = false;
		/// <summary>
		/// Repeated colour entries under tag 16, created empty so callers can add to it without a
		/// null check.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, TypeName = "Shark.AvatarColorInfo")]
		public List<AvatarColorInfo> AvatarColors = new List<AvatarColorInfo>();
		public SMDAvatarData _AvatarData;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false)]
		public SMDAvatarData AvatarData
		{
			get { 
			   return _AvatarData;
			}
			set
			{
				_AvatarData = value;
				AvatarDataHasVal = true;
			}
		}
		public bool AvatarDataSpecified
		{
			get
			{
			   // Same rule as the other reference members: the nested data must have been assigned
			   // and must be non-null.
			   return this.AvatarData != null && AvatarDataHasVal;
			}
		}				
		bool AvatarDataHasVal = false;
		public int _TitleId;
		[global::ProtoBuf.ProtoMember(18, IsRequired = true)]
		public int TitleId
		{
			get { 
			   return _TitleId;
			}
			set
			{
				_TitleId = value;
				TitleIdHasVal = true;
			}
		}
		public bool TitleIdSpecified
		{
			get
			{
			   var val = TitleId;
			   return TitleIdHasVal;
			}
		}				
		bool TitleIdHasVal = false;
		public int _AvatarHair;
		[global::ProtoBuf.ProtoMember(19, IsRequired = true)]
		public int AvatarHair
		{
			get { 
			   return _AvatarHair;
			}
			set
			{
				_AvatarHair = value;
				AvatarHairHasVal = true;
			}
		}
		public bool AvatarHairSpecified
		{
			get
			{
			   var val = AvatarHair;
			   return AvatarHairHasVal;
			}
		}				
		bool AvatarHairHasVal = false;
		public int _TelvarelJie;
		[global::ProtoBuf.ProtoMember(20, IsRequired = true)]
		public int TelvarelJie
		{
			get { 
			   return _TelvarelJie;
			}
			set
			{
				_TelvarelJie = value;
				TelvarelJieHasVal = true;
			}
		}
		public bool TelvarelJieSpecified
		{
			get
			{
			   var val = TelvarelJie;
			   return TelvarelJieHasVal;
			}
		}				
		bool TelvarelJieHasVal = false;
		public int _Sex;
		[global::ProtoBuf.ProtoMember(21, IsRequired = true)]
		public int Sex
		{
			get { 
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
			   var val = Sex;
			   return SexHasVal;
			}
		}				
		bool SexHasVal = false;
		public SMDQQGameData _QQData;
		[global::ProtoBuf.ProtoMember(22, IsRequired = false)]
		public SMDQQGameData QQData
		{
			get { 
			   return _QQData;
			}
			set
			{
				_QQData = value;
				QQDataHasVal = true;
			}
		}
		public bool QQDataSpecified
		{
			get
			{
			   // QQData is sent only when it was assigned through the property and is non-null at
			   // the time of the check.
			   return QQData != null && QQDataHasVal;
			}
		}				
		bool QQDataHasVal = false;
	}

	/// <summary>
	/// Request with no members, like CG_ActWitRank; the message id carries the whole request.
	/// </summary>
	[Message(GameMessage.GT_GETZHONGSHENDIANRANKDATA_ASK)]
	[ProtoContract]
	public class CG_GetZhongShenDianRankData_Ask
	{
	}

	/// <summary>
	/// Reply with the player rank list under tag 1 and EnterCount under tag 2.
	/// </summary>
	[Message(GameMessage.GT_GETZHONGSHENDIANRANKDATA_RET)]
	[ProtoContract]
	public class GC_GetZhongShenDianRankData_Ret
	{
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.ZhongShenDianPlayerData")]
		public List<ZhongShenDianPlayerData> RankList = new List<ZhongShenDianPlayerData>();
		public int _EnterCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int EnterCount
		{
			get { 
			   return _EnterCount;
			}
			set
			{
				_EnterCount = value;
				EnterCountHasVal = true;
			}
		}
		public bool EnterCountSpecified
		{
			get
			{
			   var val = EnterCount;
			   return EnterCountHasVal;
			}
		}				
		bool EnterCountHasVal = false;
	}

	/// <summary>
	/// Carries a long Guid and a string ServerIp along with the same rank list and EnterCount as
	/// the reply above, but under tags 3 and 4, so the two types share data only through their
	/// properties, not their wire layout.
	/// </summary>
	[Message(GameMessage.GLG_GETZHONGSHENDIANRANKDATA)]
	[ProtoContract]
	public class GLG_GetZhongShenDianRankData
	{
		public long _Guid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get { 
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
			   var val = Guid;
			   return GuidHasVal;
			}
		}				
		bool GuidHasVal = false;
		public string _ServerIp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string ServerIp
		{
			get { 
			   return _ServerIp;
			}
			set
			{
				_ServerIp = value;
				ServerIpHasVal = true;
			}
		}
		public bool ServerIpSpecified
		{
			get
			{
			   return ServerIp != null && ServerIpHasVal;
			}
		}				
		bool ServerIpHasVal = false;
		/// <summary>
		/// Same element type as GC_GetZhongShenDianRankData_Ret.RankList, here under tag 3.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.ZhongShenDianPlayerData")]
		public List<ZhongShenDianPlayerData> RankList = new List<ZhongShenDianPlayerData>();
		public int _EnterCount;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int EnterCount
		{
			get { 
			   return _EnterCount;
			}
			set
			{
				_EnterCount = value;
				EnterCountHasVal = true;
			}
		}
		public bool EnterCountSpecified
		{
			get
			{
			   var val = EnterCount;
			   return EnterCountHasVal;
			}
		}				
		bool EnterCountHasVal = false;
	}

	/// <summary>
	/// Request with one int SeasonId under tag 1, declared with IsRequired set to true.
	/// </summary>
	[Message(GameMessage.CG_REQUESTXINRUIRANKDATA)]
	[ProtoContract]
	public class CG_RequestXinRuiRankData
	{
		public int _SeasonId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int SeasonId
		{
			get { 
			   return _SeasonId;
			}
			set
			{
				_SeasonId = value;
				SeasonIdHasVal = true;
			}
		}
		public bool SeasonIdSpecified
		{
			get
			{
			   var val = SeasonId;
			   return SeasonIdHasVal;
			}
		}				
		bool SeasonIdHasVal = false;
	}

	/// <summary>
	/// Carries Guid, ServerIp and SeasonId under tags 1 to 3 along with a LadderPlayerUnit list.
	/// </summary>
	[Message(GameMessage.GLG_GETXINRUIRANKDATA)]
	[ProtoContract]
	public class GLG_GetXinRuiRankData
	{
		/// <summary>
		/// Declared first but tagged 4; protobuf-net writes by tag number, so this list sits after
		/// the three scalar members on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, TypeName = "Shark.LadderPlayerUnit")]
		public List<LadderPlayerUnit> XinRuiData = new List<LadderPlayerUnit>();
		public long _Guid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get { 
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
			   var val = Guid;
			   return GuidHasVal;
			}
		}				
		bool GuidHasVal = false;
		public string _ServerIp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string ServerIp
		{
			get { 
			   return _ServerIp;
			}
			set
			{
				_ServerIp = value;
				ServerIpHasVal = true;
			}
		}
		public bool ServerIpSpecified
		{
			get
			{
			   return ServerIp != null && ServerIpHasVal;
			}
		}				
		bool ServerIpHasVal = false;
		public int _SeasonId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int SeasonId
		{
			get { 
			   return _SeasonId;
			}
			set
			{
				_SeasonId = value;
				SeasonIdHasVal = true;
			}
		}
		public bool SeasonIdSpecified
		{
			get
			{
			   var val = SeasonId;
			   return SeasonIdHasVal;
			}
		}				
		bool SeasonIdHasVal = false;
	}

	/// <summary>
	/// Reply pairing the LadderPlayerUnit list, here under tag 1, with the SeasonId it belongs to
	/// under tag 2.
	/// </summary>
	[Message(GameMessage.GC_RETXINRUIRANKDATA)]
	[ProtoContract]
	public class GC_RetXinRuiRankData
	{
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.LadderPlayerUnit")]
		public List<LadderPlayerUnit> XinRuiData = new List<LadderPlayerUnit>();
		public int _SeasonId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int SeasonId
		{
			get { 
			   return _SeasonId;
			}
			set
			{
				_SeasonId = value;
				SeasonIdHasVal = true;
			}
		}
		public bool SeasonIdSpecified
		{
			get
			{
			   var val = SeasonId;
			   return SeasonIdHasVal;
			}
		}				
		bool SeasonIdHasVal = false;
	}

	/// <summary>
	/// Request with a single int ID under tag 1.
	/// </summary>
	[Message(GameMessage.CG_COMBATUPGETATTRIBUTE)]
	[ProtoContract]
	public class CG_CombatUpGetAttribute_Ask
	{
		public int _ID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ID
		{
			get { 
			   return _ID;
			}
			set
			{
				_ID = value;
				IDHasVal = true;
			}
		}
		public bool IDSpecified
		{
			get
			{
			   var val = ID;
			   return IDHasVal;
			}
		}				
		bool IDHasVal = false;
	}

	/// <summary>
	/// Reply echoing the ID under tag 1 and adding an int result under tag 2.
	/// </summary>
	[Message(GameMessage.GC_COMBATUPGETATTRIBUTE)]
	[ProtoContract]
	public class GC_CombatUpGetAttribute_Ret
	{
		public int _ID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ID
		{
			get { 
			   return _ID;
			}
			set
			{
				_ID = value;
				IDHasVal = true;
			}
		}
		public bool IDSpecified
		{
			get
			{
			   var val = ID;
			   return IDHasVal;
			}
		}				
		bool IDHasVal = false;
		public int _result;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int result
		{
			get { 
			   return _result;
			}
			set
			{
				_result = value;
				resultHasVal = true;
			}
		}
		public bool resultSpecified
		{
			get
			{
			   var val = result;
			   return resultHasVal;
			}
		}				
		bool resultHasVal = false;
	}

	/// <summary>
	/// Message made of one repeated list of recharge records; it has no scalar members and no
	/// Specified flags.
	/// </summary>
	[Message(GameMessage.CG_FIRSTRECHARGEDATA)]
	[ProtoContract]
	public class CG_FirstRechargeData
	{
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDFirstRechargeData")]
		public List<SMDFirstRechargeData> FirstRechargeList = new List<SMDFirstRechargeData>();
	}
}
