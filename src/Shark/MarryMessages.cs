/*
 * Declares protobuf-net wire contracts for a contiguous block of messages, each class tagged with
 * a MessageAttribute number from 1321 through 1352 and a ProtoContract name equal to its class
 * name. Every scalar member follows one pattern: a public backing field, a private HasVal flag
 * that starts false, a property whose setter stores the value and raises the flag, and a matching
 * Specified property that reports the flag, which protobuf-net consults to decide whether to write
 * the field. Reference-typed members also need a non-null value before they count as specified.
 * Repeated members are lists created empty at construction. Classes with no members carry meaning
 * through their message number alone.
 */
namespace Shark
{
	/// <summary>
	/// Message 1321 carries three fields at tags 1 to 3, and only RetType is marked required. The
	/// two optional fields are written only after their setters have run.
	/// </summary>
	[global::MessageAttribute( 1321 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GC_GuildWarehouseOnLogin")]
	public  class GC_GuildWarehouseOnLogin
	{
		/// <summary>
		/// The backing fields are public, so code can write _RetType directly, but that bypasses
		/// RetTypeHasVal and leaves RetTypeSpecified false. Assign through the RetType property
		/// whenever the value must reach the wire.
		/// </summary>
		public int _RetType;
		public SMDGuildWarehouse _GuildWarehouse;
		public long _DonationIntegral;

		/// <summary>
		/// Starts false, so a freshly constructed message reports nothing as specified.
		/// protobuf-net fills ProtoMember properties through their setters, so after
		/// deserialization the flag is true for each field that appeared in the stream.
		/// </summary>
		private bool RetTypeHasVal = false;
		/// <summary>
		/// TwosComplement writes a plain varint of the two's-complement value. RetType 5 takes one
		/// byte, but -1 is sign-extended to 64 bits and takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RetType
		{
			get { return _RetType; }
			// Any assignment raises the flag, including 0. An explicit zero therefore stays
			// distinguishable from a value that was never set, and it is still written.
			set { _RetType = value; RetTypeHasVal = true; }
		}

		public bool RetTypeSpecified
		{
			// Reports only the flag and never compares the value with a default. RetType = 0 gives
			// true, while an untouched instance gives false even though RetType also reads 0.
			get{ var _value = RetType; return RetTypeHasVal; }
		}

		private bool GuildWarehouseHasVal = false;
		/// <summary>
		/// An embedded message at tag 2, written length-prefixed under the default format.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"GuildWarehouse", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public SMDGuildWarehouse GuildWarehouse
		{
			get { return _GuildWarehouse; }
			set { _GuildWarehouse = value; GuildWarehouseHasVal = true; }
		}
		public bool GuildWarehouseSpecified
		{
			// Requires both a non-null reference and the flag. Setting GuildWarehouse = null
			// raises the flag but still yields false, so a cleared reference is simply omitted
			// rather than written as empty.
			get{ return GuildWarehouse != null && GuildWarehouseHasVal; }
		}
		private bool DonationIntegralHasVal = false;
		/// <summary>
		/// This field is a long with the same varint encoding. DonationIntegral = 300 needs nine
		/// bits and so takes two bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"DonationIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long DonationIntegral
		{
			get { return _DonationIntegral; }
			set { _DonationIntegral = value; DonationIntegralHasVal = true; }
		}

		public bool DonationIntegralSpecified
		{
			// True after any assignment through DonationIntegral, including zero. False only when
			// the setter has never run.
			get{ var _value = DonationIntegral; return DonationIntegralHasVal; }
		}

	}

	/// <summary>
	/// Message 1322 has a required int at tag 1 and an optional bool at tag 2.
	/// </summary>
	[global::MessageAttribute( 1322 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CG_MarryXinWuLevelUp_Ask")]
	public  class CG_MarryXinWuLevelUp_Ask
	{
		public int _Itemid;
		public bool _IsQuick;
		private bool ItemidHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Itemid
		{
			get { return _Itemid; }
			set { _Itemid = value; ItemidHasVal = true; }
		}

		public bool ItemidSpecified
		{
			get{ var _value = Itemid; return ItemidHasVal; }
		}

		private bool IsQuickHasVal = false;
		/// <summary>
		/// A bool under DataFormat.Default is a one-byte varint, 0 or 1. Once IsQuickSpecified is
		/// true, false is still written as that single 0 byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"IsQuick", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsQuick
		{
			get { return _IsQuick; }
			set { _IsQuick = value; IsQuickHasVal = true; }
		}

		public bool IsQuickSpecified
		{
			get{ var _value = IsQuick; return IsQuickHasVal; }
		}

	}

	/// <summary>
	/// Message 1323 has five fields, and tags 1 through 4 are required. IsQuick sits at tag 5 here
	/// but at tag 2 in CG_MarryXinWuLevelUp_Ask, so the two messages do not share a byte layout
	/// even where names match.
	/// </summary>
	[global::MessageAttribute( 1323 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GC_MarryXinWuLevelUp_Ret")]
	public  class GC_MarryXinWuLevelUp_Ret
	{
		public int _XinWuLevel;
		public int _XinWuExp;
		public int _XinWuStepLevel;
		public bool _XinWuStatus;
		public bool _IsQuick;

		private bool XinWuLevelHasVal = false;
		/// <summary>
		/// Required at tag 1. If it is left unset, XinWuLevelSpecified is false even though the
		/// property reads 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"XinWuLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int XinWuLevel
		{
			get { return _XinWuLevel; }
			set { _XinWuLevel = value; XinWuLevelHasVal = true; }
		}

		public bool XinWuLevelSpecified
		{
			get{ var _value = XinWuLevel; return XinWuLevelHasVal; }
		}

		private bool XinWuExpHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"XinWuExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int XinWuExp
		{
			get { return _XinWuExp; }
			set { _XinWuExp = value; XinWuExpHasVal = true; }
		}

		public bool XinWuExpSpecified
		{
			get{ var _value = XinWuExp; return XinWuExpHasVal; }
		}

		private bool XinWuStepLevelHasVal = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"XinWuStepLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int XinWuStepLevel
		{
			get { return _XinWuStepLevel; }
			set { _XinWuStepLevel = value; XinWuStepLevelHasVal = true; }
		}

		public bool XinWuStepLevelSpecified
		{
			get{ var _value = XinWuStepLevel; return XinWuStepLevelHasVal; }
		}

		private bool XinWuStatusHasVal = false;
		/// <summary>
		/// XinWuStatus is a required bool at tag 4. Setting it to false still marks it specified.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"XinWuStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool XinWuStatus
		{
			get { return _XinWuStatus; }
			set { _XinWuStatus = value; XinWuStatusHasVal = true; }
		}

		public bool XinWuStatusSpecified
		{
			get{ var _value = XinWuStatus; return XinWuStatusHasVal; }
		}

		/// <summary>
		/// This flag is independent of the request's IsQuick flag. Copying the value between the
		/// messages must go through this setter for it to count as specified.
		/// </summary>
		private bool IsQuickHasVal = false;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"IsQuick", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsQuick
		{
			get { return _IsQuick; }
			set { _IsQuick = value; IsQuickHasVal = true; }
		}

		public bool IsQuickSpecified
		{
			get{ var _value = IsQuick; return IsQuickHasVal; }
		}

	}

	/// <summary>
	/// Message 1324 carries a single required int at tag 1.
	/// </summary>
	[global::MessageAttribute( 1324 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CG_ActiveMarryXinWu_Ask")]
	public  class CG_ActiveMarryXinWu_Ask
	{
		public int _Itemid;
		private bool ItemidHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Itemid
		{
			get { return _Itemid; }
			set { _Itemid = value; ItemidHasVal = true; }
		}

		public bool ItemidSpecified
		{
			get{ var _value = Itemid; return ItemidHasVal; }
		}

	}

	/// <summary>
	/// Message 1325 pairs a long at tag 1 with an int at tag 2, and both are required. The
	/// lowercase member name type is used as it stands, both as the C# identifier and as the wire
	/// name.
	/// </summary>
	[global::MessageAttribute( 1325 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CG_AskForMarryGift")]
	public  class CG_AskForMarryGift
	{
		public long _GuildId;
		public int _type;

		private bool GuildIdHasVal = false;
		/// <summary>
		/// A long under TwosComplement: values 0 to 127 fit in one byte, and each further seven
		/// bits adds a byte, up to ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"GuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long GuildId
		{
			get { return _GuildId; }
			set { _GuildId = value; GuildIdHasVal = true; }
		}

		public bool GuildIdSpecified
		{
			get{ var _value = GuildId; return GuildIdHasVal; }
		}

		private bool typeHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; typeHasVal = true; }
		}

		public bool typeSpecified
		{
			get{ var _value = type; return typeHasVal; }
		}

	}

	/// <summary>
	/// Message 1326 holds only the int type at tag 1, the same tag and format as in message 1325. A
	/// decoder reading these bytes as message 1325 would see type at tag 1 where 1325 expects
	/// GuildId.
	/// </summary>
	[global::MessageAttribute( 1326 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GC_AskForMarryGift")]
	public  class GC_AskForMarryGift
	{
		public int _type;
		private bool typeHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; typeHasVal = true; }
		}

		public bool typeSpecified
		{
			get{ var _value = type; return typeHasVal; }
		}

	}

	/// <summary>
	/// Message 1327 has the same single-field shape as 1326: a required int type at tag 1.
	/// </summary>
	[global::MessageAttribute( 1327 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CG_BuyOrSignMarryGift_Ask")]
	public  class CG_BuyOrSignMarryGift_Ask
	{
		public int _type;
		private bool typeHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; typeHasVal = true; }
		}

		public bool typeSpecified
		{
			get{ var _value = type; return typeHasVal; }
		}

	}

	/// <summary>
	/// Message 1328 has an optional embedded message at tag 1 and a required int at tag 2.
	/// </summary>
	[global::MessageAttribute( 1328 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GC_BuyOrSignMarryGift_Ret")]
	public  class GC_BuyOrSignMarryGift_Ret
	{
		public SMDMarryGiftInfo _MarryGiftInfo;
		public int _type;

		private bool MarryGiftInfoHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MarryGiftInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public SMDMarryGiftInfo MarryGiftInfo
		{
			get { return _MarryGiftInfo; }
			set { _MarryGiftInfo = value; MarryGiftInfoHasVal = true; }
		}
		public bool MarryGiftInfoSpecified
		{
			// False when MarryGiftInfo is null, even after an assignment, so the message then
			// carries only type.
			get{ return MarryGiftInfo != null && MarryGiftInfoHasVal; }
		}
		private bool typeHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; typeHasVal = true; }
		}

		public bool typeSpecified
		{
			get{ var _value = type; return typeHasVal; }
		}

	}

	/// <summary>
	/// A message with no members serializes to zero bytes, so only its message number distinguishes
	/// it.
	/// </summary>
	[global::MessageAttribute( 1329 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CG_CardAutomaticStatu")]
	public  class CG_CardAutomaticStatu
	{
	}

	/// <summary>
	/// Empty like 1329: an empty payload, identified only by number 1330.
	/// </summary>
	[global::MessageAttribute( 1330 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CG_BuyMarryFubenTimes_Ask")]
	public  class CG_BuyMarryFubenTimes_Ask
	{
	}

	/// <summary>
	/// Also an empty payload, identified only by number 1331.
	/// </summary>
	[global::MessageAttribute( 1331 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GC_BuyMarryFubenTimes_Ret")]
	public  class GC_BuyMarryFubenTimes_Ret
	{
	}

	/// <summary>
	/// Message 1332 carries a repeated int at tag 1 with no Specified flag, so an empty list writes
	/// nothing.
	/// </summary>
	[global::MessageAttribute( 1332 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GC_ChooseListQingYuan")]
	public  class GC_ChooseListQingYuan
	{
		/// <summary>
		/// Without IsPacked, each element is written with its own tag. List [3, 7] therefore
		/// encodes as four bytes, one tag byte and one value byte per element. protobuf-net appends
		/// to an existing list when deserializing into an instance that already holds entries.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> List = new global::System.Collections.Generic.List<int>();
	}

	/// <summary>
	/// Message 1333 has a single required int, ChooseType, at tag 1.
	/// </summary>
	[global::MessageAttribute( 1333 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CG_ChooseQingYuan_Ask")]
	public  class CG_ChooseQingYuan_Ask
	{
		public int _ChooseType;
		private bool ChooseTypeHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ChooseType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ChooseType
		{
			get { return _ChooseType; }
			set { _ChooseType = value; ChooseTypeHasVal = true; }
		}

		public bool ChooseTypeSpecified
		{
			get{ var _value = ChooseType; return ChooseTypeHasVal; }
		}

	}

	/// <summary>
	/// Message 1334 has a single required bool at tag 1. An explicit false is written once set.
	/// </summary>
	[global::MessageAttribute( 1334 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GC_ChooseQingYuan_Ret")]
	public  class GC_ChooseQingYuan_Ret
	{
		public bool _IsSame;
		private bool IsSameHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"IsSame", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsSame
		{
			get { return _IsSame; }
			set { _IsSame = value; IsSameHasVal = true; }
		}

		public bool IsSameSpecified
		{
			get{ var _value = IsSame; return IsSameHasVal; }
		}

	}

	/// <summary>
	/// Message 1335 holds a repeated embedded MarryShopItemData at tag 1 and an optional long at
	/// tag 2.
	/// </summary>
	[global::MessageAttribute( 1335 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GC_MarryShopData")]
	public  class GC_MarryShopData
	{
		/// <summary>
		/// Each list element is written as its own length-prefixed record under tag 1. A list of
		/// three items therefore produces three tag-1 records in order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"MarryShopData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MarryShopItemData> MarryShopData = new global::System.Collections.Generic.List<MarryShopItemData>();
		public long _ShopEndTime;
		private bool ShopEndTimeHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ShopEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long ShopEndTime
		{
			get { return _ShopEndTime; }
			set { _ShopEndTime = value; ShopEndTimeHasVal = true; }
		}

		/// <summary>
		/// False unless ShopEndTime was assigned, in which case tag 2 is omitted and a reader sees
		/// 0.
		/// </summary>
		public bool ShopEndTimeSpecified
		{
			get{ var _value = ShopEndTime; return ShopEndTimeHasVal; }
		}

	}

	/// <summary>
	/// Message 1336 has two optional ints. If neither property is assigned, the request serializes
	/// to an empty payload.
	/// </summary>
	[global::MessageAttribute( 1336 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CG_BuyMarryShop")]
	public  class CG_BuyMarryShop
	{
		public int _TabId;
		public int _BuyCount;

		private bool TabIdHasVal = false;
		/// <summary>
		/// TabId is optional here, unlike most of the single-id requests in this file, so an unset
		/// TabId is absent on the wire rather than sent as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TabId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TabId
		{
			get { return _TabId; }
			set { _TabId = value; TabIdHasVal = true; }
		}

		public bool TabIdSpecified
		{
			get{ var _value = TabId; return TabIdHasVal; }
		}

		private bool BuyCountHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"BuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BuyCount
		{
			get { return _BuyCount; }
			set { _BuyCount = value; BuyCountHasVal = true; }
		}

		public bool BuyCountSpecified
		{
			get{ var _value = BuyCount; return BuyCountHasVal; }
		}

	}

	/// <summary>
	/// Message 1337 has an optional int at tag 1 and an optional embedded MarryShopItemData at tag
	/// 2.
	/// </summary>
	[global::MessageAttribute( 1337 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GC_BuyMarryShop")]
	public  class GC_BuyMarryShop
	{
		public int _Status;
		public MarryShopItemData _BuyShopData;

		private bool StatusHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Status
		{
			get { return _Status; }
			set { _Status = value; StatusHasVal = true; }
		}

		public bool StatusSpecified
		{
			get{ var _value = Status; return StatusHasVal; }
		}

		private bool BuyShopDataHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"BuyShopData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public MarryShopItemData BuyShopData
		{
			get { return _BuyShopData; }
			set { _BuyShopData = value; BuyShopDataHasVal = true; }
		}
		public bool BuyShopDataSpecified
		{
			// Both conditions must hold, so a reply whose BuyShopData was set to null carries only
			// Status.
			get{ return BuyShopData != null && BuyShopDataHasVal; }
		}
	}

	/// <summary>
	/// MarryShopItemData has its own message number and also appears as the element type of
	/// GC_MarryShopData and as a member of GC_BuyMarryShop. All seven ints are optional at tags 1
	/// to 7.
	/// </summary>
	[global::MessageAttribute( 1338 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarryShopItemData")]
	public  class MarryShopItemData
	{
		public int _TabId;
		public int _Count;
		public int _Price;
		public int _CcurPrice;
		public int _Discount;
		public int _SunCount;
		public int _MoneyType;

		private bool TabIdHasVal = false;
		/// <summary>
		/// Its names, tags and formats match AncientShopItemData field for field. Because protobuf
		/// decodes by tag, bytes from either type parse as the other, although the two remain
		/// separate C# types.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TabId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TabId
		{
			get { return _TabId; }
			set { _TabId = value; TabIdHasVal = true; }
		}

		public bool TabIdSpecified
		{
			get{ var _value = TabId; return TabIdHasVal; }
		}

		private bool CountHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Count
		{
			get { return _Count; }
			set { _Count = value; CountHasVal = true; }
		}

		public bool CountSpecified
		{
			get{ var _value = Count; return CountHasVal; }
		}

		private bool PriceHasVal = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Price
		{
			get { return _Price; }
			set { _Price = value; PriceHasVal = true; }
		}

		public bool PriceSpecified
		{
			get{ var _value = Price; return PriceHasVal; }
		}

		private bool CcurPriceHasVal = false;
		/// <summary>
		/// The name CcurPrice is used as it stands, both as the property and as the wire name, so
		/// renaming it would change the contract name.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"CcurPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CcurPrice
		{
			get { return _CcurPrice; }
			set { _CcurPrice = value; CcurPriceHasVal = true; }
		}

		public bool CcurPriceSpecified
		{
			get{ var _value = CcurPrice; return CcurPriceHasVal; }
		}

		private bool DiscountHasVal = false;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Discount
		{
			get { return _Discount; }
			set { _Discount = value; DiscountHasVal = true; }
		}

		public bool DiscountSpecified
		{
			get{ var _value = Discount; return DiscountHasVal; }
		}

		private bool SunCountHasVal = false;
		/// <summary>
		/// The name SunCount is kept as given. It is optional at tag 6 like its neighbours.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"SunCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SunCount
		{
			get { return _SunCount; }
			set { _SunCount = value; SunCountHasVal = true; }
		}

		public bool SunCountSpecified
		{
			get{ var _value = SunCount; return SunCountHasVal; }
		}

		private bool MoneyTypeHasVal = false;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"MoneyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MoneyType
		{
			get { return _MoneyType; }
			set { _MoneyType = value; MoneyTypeHasVal = true; }
		}

		/// <summary>
		/// True only after MoneyType has been assigned. The seven flags are independent, so any
		/// subset of the fields can be sent.
		/// </summary>
		public bool MoneyTypeSpecified
		{
			get{ var _value = MoneyType; return MoneyTypeHasVal; }
		}

	}

	/// <summary>
	/// An empty message, identified only by number 1339.
	/// </summary>
	[global::MessageAttribute( 1339 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CG_OpenMarryMission")]
	public  class CG_OpenMarryMission
	{
	}

	/// <summary>
	/// Message 1340 has two optional embedded messages at tags 1 and 2 and an optional bool at tag
	/// 3.
	/// </summary>
	[global::MessageAttribute( 1340 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GC_MarryMissionData")]
	public  class GC_MarryMissionData
	{
		public SMDMarryDailyMission _MarryMissionData;
		public SMDMarryRewardData _MarryRewardData;
		public bool _CheckRed;

		private bool MarryMissionDataHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MarryMissionData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public SMDMarryDailyMission MarryMissionData
		{
			get { return _MarryMissionData; }
			set { _MarryMissionData = value; MarryMissionDataHasVal = true; }
		}
		public bool MarryMissionDataSpecified
		{
			// Null or never-assigned mission data is left out, and a reader then sees
			// MarryMissionData as null.
			get{ return MarryMissionData != null && MarryMissionDataHasVal; }
		}
		private bool MarryRewardDataHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"MarryRewardData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public SMDMarryRewardData MarryRewardData
		{
			get { return _MarryRewardData; }
			set { _MarryRewardData = value; MarryRewardDataHasVal = true; }
		}
		public bool MarryRewardDataSpecified
		{
			// Same rule as MarryMissionDataSpecified: the member must be both non-null and
			// assigned.
			get{ return MarryRewardData != null && MarryRewardDataHasVal; }
		}
		private bool CheckRedHasVal = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CheckRed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool CheckRed
		{
			get { return _CheckRed; }
			set { _CheckRed = value; CheckRedHasVal = true; }
		}

		public bool CheckRedSpecified
		{
			// CheckRed = false still sets the flag, so an explicit false is sent while an unset
			// value is omitted.
			get{ var _value = CheckRed; return CheckRedHasVal; }
		}

	}

	/// <summary>
	/// Message 1341 has a single required int, RewardType, at tag 1.
	/// </summary>
	[global::MessageAttribute( 1341 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CG_ReceiveMarryReward")]
	public  class CG_ReceiveMarryReward
	{
		public int _RewardType;
		private bool RewardTypeHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RewardType
		{
			get { return _RewardType; }
			set { _RewardType = value; RewardTypeHasVal = true; }
		}

		public bool RewardTypeSpecified
		{
			get{ var _value = RewardType; return RewardTypeHasVal; }
		}

	}

	/// <summary>
	/// Message 1342 has an unpacked repeated int at tag 1 and a required int at tag 2.
	/// </summary>
	[global::MessageAttribute( 1342 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GC_ReceiveMarryReward")]
	public  class GC_ReceiveMarryReward
	{
		/// <summary>
		/// Starts empty and has no flag, so zero entries write nothing. Each entry is written
		/// separately under tag 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"MarryRewardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> MarryRewardState = new global::System.Collections.Generic.List<int>();
		public int _MarryLovePoints;
		private bool MarryLovePointsHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MarryLovePoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MarryLovePoints
		{
			get { return _MarryLovePoints; }
			set { _MarryLovePoints = value; MarryLovePointsHasVal = true; }
		}

		public bool MarryLovePointsSpecified
		{
			get{ var _value = MarryLovePoints; return MarryLovePointsHasVal; }
		}

	}

	/// <summary>
	/// Message 1343 has two required ints at tags 1 and 2.
	/// </summary>
	[global::MessageAttribute( 1343 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GC_BackPackFullRet")]
	public  class GC_BackPackFullRet
	{
		public int _FunctionType;
		public int _AwardStatus;
		private bool FunctionTypeHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FunctionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int FunctionType
		{
			get { return _FunctionType; }
			set { _FunctionType = value; FunctionTypeHasVal = true; }
		}

		public bool FunctionTypeSpecified
		{
			get{ var _value = FunctionType; return FunctionTypeHasVal; }
		}

		private bool AwardStatusHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AwardStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int AwardStatus
		{
			get { return _AwardStatus; }
			set { _AwardStatus = value; AwardStatusHasVal = true; }
		}

		public bool AwardStatusSpecified
		{
			get{ var _value = AwardStatus; return AwardStatusHasVal; }
		}

	}

	/// <summary>
	/// Message 1344 has one optional int. An untouched instance sends an empty payload, unlike the
	/// single-field requests above whose only member is required.
	/// </summary>
	[global::MessageAttribute( 1344 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CG_RealmPractice")]
	public  class CG_RealmPractice
	{
		public int _RealmPracticeId;
		private bool RealmPracticeIdHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"RealmPracticeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RealmPracticeId
		{
			get { return _RealmPracticeId; }
			set { _RealmPracticeId = value; RealmPracticeIdHasVal = true; }
		}

		public bool RealmPracticeIdSpecified
		{
			get{ var _value = RealmPracticeId; return RealmPracticeIdHasVal; }
		}

	}

	/// <summary>
	/// Message 1345 has two optional ints, and either may be sent without the other.
	/// </summary>
	[global::MessageAttribute( 1345 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GC_RealmPractice")]
	public  class GC_RealmPractice
	{
		public int _RealmPracticeId;
		public int _RealmPracticeLevel;

		private bool RealmPracticeIdHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"RealmPracticeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RealmPracticeId
		{
			get { return _RealmPracticeId; }
			set { _RealmPracticeId = value; RealmPracticeIdHasVal = true; }
		}

		public bool RealmPracticeIdSpecified
		{
			get{ var _value = RealmPracticeId; return RealmPracticeIdHasVal; }
		}

		private bool RealmPracticeLevelHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RealmPracticeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RealmPracticeLevel
		{
			get { return _RealmPracticeLevel; }
			set { _RealmPracticeLevel = value; RealmPracticeLevelHasVal = true; }
		}

		public bool RealmPracticeLevelSpecified
		{
			get{ var _value = RealmPracticeLevel; return RealmPracticeLevelHasVal; }
		}

	}

	/// <summary>
	/// Message 1346 has the same tag and type layout as CG_BuyMarryShop, but a different message
	/// number routes it.
	/// </summary>
	[global::MessageAttribute( 1346 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CG_BuyAncientSealShop")]
	public  class CG_BuyAncientSealShop
	{
		public int _TabId;
		public int _BuyCount;

		private bool TabIdHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TabId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TabId
		{
			get { return _TabId; }
			set { _TabId = value; TabIdHasVal = true; }
		}

		public bool TabIdSpecified
		{
			get{ var _value = TabId; return TabIdHasVal; }
		}

		private bool BuyCountHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"BuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BuyCount
		{
			get { return _BuyCount; }
			set { _BuyCount = value; BuyCountHasVal = true; }
		}

		public bool BuyCountSpecified
		{
			get{ var _value = BuyCount; return BuyCountHasVal; }
		}

	}

	/// <summary>
	/// Message 1347 mirrors GC_BuyMarryShop, with AncientShopItemData in place of MarryShopItemData
	/// at tag 2.
	/// </summary>
	[global::MessageAttribute( 1347 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GC_BuyAncientSealShop")]
	public  class GC_BuyAncientSealShop
	{
		public int _Status;
		public AncientShopItemData _BuyShopData;

		private bool StatusHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Status
		{
			get { return _Status; }
			set { _Status = value; StatusHasVal = true; }
		}

		public bool StatusSpecified
		{
			get{ var _value = Status; return StatusHasVal; }
		}

		private bool BuyShopDataHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"BuyShopData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public AncientShopItemData BuyShopData
		{
			get { return _BuyShopData; }
			set { _BuyShopData = value; BuyShopDataHasVal = true; }
		}
		public bool BuyShopDataSpecified
		{
			// Omits tag 2 when BuyShopData is null, even if it was assigned.
			get{ return BuyShopData != null && BuyShopDataHasVal; }
		}
	}

	/// <summary>
	/// Message 1348 has seven optional ints at tags 1 to 7, matching MarryShopItemData in tags and
	/// formats. It serves as the element type of GC_AncientSealShopData and as a member of
	/// GC_BuyAncientSealShop.
	/// </summary>
	[global::MessageAttribute( 1348 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AncientShopItemData")]
	public  class AncientShopItemData
	{
		public int _TabId;
		public int _Count;
		public int _Price;
		public int _CcurPrice;
		public int _Discount;
		public int _SunCount;
		public int _MoneyType;

		private bool TabIdHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TabId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TabId
		{
			get { return _TabId; }
			set { _TabId = value; TabIdHasVal = true; }
		}

		public bool TabIdSpecified
		{
			get{ var _value = TabId; return TabIdHasVal; }
		}

		private bool CountHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Count
		{
			get { return _Count; }
			set { _Count = value; CountHasVal = true; }
		}

		public bool CountSpecified
		{
			get{ var _value = Count; return CountHasVal; }
		}

		private bool PriceHasVal = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Price
		{
			get { return _Price; }
			set { _Price = value; PriceHasVal = true; }
		}

		public bool PriceSpecified
		{
			get{ var _value = Price; return PriceHasVal; }
		}

		private bool CcurPriceHasVal = false;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"CcurPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CcurPrice
		{
			get { return _CcurPrice; }
			set { _CcurPrice = value; CcurPriceHasVal = true; }
		}

		public bool CcurPriceSpecified
		{
			get{ var _value = CcurPrice; return CcurPriceHasVal; }
		}

		private bool DiscountHasVal = false;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Discount
		{
			get { return _Discount; }
			set { _Discount = value; DiscountHasVal = true; }
		}

		public bool DiscountSpecified
		{
			get{ var _value = Discount; return DiscountHasVal; }
		}

		private bool SunCountHasVal = false;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"SunCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SunCount
		{
			get { return _SunCount; }
			set { _SunCount = value; SunCountHasVal = true; }
		}

		public bool SunCountSpecified
		{
			get{ var _value = SunCount; return SunCountHasVal; }
		}

		private bool MoneyTypeHasVal = false;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"MoneyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MoneyType
		{
			get { return _MoneyType; }
			set { _MoneyType = value; MoneyTypeHasVal = true; }
		}

		public bool MoneyTypeSpecified
		{
			get{ var _value = MoneyType; return MoneyTypeHasVal; }
		}

	}

	/// <summary>
	/// Message 1349 has the same shape as GC_MarryShopData: a repeated embedded item list at tag 1
	/// and an optional long at tag 2.
	/// </summary>
	[global::MessageAttribute( 1349 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GC_AncientSealShopData")]
	public  class GC_AncientSealShopData
	{
		/// <summary>
		/// Starts empty. Deserializing into an instance that already holds entries adds to them
		/// rather than replacing them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"AncientSealShopData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<AncientShopItemData> AncientSealShopData = new global::System.Collections.Generic.List<AncientShopItemData>();
		public long _ShopEndTime;
		private bool ShopEndTimeHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ShopEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long ShopEndTime
		{
			get { return _ShopEndTime; }
			set { _ShopEndTime = value; ShopEndTimeHasVal = true; }
		}

		public bool ShopEndTimeSpecified
		{
			get{ var _value = ShopEndTime; return ShopEndTimeHasVal; }
		}

	}

	/// <summary>
	/// Message 1350 has two required ints, SearchType at tag 1 and SearchLevel at tag 2.
	/// </summary>
	[global::MessageAttribute( 1350 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CG_SearchAncientSeal")]
	public  class CG_SearchAncientSeal
	{
		public int _SearchType;
		public int _SearchLevel;

		private bool SearchTypeHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SearchType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SearchType
		{
			get { return _SearchType; }
			set { _SearchType = value; SearchTypeHasVal = true; }
		}

		public bool SearchTypeSpecified
		{
			get{ var _value = SearchType; return SearchTypeHasVal; }
		}

		private bool SearchLevelHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"SearchLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SearchLevel
		{
			get { return _SearchLevel; }
			set { _SearchLevel = value; SearchLevelHasVal = true; }
		}

		public bool SearchLevelSpecified
		{
			get{ var _value = SearchLevel; return SearchLevelHasVal; }
		}

	}

	/// <summary>
	/// Message 1351 has an optional embedded message at tag 1, a required bool at tag 2 and a
	/// required int at tag 3. SearchLevel sits at tag 3 here but at tag 2 in CG_SearchAncientSeal,
	/// so the two cannot share bytes.
	/// </summary>
	[global::MessageAttribute( 1351 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GC_SearchAncientSeal")]
	public  class GC_SearchAncientSeal
	{
		public SMDAncientSealUnit _AncientSealUnit;
		public bool _IsNextLevl;
		public int _SearchLevel;

		private bool AncientSealUnitHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"AncientSealUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public SMDAncientSealUnit AncientSealUnit
		{
			get { return _AncientSealUnit; }
			set { _AncientSealUnit = value; AncientSealUnitHasVal = true; }
		}
		public bool AncientSealUnitSpecified
		{
			// A null AncientSealUnit is omitted even after assignment, leaving only tags 2 and 3
			// on the wire.
			get{ return AncientSealUnit != null && AncientSealUnitHasVal; }
		}
		private bool IsNextLevlHasVal = false;
		/// <summary>
		/// The name IsNextLevl is kept as given, as both the property and the wire name.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"IsNextLevl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsNextLevl
		{
			get { return _IsNextLevl; }
			set { _IsNextLevl = value; IsNextLevlHasVal = true; }
		}

		public bool IsNextLevlSpecified
		{
			get{ var _value = IsNextLevl; return IsNextLevlHasVal; }
		}

		private bool SearchLevelHasVal = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"SearchLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SearchLevel
		{
			get { return _SearchLevel; }
			set { _SearchLevel = value; SearchLevelHasVal = true; }
		}

		public bool SearchLevelSpecified
		{
			get{ var _value = SearchLevel; return SearchLevelHasVal; }
		}

	}

	/// <summary>
	/// An empty message, identified only by number 1352.
	/// </summary>
	[global::MessageAttribute( 1352 )]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CG_OpenSearchAncientSealUI")]
	public  class CG_OpenSearchAncientSealUI
	{
	}

}
