/*
 * Declares protobuf wire contracts for a run of numbered messages whose fields carry shop, card,
 * star-picture and trap data; the classes hold no logic and share no state. Every scalar member
 * follows one pattern: a public backing field, a property whose setter stores the value and raises
 * a private HasVal flag, and a read-only XSpecified property that reports that flag. This lets a
 * value deliberately set to zero or false be told apart from one never assigned. For byte[] and
 * object members the Specified check also requires a non-null value. Repeated members are List
 * fields initialised to empty lists, and each class carries its own message number from 119 up to
 * 141.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	// ReSharper disable InconsistentNaming

	[Message(119)]
	[ProtoContract]
	public class CG_RandomShop_Req
	{
		/// <summary>
		/// Writing this backing field directly skips the setter, so TypeHasVal stays false and
		/// TypeSpecified reports the value as absent. Assign through Type when the value must count
		/// as set; the same holds for every underscore field in this document.
		/// </summary>
		public int _Type;
		public int _ShopId;
		/// <summary>
    			/// 消息类型(刷新店铺，手动刷新，替换当前物品)
    			/// </summary>
		[ProtoMember(1, IsRequired  = true)]
		public int Type { get => _Type; set { _Type = value; TypeHasVal = true; } }
		/// <summary>
		/// True once Type has been assigned through its setter, even with 0. For example, Type = 0
		/// gives true, while a new instance, or one where only _Type = 3 was written, gives false.
		/// protobuf-net treats a member named XSpecified as the presence test for X.
		/// </summary>
		public bool TypeSpecified => TypeHasVal;
		/// <summary>
		/// Nothing in the class ever sets this flag back to false, so once a member is assigned it
		/// stays specified for the life of the instance.
		/// </summary>
		private bool TypeHasVal;
		/// <summary>
    			/// 第几个柜台
    			/// </summary>
		[ProtoMember(2, IsRequired  = false)]
		public int ShopId { get => _ShopId; set { _ShopId = value; ShopIdHasVal = true; } }
		/// <summary>
		/// ShopId is not marked required, unlike Type, so a request may leave it unset and
		/// ShopIdSpecified then stays false.
		/// </summary>
		public bool ShopIdSpecified => ShopIdHasVal;
		private bool ShopIdHasVal;
	}

	/// <summary>
	/// Both lists in this reply use the same element type, SMDRandomShopData, under tags 2 and 3,
	/// so on the wire it is the tag and not the element type that tells them apart.
	/// </summary>
	[Message(120)]
	[ProtoContract]
	public class GC_RandmShop_Ask
	{
		public int _ReqType;
		/// <summary>
    			/// 上线时不发
    			/// </summary>
		[ProtoMember(1, IsRequired  = true)]
		public int ReqType { get => _ReqType; set { _ReqType = value; ReqTypeHasVal = true; } }
		public bool ReqTypeSpecified => ReqTypeHasVal;
		private bool ReqTypeHasVal;
		/// <summary>
    			/// 不是购买过之后客户端都做成刷新店铺的操作
    			/// </summary>
		[ProtoMember(2, TypeName = "Shark.SMDRandomShopData")]
		public List<SMDRandomShopData> SMDRandomShopData = new();
		/// <summary>
		/// Initialised to an empty list like the one above, so callers can add entries without a
		/// null check; a list left empty carries no elements.
		/// </summary>
		[ProtoMember(3, TypeName = "Shark.SMDRandomShopData")]
		public List<SMDRandomShopData> PurchaseInfo = new();
	}
	//随机币店专用,与SMD的不同
	[Message(121)]
	[ProtoContract]
	public class GC_UserByteData
	{
		/// <summary>
		/// Reference-typed backing field; assigning it directly bypasses m_CardHasVal just as with
		/// the value-typed fields.
		/// </summary>
		public SMDCard _m_Card;
		/// <summary>
    			/// 玩家卡牌信息
    			/// </summary>
		[ProtoMember(1, IsRequired  = true)]
		public SMDCard m_Card { get => _m_Card; set { _m_Card = value; m_CardHasVal = true; } }
		/// <summary>
		/// Unlike the int members, this check also requires a non-null card. Setting m_Card = null
		/// raises the flag, but m_CardSpecified still returns false, so a null card is treated as
		/// not sent.
		/// </summary>
		public bool m_CardSpecified => m_Card != null && m_CardHasVal;
		private bool m_CardHasVal;
	}
	//保存充能值
	[Message(122)]
	[ProtoContract]
	public class GC_Charge_Over
	{
		/// <summary>
		/// Both members are required ints; a fresh instance reports both as unspecified until ObjId
		/// and AnimId are set through their properties.
		/// </summary>
		public int _ObjId;
		public int _AnimId;
		[ProtoMember(1, IsRequired  = true)]
		public int ObjId { get => _ObjId; set { _ObjId = value; ObjIdHasVal = true; } }
		public bool ObjIdSpecified => ObjIdHasVal;
		private bool ObjIdHasVal;
		[ProtoMember(2, IsRequired  = true)]
		public int AnimId { get => _AnimId; set { _AnimId = value; AnimIdHasVal = true; } }
		public bool AnimIdSpecified => AnimIdHasVal;
		private bool AnimIdHasVal;
	}
	/// <summary>
	/// 吉菲技能位移
	/// </summary>
	[Message(123)]
	[ProtoContract]
	public class GC_JiFei
	{
		/// <summary>
		/// Eight required members: four ints for object, speed, delay and time, then two float
		/// pairs for a current and a target position. Each position carries only X and Z.
		/// </summary>
		public int _ObjId;
		public int _Speed;
		public int _Delay;
		public int _Time;
		public float _CurPosX;
		public float _CurPosZ;
		public float _TarPosX;
		public float _TarPosZ;
		/// <summary>
		/// Tags 1 to 8 follow declaration order here. A peer matches fields by these numbers, so
		/// renumbering any of them changes the wire format.
		/// </summary>
		[ProtoMember(1, IsRequired  = true)]
		public int ObjId { get => _ObjId; set { _ObjId = value; ObjIdHasVal = true; } }
		public bool ObjIdSpecified => ObjIdHasVal;
		private bool ObjIdHasVal;
		[ProtoMember(2, IsRequired  = true)]
		public int Speed { get => _Speed; set { _Speed = value; SpeedHasVal = true; } }
		public bool SpeedSpecified => SpeedHasVal;
		private bool SpeedHasVal;
		[ProtoMember(3, IsRequired  = true)]
		public int Delay { get => _Delay; set { _Delay = value; DelayHasVal = true; } }
		public bool DelaySpecified => DelayHasVal;
		private bool DelayHasVal;
		[ProtoMember(4, IsRequired  = true)]
		public int Time { get => _Time; set { _Time = value; TimeHasVal = true; } }
		public bool TimeSpecified => TimeHasVal;
		private bool TimeHasVal;
		[ProtoMember(5, IsRequired  = true)]
		public float CurPosX { get => _CurPosX; set { _CurPosX = value; CurPosXHasVal = true; } }
		public bool CurPosXSpecified => CurPosXHasVal;
		private bool CurPosXHasVal;
		[ProtoMember(6, IsRequired  = true)]
		public float CurPosZ { get => _CurPosZ; set { _CurPosZ = value; CurPosZHasVal = true; } }
		public bool CurPosZSpecified => CurPosZHasVal;
		private bool CurPosZHasVal;
		[ProtoMember(7, IsRequired  = true)]
		public float TarPosX { get => _TarPosX; set { _TarPosX = value; TarPosXHasVal = true; } }
		public bool TarPosXSpecified => TarPosXHasVal;
		private bool TarPosXHasVal;
		[ProtoMember(8, IsRequired  = true)]
		public float TarPosZ { get => _TarPosZ; set { _TarPosZ = value; TarPosZHasVal = true; } }
		public bool TarPosZSpecified => TarPosZHasVal;
		private bool TarPosZHasVal;
	}
	/// <summary>
	/// 吉菲技能位移结束
	/// </summary>
	[Message(124)]
	[ProtoContract]
	public class GC_JiFei_End
	{
		/// <summary>
		/// Tags in this class run 1, 3 and 4, with no member on tag 2. Fields are matched by
		/// number, so CurPosX and CurPosZ must stay on 3 and 4 for any peer reading them there.
		/// </summary>
		public int _ObjId;
		public float _CurPosX;
		public float _CurPosZ;
		[ProtoMember(1, IsRequired  = true)]
		public int ObjId { get => _ObjId; set { _ObjId = value; ObjIdHasVal = true; } }
		public bool ObjIdSpecified => ObjIdHasVal;
		private bool ObjIdHasVal;
		[ProtoMember(3, IsRequired  = true)]
		public float CurPosX { get => _CurPosX; set { _CurPosX = value; CurPosXHasVal = true; } }
		public bool CurPosXSpecified => CurPosXHasVal;
		private bool CurPosXHasVal;
		[ProtoMember(4, IsRequired  = true)]
		public float CurPosZ { get => _CurPosZ; set { _CurPosZ = value; CurPosZHasVal = true; } }
		public bool CurPosZSpecified => CurPosZHasVal;
		private bool CurPosZHasVal;
	}

	#region 卡牌学院

	/// <summary>
    		/// 卡牌分解请求
    		/// </summary>
	[Message(125)]
	[ProtoContract]
	public class CG_Card_Break_Ask
	{
		public bool _isCardCompound;

		/// <summary>
		/// cardsId and cardsAmount are separate lists under tags 1 and 2. Nothing here ties their
		/// lengths together, so a sender that means them as pairs must keep index i of one matching
		/// index i of the other.
		/// </summary>
		[ProtoMember(1, TypeName = "Shark.int")]
		public List<int> cardsId = new();

		[ProtoMember(2, TypeName = "Shark.int")]
		public List<int> cardsAmount = new();

		/// <summary>
		/// Not required, so isCardCompoundSpecified is the only way to tell an explicit false from
		/// a request that never set the flag.
		/// </summary>
		[ProtoMember(3, IsRequired  = false)]
		public bool isCardCompound { get => _isCardCompound; set { _isCardCompound = value; isCardCompoundHasVal = true; } }
		public bool isCardCompoundSpecified => isCardCompoundHasVal;
		private bool isCardCompoundHasVal;
	}

	/// <summary>
    		/// 强化和突破
    		/// </summary>
	[Message(126)]
	[ProtoContract]
	public class CG_Card_LevelUp_Ask
	{
		public int _cardId;
		/// <summary>
    			/// 当前卡Id
    			/// </summary>
		[ProtoMember(2, IsRequired  = true)]
		public int cardId { get => _cardId; set { _cardId = value; cardIdHasVal = true; } }
		public bool cardIdSpecified => cardIdHasVal;
		private bool cardIdHasVal;

		/// <summary>
		/// Declared after cardId but carrying tag 1, while cardId has tag 2. Declaration order does
		/// not decide field numbers, so reordering these lines leaves the wire format unchanged,
		/// whereas changing either tag does not.
		/// </summary>
		[ProtoMember(1, TypeName = "Shark.int")]
		public List<int> cardsId = new();
	}

	/// <summary>
    		/// 羁绊升级
    		/// </summary>
	[Message(127)]
	[ProtoContract]
	public class CG_JiBan_LevelUp_Ask
	{
		public int _jiBanId;
		/// <summary>
    			/// 羁绊Id
    			/// </summary>
		[ProtoMember(1, IsRequired  = true)]
		public int jiBanId { get => _jiBanId; set { _jiBanId = value; jiBanIdHasVal = true; } }
		public bool jiBanIdSpecified => jiBanIdHasVal;
		private bool jiBanIdHasVal;
	}

	/// <summary>
    		/// 羁绊升级返回
    		/// </summary>
	[Message(128)]
	[ProtoContract]
	public class GC_JiBan_LevelUp_Ret
	{
		/// <summary>
		/// Carries jiBanId on tag 1, the same tag the request above uses for it, plus jiBansLevel
		/// on tag 2.
		/// </summary>
		public int _jiBanId;
		public int _jiBansLevel;
		/// <summary>
    			/// 羁绊Id
    			/// </summary>
		[ProtoMember(1, IsRequired  = true)]
		public int jiBanId { get => _jiBanId; set { _jiBanId = value; jiBanIdHasVal = true; } }
		public bool jiBanIdSpecified => jiBanIdHasVal;
		private bool jiBanIdHasVal;
		[ProtoMember(2, IsRequired  = true)]
		public int jiBansLevel { get => _jiBansLevel; set { _jiBansLevel = value; jiBansLevelHasVal = true; } }
		public bool jiBansLevelSpecified => jiBansLevelHasVal;
		private bool jiBansLevelHasVal;
	}
	/// <summary>
	/// 更新卡牌数据
	/// </summary>
	/// <param name="10">强化后分得的卡牌数量</param>
	[Message(129)]
	[ProtoContract]
	public class GC_Update_Card_Data
	{
		/// <summary>
		/// The only byte[] member here. Unlike the int and bool members, its Specified check also
		/// requires non-null, so assigning null leaves cardsLevel unsent.
		/// </summary>
		public byte[] _cardsLevel;
		public int _cardScore;
		public bool _isCardBreak;
		public bool _isCardLevelUp;
		public int _addScore;
		public bool _isNoTips;
		public bool _isSyncCardScore;
		public bool _isQuality;

		/// <summary>
		/// This class holds four int lists (cardsId, cardsAmount, decomCardCount and cardsLevelID)
		/// among its scalars. All start empty, so none is null on a new instance.
		/// </summary>
		[ProtoMember(1, TypeName = "Shark.int")]
		public List<int> cardsId = new();

		[ProtoMember(2, TypeName = "Shark.int")]
		public List<int> cardsAmount = new();

		[ProtoMember(3, IsRequired  = true)]
		public byte[] cardsLevel { get => _cardsLevel; set { _cardsLevel = value; cardsLevelHasVal = true; } }
		public bool cardsLevelSpecified => cardsLevel != null && cardsLevelHasVal;
		private bool cardsLevelHasVal;
		[ProtoMember(4, IsRequired  = true)]
		public int cardScore { get => _cardScore; set { _cardScore = value; cardScoreHasVal = true; } }
		public bool cardScoreSpecified => cardScoreHasVal;
		private bool cardScoreHasVal;
		/// <summary>
		/// Five bool members follow the same pattern. For a bool, the Specified property is the
		/// only way to tell a deliberate false from a value never set, because both read back as
		/// false.
		/// </summary>
		[ProtoMember(5, IsRequired  = true)]
		public bool isCardBreak { get => _isCardBreak; set { _isCardBreak = value; isCardBreakHasVal = true; } }
		public bool isCardBreakSpecified => isCardBreakHasVal;
		private bool isCardBreakHasVal;
		[ProtoMember(6, IsRequired  = true)]
		public bool isCardLevelUp { get => _isCardLevelUp; set { _isCardLevelUp = value; isCardLevelUpHasVal = true; } }
		public bool isCardLevelUpSpecified => isCardLevelUpHasVal;
		private bool isCardLevelUpHasVal;
		[ProtoMember(7, IsRequired  = true)]
		public int addScore { get => _addScore; set { _addScore = value; addScoreHasVal = true; } }
		public bool addScoreSpecified => addScoreHasVal;
		private bool addScoreHasVal;
		[ProtoMember(8, IsRequired  = true)]
		public bool isNoTips { get => _isNoTips; set { _isNoTips = value; isNoTipsHasVal = true; } }
		public bool isNoTipsSpecified => isNoTipsHasVal;
		private bool isNoTipsHasVal;
		[ProtoMember(9, IsRequired  = true)]
		public bool isSyncCardScore { get => _isSyncCardScore; set { _isSyncCardScore = value; isSyncCardScoreHasVal = true; } }
		public bool isSyncCardScoreSpecified => isSyncCardScoreHasVal;
		private bool isSyncCardScoreHasVal;
		/// <summary>
		/// Tag 10 sits between the bool members on 9 and 11; tags in this class run 1 to 12 without
		/// gaps.
		/// </summary>
		[ProtoMember(10, TypeName = "Shark.int")]
		public List<int> decomCardCount = new();
		[ProtoMember(11, IsRequired  = true)]
		public bool isQuality { get => _isQuality; set { _isQuality = value; isQualityHasVal = true; } }
		public bool isQualitySpecified => isQualityHasVal;
		private bool isQualityHasVal;
		[ProtoMember(12, TypeName = "Shark.int")]
		public List<int> cardsLevelID = new();
	}

	/// <summary>
	/// 同步符文数据
	/// </summary>
	[Message(130)]
	[ProtoContract]
	public class GC_Sync_MD
	{
		public int _m_nIdx;
		public int _m_nData;
		/// <summary>
		/// Both members are required ints.
		/// </summary>
		[ProtoMember(1, IsRequired  = true)]
		public int m_nIdx { get => _m_nIdx; set { _m_nIdx = value; m_nIdxHasVal = true; } }
		public bool m_nIdxSpecified => m_nIdxHasVal;
		private bool m_nIdxHasVal;
		[ProtoMember(2, IsRequired  = true)]
		public int m_nData { get => _m_nData; set { _m_nData = value; m_nDataHasVal = true; } }
		public bool m_nDataSpecified => m_nDataHasVal;
		private bool m_nDataHasVal;
	}

	/// <summary>
    		/// 同步符文数据(增量)
    		/// </summary>
	[Message(131)]
	[ProtoContract]
	public class GC_Sync_MF
	{
		/// <summary>
		/// Uses tag 1 for m_nIdx like the class above but carries a bool rather than an int on tag
		/// 2. The two classes are therefore not interchangeable on the wire, even though their
		/// first fields match.
		/// </summary>
		public int _m_nIdx;
		public bool _m_bFlag;
		[ProtoMember(1, IsRequired  = true)]
		public int m_nIdx { get => _m_nIdx; set { _m_nIdx = value; m_nIdxHasVal = true; } }
		public bool m_nIdxSpecified => m_nIdxHasVal;
		private bool m_nIdxHasVal;
		[ProtoMember(2, IsRequired  = true)]
		public bool m_bFlag { get => _m_bFlag; set { _m_bFlag = value; m_bFlagHasVal = true; } }
		public bool m_bFlagSpecified => m_bFlagHasVal;
		private bool m_bFlagHasVal;
	}

	/// <summary>
    		/// 开始星图玩法
    		/// </summary>
	[Message(132)]
	[ProtoContract]
	public class CG_StarPicture_Challenge_Ask
	{
		/// <summary>
		/// Holds only the star picture id. The other requests in this group share this single-field
		/// shape, except the result request, which adds a success flag.
		/// </summary>
		public int _starPictureId;
		[ProtoMember(1, IsRequired  = true)]
		public int starPictureId { get => _starPictureId; set { _starPictureId = value; starPictureIdHasVal = true; } }
		public bool starPictureIdSpecified => starPictureIdHasVal;
		private bool starPictureIdHasVal;
	}

	/// <summary>
    		/// 挑战星图返回
    		/// </summary>
	[Message(133)]
	[ProtoContract]
	public class GC_StarPicture_Challenge_Ret
	{
		/// <summary>
		/// result, starPictureId and challengeCount are required ints on tags 1 to 3, followed by a
		/// card id list on tag 4 and a byte array of amounts on tag 5.
		/// </summary>
		public int _result;
		public int _starPictureId;
		public int _challengeCount;
		public byte[] _cardsAmount;
		[ProtoMember(1, IsRequired  = true)]
		public int result { get => _result; set { _result = value; resultHasVal = true; } }
		public bool resultSpecified => resultHasVal;
		private bool resultHasVal;
		[ProtoMember(2, IsRequired  = true)]
		public int starPictureId { get => _starPictureId; set { _starPictureId = value; starPictureIdHasVal = true; } }
		public bool starPictureIdSpecified => starPictureIdHasVal;
		private bool starPictureIdHasVal;
		[ProtoMember(3, IsRequired  = true)]
		public int challengeCount { get => _challengeCount; set { _challengeCount = value; challengeCountHasVal = true; } }
		public bool challengeCountSpecified => challengeCountHasVal;
		private bool challengeCountHasVal;

		/// <summary>
		/// cardsId is a list of ints while cardsAmount below is a raw byte array, so their element
		/// types differ and nothing here checks that their lengths agree.
		/// </summary>
		[ProtoMember(4, TypeName = "Shark.int")]
		public List<int> cardsId = new();

		[ProtoMember(5, IsRequired  = true)]
		public byte[] cardsAmount { get => _cardsAmount; set { _cardsAmount = value; cardsAmountHasVal = true; } }
		/// <summary>
		/// Requires a non-null array as well as the flag. An empty array that was assigned is
		/// non-null, so it still counts as specified.
		/// </summary>
		public bool cardsAmountSpecified => cardsAmount != null && cardsAmountHasVal;
		private bool cardsAmountHasVal;
	}

	/// <summary>
    		/// 获取挑战结果
    		/// </summary>
	[Message(134)]
	[ProtoContract]
	public class CG_StarPicture_GetChallengeResult_Ask
	{
		public int _starPictureId;
		/// <summary>
		/// isSuccess is required; reading it without isSuccessSpecified cannot tell false from
		/// never set.
		/// </summary>
		public bool _isSuccess;
		[ProtoMember(1, IsRequired  = true)]
		public int starPictureId { get => _starPictureId; set { _starPictureId = value; starPictureIdHasVal = true; } }
		public bool starPictureIdSpecified => starPictureIdHasVal;
		private bool starPictureIdHasVal;
		[ProtoMember(2, IsRequired  = true)]
		public bool isSuccess { get => _isSuccess; set { _isSuccess = value; isSuccessHasVal = true; } }
		public bool isSuccessSpecified => isSuccessHasVal;
		private bool isSuccessHasVal;
	}

	/// <summary>
    		/// 点亮星图
    		/// </summary>
	[Message(135)]
	[ProtoContract]
	public class CG_StarPicture_Lighten_Ask
	{
		public int _starPictureId;
		[ProtoMember(1, IsRequired  = true)]
		public int starPictureId { get => _starPictureId; set { _starPictureId = value; starPictureIdHasVal = true; } }
		public bool starPictureIdSpecified => starPictureIdHasVal;
		private bool starPictureIdHasVal;
	}

	/// <summary>
	/// Same layout as the challenge reply without challengeCount, so the card list and amount array
	/// move down to tags 3 and 4.
	/// </summary>
	[Message(136)]
	[ProtoContract]
	public class GC_StarPicture_Lighten_Ret
	{
		public int _result;
		public int _starPictureId;
		public byte[] _cardsAmount;
		[ProtoMember(1, IsRequired  = true)]
		public int result { get => _result; set { _result = value; resultHasVal = true; } }
		public bool resultSpecified => resultHasVal;
		private bool resultHasVal;
		[ProtoMember(2, IsRequired  = true)]
		public int starPictureId { get => _starPictureId; set { _starPictureId = value; starPictureIdHasVal = true; } }
		public bool starPictureIdSpecified => starPictureIdHasVal;
		private bool starPictureIdHasVal;

		[ProtoMember(3, TypeName = "Shark.int")]
		public List<int> cardsId = new();

		[ProtoMember(4, IsRequired  = true)]
		public byte[] cardsAmount { get => _cardsAmount; set { _cardsAmount = value; cardsAmountHasVal = true; } }
		public bool cardsAmountSpecified => cardsAmount != null && cardsAmountHasVal;
		private bool cardsAmountHasVal;
	}

	/// <summary>
    		/// 重绘星图
    		/// </summary>
	[Message(137)]
	[ProtoContract]
	public class CG_StarPicture_Redraw_Ask
	{
		public int _starPictureId;
		[ProtoMember(1, IsRequired  = true)]
		public int starPictureId { get => _starPictureId; set { _starPictureId = value; starPictureIdHasVal = true; } }
		public bool starPictureIdSpecified => starPictureIdHasVal;
		private bool starPictureIdHasVal;
	}

	/// <summary>
	/// The redraw reply adds starPower on tag 3 and a second byte array on tag 4, ahead of the card
	/// list and amounts on tags 5 and 6.
	/// </summary>
	[Message(138)]
	[ProtoContract]
	public class GC_StarPicture_Redraw_Ret
	{
		public int _result;
		public int _starPictureId;
		public int _starPower;
		public byte[] _extraPropertyGearIdArr;
		public byte[] _cardsAmount;
		[ProtoMember(1, IsRequired  = true)]
		public int result { get => _result; set { _result = value; resultHasVal = true; } }
		public bool resultSpecified => resultHasVal;
		private bool resultHasVal;
		[ProtoMember(2, IsRequired  = true)]
		public int starPictureId { get => _starPictureId; set { _starPictureId = value; starPictureIdHasVal = true; } }
		public bool starPictureIdSpecified => starPictureIdHasVal;
		private bool starPictureIdHasVal;
		[ProtoMember(3, IsRequired  = true)]
		public int starPower { get => _starPower; set { _starPower = value; starPowerHasVal = true; } }
		public bool starPowerSpecified => starPowerHasVal;
		private bool starPowerHasVal;
		[ProtoMember(4, IsRequired  = true)]
		public byte[] extraPropertyGearIdArr { get => _extraPropertyGearIdArr; set { _extraPropertyGearIdArr = value; extraPropertyGearIdArrHasVal = true; } }
		/// <summary>
		/// Like cardsAmount, this array is reported as specified only when it has been assigned and
		/// is non-null.
		/// </summary>
		public bool extraPropertyGearIdArrSpecified => extraPropertyGearIdArr != null && extraPropertyGearIdArrHasVal;
		private bool extraPropertyGearIdArrHasVal;
		[ProtoMember(5, TypeName = "Shark.int")]
		public List<int> cardsId = new();

		[ProtoMember(6, IsRequired  = true)]
		public byte[] cardsAmount { get => _cardsAmount; set { _cardsAmount = value; cardsAmountHasVal = true; } }
		public bool cardsAmountSpecified => cardsAmount != null && cardsAmountHasVal;
		private bool cardsAmountHasVal;
	}

	/// <summary>
    		/// 重绘星图ok
    		/// </summary>
	[Message(139)]
	[ProtoContract]
	public class CG_StarPicture_SaveRedrawResult_Ask
	{
		public int _starPictureId;
		[ProtoMember(1, IsRequired  = true)]
		public int starPictureId { get => _starPictureId; set { _starPictureId = value; starPictureIdHasVal = true; } }
		public bool starPictureIdSpecified => starPictureIdHasVal;
		private bool starPictureIdHasVal;
	}

	/// <summary>
	/// The smallest reply in this group: just result and starPictureId on tags 1 and 2.
	/// </summary>
	[Message(140)]
	[ProtoContract]
	public class GC_StarPicture_SaveRedrawResult_Ret
	{
		public int _result;
		public int _starPictureId;
		[ProtoMember(1, IsRequired  = true)]
		public int result { get => _result; set { _result = value; resultHasVal = true; } }
		public bool resultSpecified => resultHasVal;
		private bool resultHasVal;
		[ProtoMember(2, IsRequired  = true)]
		public int starPictureId { get => _starPictureId; set { _starPictureId = value; starPictureIdHasVal = true; } }
		public bool starPictureIdSpecified => starPictureIdHasVal;
		private bool starPictureIdHasVal;
	}
	#endregion

	#region TrapCreate
	/// <summary>
	/// Seven required members: ints for the object, model, owner and start effect, plus floats for
	/// the facing direction and X and Z position. A new instance reports all seven as unspecified
	/// until each is set through its property.
	/// </summary>
	[Message(141)]
	[ProtoContract]
	public class GC_Create_Trap
	{
		public int _m_ServerObjId;
		public int _m_ModelId;
		public float _m_FaceDir;
		public int _m_OwnerId;
		public float _m_posX;
		public float _m_posZ;
		public int _m_StartEffectId;
		/// <summary>
		/// Tags 1 to 7 follow declaration order. Fields are matched by these numbers, so inserting
		/// a member means giving it a new tag rather than shifting the existing ones.
		/// </summary>
		[ProtoMember(1, IsRequired  = true)]
		public int m_ServerObjId { get => _m_ServerObjId; set { _m_ServerObjId = value; m_ServerObjIdHasVal = true; } }
		public bool m_ServerObjIdSpecified => m_ServerObjIdHasVal;
		private bool m_ServerObjIdHasVal;
		[ProtoMember(2, IsRequired  = true)]
		public int m_ModelId { get => _m_ModelId; set { _m_ModelId = value; m_ModelIdHasVal = true; } }
		public bool m_ModelIdSpecified => m_ModelIdHasVal;
		private bool m_ModelIdHasVal;
		[ProtoMember(3, IsRequired  = true)]
		public float m_FaceDir { get => _m_FaceDir; set { _m_FaceDir = value; m_FaceDirHasVal = true; } }
		public bool m_FaceDirSpecified => m_FaceDirHasVal;
		private bool m_FaceDirHasVal;
		[ProtoMember(4, IsRequired  = true)]
		public int m_OwnerId { get => _m_OwnerId; set { _m_OwnerId = value; m_OwnerIdHasVal = true; } }
		public bool m_OwnerIdSpecified => m_OwnerIdHasVal;
		private bool m_OwnerIdHasVal;
		[ProtoMember(5, IsRequired  = true)]
		public float m_posX { get => _m_posX; set { _m_posX = value; m_posXHasVal = true; } }
		public bool m_posXSpecified => m_posXHasVal;
		private bool m_posXHasVal;
		[ProtoMember(6, IsRequired  = true)]
		public float m_posZ { get => _m_posZ; set { _m_posZ = value; m_posZHasVal = true; } }
		public bool m_posZSpecified => m_posZHasVal;
		private bool m_posZHasVal;
		[ProtoMember(7, IsRequired  = true)]
		public int m_StartEffectId { get => _m_StartEffectId; set { _m_StartEffectId = value; m_StartEffectIdHasVal = true; } }
		public bool m_StartEffectIdSpecified => m_StartEffectIdHasVal;
		private bool m_StartEffectIdHasVal;
	}
	#endregion
}
