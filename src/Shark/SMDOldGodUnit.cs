/*
 * Defines protobuf-net message contracts for equipment, shop, activity, draw and reward state,
 * each also tagged with a Message attribute whose ids run from 2163 to 2182 in declaration order.
 * Every scalar member uses the same pattern: a public backing field, a property whose setter also
 * raises a private flag, and a Specified getter that reports the flag. For strings and the one
 * nested object, the Specified getter also requires a non-null value. Repeated members are public
 * lists created empty at construction. The types nest: the old-god unit holds item and inlay
 * units, inlay units hold index units, and each index unit holds one diamond unit; several
 * activity records reuse the bonus-status and shop-status shapes.
 */
using System;
namespace Shark
{
	/// <summary>
	/// Root of the equipment tree. It carries one required id and four repeated members, two of
	/// them lists of nested item and inlay messages and two of them plain int lists. A freshly
	/// constructed instance has IdSpecified false and all four lists empty, so it serializes no
	/// list elements until callers add them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"SMDOldGodUnit")]
	[global::Message((ushort)2163)]
	public class SMDOldGodUnit
	{
		/// <summary>
		/// The public backing field can be written directly, but doing so skips the flag. After
		/// `_Id = 5`, Id returns 5 while IdSpecified stays false; use the property whenever the
		/// value must count as set.
		/// </summary>
		public int _Id;
		/// <summary>
		/// The ProtoMember attribute sits on the property rather than the field, so a serializer
		/// that assigns through this member runs the setter and marks decoded values as present.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; IdHasVal = true; }
		}
		/// <summary>
		/// Follows protobuf-net's Specified naming convention and returns only the flag. Because 0
		/// is also the int default, this flag is the only way to tell an explicit `Id = 0` apart
		/// from a never-assigned id.
		/// </summary>
		public bool IdSpecified{
			get{
				var tmp = this.Id;
				return IdHasVal;
			}
		}
		/// <summary>
		/// Starts false and is only ever set to true; nothing in the class clears it. Once
		/// assigned, a member stays specified for the life of the object, even if it is later set
		/// back to its default.
		/// </summary>
		private bool IdHasVal = false;
		
		/// <summary>
		/// Repeated field 2. The list is created in the field initializer, so it is never null on a
		/// new instance. protobuf-net adds decoded elements to the list that is already present, so
		/// merging into a reused instance accumulates entries instead of replacing them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDOldGodItemUnit", DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"EquipList")]
		public global::System.Collections.Generic.List<global::Shark.SMDOldGodItemUnit> EquipList = new global::System.Collections.Generic.List<global::Shark.SMDOldGodItemUnit>();

		/// <summary>
		/// Repeated field 3, holding inlay messages that each carry their own nested index and
		/// diamond data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDOldGodInlayUnit", DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"InlayList")]
		public global::System.Collections.Generic.List<global::Shark.SMDOldGodInlayUnit> InlayList = new global::System.Collections.Generic.List<global::Shark.SMDOldGodInlayUnit>();

		/// <summary>
		/// A plain int list encoded as TwosComplement varints. Non-negative values stay compact,
		/// but under protobuf's int32 rules a negative value such as -1 is sign-extended and takes
		/// ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, TypeName = "Shark.int", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name=@"StrengthenLevel")]
		public global::System.Collections.Generic.List<int> StrengthenLevel = new global::System.Collections.Generic.List<int>();

		/// <summary>
		/// A separate int list with tag 5. Nothing in this class ties its length or order to
		/// StrengthenLevel, so any pairing between the two lists has to be kept by the code that
		/// fills them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, TypeName = "Shark.int", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name=@"StrengthenExp")]
		public global::System.Collections.Generic.List<int> StrengthenExp = new global::System.Collections.Generic.List<int>();
	}

	/// <summary>
	/// Middle layer of the inlay tree. It holds one required component number, a list of index
	/// messages and a plain int list named DiamondLevel; the class itself does not relate the two
	/// lists.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"SMDOldGodInlayUnit")]
	[global::Message((ushort)2164)]
	public class SMDOldGodInlayUnit
	{
		public int _Component;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Component", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Component
		{
			get { return _Component; }
			// Like every setter in this file, it stores the value and then marks it present in one
			// step, so assigning the same value twice leaves the flag true and changes nothing
			// else.
			set { _Component = value; ComponentHasVal = true; }
		}
		public bool ComponentSpecified{
			get{
				var tmp = this.Component;
				return ComponentHasVal;
			}
		}
		private bool ComponentHasVal = false;
		
		/// <summary>
		/// Each SMDOldGodIndexUnit here pairs an index number with one diamond message. The list
		/// starts empty, and no uniqueness check applies to the Index values it contains.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDOldGodIndexUnit", DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"IndexList")]
		public global::System.Collections.Generic.List<global::Shark.SMDOldGodIndexUnit> IndexList = new global::System.Collections.Generic.List<global::Shark.SMDOldGodIndexUnit>();

		/// <summary>
		/// Ints encoded with TwosComplement, so the same ten-byte cost for negative values applies
		/// as for the strengthen lists.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.int", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name=@"DiamondLevel")]
		public global::System.Collections.Generic.List<int> DiamondLevel = new global::System.Collections.Generic.List<int>();
	}

	/// <summary>
	/// The only class in this file with a single nested message instead of a list. It holds an
	/// index number plus one SMDOldGodDiamondUnit, both marked required.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"SMDOldGodIndexUnit")]
	[global::Message((ushort)2165)]
	public class SMDOldGodIndexUnit
	{
		public int _Index;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Index
		{
			get { return _Index; }
			set { _Index = value; IndexHasVal = true; }
		}
		public bool IndexSpecified{
			get{
				var tmp = this.Index;
				return IndexHasVal;
			}
		}
		private bool IndexHasVal = false;
		
		/// <summary>
		/// Starts null, because no initializer creates a diamond object. Code reading Diamond from
		/// a new or partially filled instance must handle null.
		/// </summary>
		public global::Shark.SMDOldGodDiamondUnit _Diamond;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Diamond", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::Shark.SMDOldGodDiamondUnit Diamond
		{
			get { return _Diamond; }
			// Assigning null still raises DiamondHasVal, so the flag alone does not prove a
			// diamond object exists.
			set { _Diamond = value; DiamondHasVal = true; }
		}
		/// <summary>
		/// Unlike the value-type getters, this one also checks for null. For example, `Diamond =
		/// null` gives DiamondHasVal true but DiamondSpecified false, while `_Diamond = new
		/// SMDOldGodDiamondUnit()` written directly gives a non-null value that still reports
		/// false.
		/// </summary>
		public bool DiamondSpecified{
			get{
				return this.Diamond != null && DiamondHasVal;
			}
		}
		private bool DiamondHasVal = false;
		
	}

	/// <summary>
	/// Describes one equipped item: an int id, a long Guid, a star count and a flat int list. The
	/// class is used as the element type of SMDOldGodUnit.EquipList.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"SMDOldGodItemUnit")]
	[global::Message((ushort)2166)]
	public class SMDOldGodItemUnit
	{
		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; IdHasVal = true; }
		}
		public bool IdSpecified{
			get{
				var tmp = this.Id;
				return IdHasVal;
			}
		}
		private bool IdHasVal = false;
		
		/// <summary>
		/// Uses long with TwosComplement, so the full signed 64-bit range round-trips; the flag
		/// pattern is the same as for the int members.
		/// </summary>
		public long _Guid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long Guid
		{
			get { return _Guid; }
			set { _Guid = value; GuidHasVal = true; }
		}
		public bool GuidSpecified{
			get{
				var tmp = this.Guid;
				return GuidHasVal;
			}
		}
		private bool GuidHasVal = false;
		
		/// <summary>
		/// Carries tag 4 although it is declared before StarCount, which carries tag 3. The wire
		/// identity comes from these tag numbers and not from member order, so reordering members
		/// is harmless but renumbering a tag breaks compatibility with existing data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, TypeName = "Shark.int", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name=@"AttrAndValue")]
		public global::System.Collections.Generic.List<int> AttrAndValue = new global::System.Collections.Generic.List<int>();

		public int _StarCount;
		/// <summary>
		/// Tag 3, completing the numbering 1 to 4 for this message even though it is declared last.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"StarCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int StarCount
		{
			get { return _StarCount; }
			set { _StarCount = value; StarCountHasVal = true; }
		}
		public bool StarCountSpecified{
			get{
				var tmp = this.StarCount;
				return StarCountHasVal;
			}
		}
		private bool StarCountHasVal = false;
		
	}

	/// <summary>
	/// Leaf of the inlay tree, holding an int id, a long Guid and a bool IsBind, all required. It
	/// is reached only through SMDOldGodIndexUnit.Diamond.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"SMDOldGodDiamondUnit")]
	[global::Message((ushort)2167)]
	public class SMDOldGodDiamondUnit
	{
		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; IdHasVal = true; }
		}
		public bool IdSpecified{
			get{
				var tmp = this.Id;
				return IdHasVal;
			}
		}
		private bool IdHasVal = false;
		
		public long _Guid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long Guid
		{
			get { return _Guid; }
			set { _Guid = value; GuidHasVal = true; }
		}
		public bool GuidSpecified{
			get{
				var tmp = this.Guid;
				return GuidHasVal;
			}
		}
		private bool GuidHasVal = false;
		
		/// <summary>
		/// For a bool, the default false cannot by itself show whether the value was ever assigned;
		/// the flag below carries that information.
		/// </summary>
		public bool _IsBind;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"IsBind", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsBind
		{
			get { return _IsBind; }
			set { _IsBind = value; IsBindHasVal = true; }
		}
		/// <summary>
		/// Traced: on a new instance IsBind is false and IsBindSpecified is false; after `IsBind =
		/// false` the value is unchanged but IsBindSpecified becomes true.
		/// </summary>
		public bool IsBindSpecified{
			get{
				var tmp = this.IsBind;
				return IsBindHasVal;
			}
		}
		private bool IsBindHasVal = false;
		
	}

	/// <summary>
	/// A flat two-field message pairing a shop item id with an int named Available. Both are
	/// required, and there is no range check, so zero or negative counts are stored as given.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"SMDFreeGiftUnit")]
	[global::Message((ushort)2168)]
	public class SMDFreeGiftUnit
	{
		public int _ShopItemId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ShopItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ShopItemId
		{
			get { return _ShopItemId; }
			set { _ShopItemId = value; ShopItemIdHasVal = true; }
		}
		public bool ShopItemIdSpecified{
			get{
				var tmp = this.ShopItemId;
				return ShopItemIdHasVal;
			}
		}
		private bool ShopItemIdHasVal = false;
		
		/// <summary>
		/// Like every int here, this is encoded TwosComplement; the setter applies no clamping, so
		/// a value such as -3 round-trips unchanged.
		/// </summary>
		public int _Available;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Available", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Available
		{
			get { return _Available; }
			set { _Available = value; AvailableHasVal = true; }
		}
		public bool AvailableSpecified{
			get{
				var tmp = this.Available;
				return AvailableHasVal;
			}
		}
		private bool AvailableHasVal = false;
		
	}

	/// <summary>
	/// A three-int record reused as the element type of SMDTreasureHuntData.ShopBonus. Sold and
	/// Soldout are independent ints, and no code here keeps them consistent with each other.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"SMDShopStatus")]
	[global::Message((ushort)2169)]
	public class SMDShopStatus
	{
		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; IdHasVal = true; }
		}
		public bool IdSpecified{
			get{
				var tmp = this.Id;
				return IdHasVal;
			}
		}
		private bool IdHasVal = false;
		
		public int _Sold;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Sold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Sold
		{
			get { return _Sold; }
			set { _Sold = value; SoldHasVal = true; }
		}
		public bool SoldSpecified{
			get{
				var tmp = this.Sold;
				return SoldHasVal;
			}
		}
		private bool SoldHasVal = false;
		
		public int _Soldout;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Soldout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Soldout
		{
			get { return _Soldout; }
			set { _Soldout = value; SoldoutHasVal = true; }
		}
		public bool SoldoutSpecified{
			get{
				var tmp = this.Soldout;
				return SoldoutHasVal;
			}
		}
		private bool SoldoutHasVal = false;
		
	}

	/// <summary>
	/// Aggregates one activity's state: its id, three lists of nested status records, and two
	/// required ints. MissionBonus and TreasureBonus share the SMDBonusStatus element type, so tags
	/// 2 and 4 are the only thing that separates them on the wire.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"SMDTreasureHuntData")]
	[global::Message((ushort)2170)]
	public class SMDTreasureHuntData
	{
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ActivityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { _ActivityId = value; ActivityIdHasVal = true; }
		}
		public bool ActivityIdSpecified{
			get{
				var tmp = this.ActivityId;
				return ActivityIdHasVal;
			}
		}
		private bool ActivityIdHasVal = false;
		
		/// <summary>
		/// Tag 2. Entries added here and to TreasureBonus are indistinguishable by type, so a
		/// caller must pick the correct list when adding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDBonusStatus", DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"MissionBonus")]
		public global::System.Collections.Generic.List<global::Shark.SMDBonusStatus> MissionBonus = new global::System.Collections.Generic.List<global::Shark.SMDBonusStatus>();

		/// <summary>
		/// Tag 3, a list of SMDShopStatus entries; like every list in this file, it starts empty
		/// and is never null on a new instance.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDShopStatus", DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"ShopBonus")]
		public global::System.Collections.Generic.List<global::Shark.SMDShopStatus> ShopBonus = new global::System.Collections.Generic.List<global::Shark.SMDShopStatus>();

		[global::ProtoBuf.ProtoMember(4, TypeName = "Shark.SMDBonusStatus", DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"TreasureBonus")]
		public global::System.Collections.Generic.List<global::Shark.SMDBonusStatus> TreasureBonus = new global::System.Collections.Generic.List<global::Shark.SMDBonusStatus>();

		/// <summary>
		/// Required int with tag 5; its flag behaves like the others, so only an assignment through
		/// the property marks it present.
		/// </summary>
		public int _TreasureTimes;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"TreasureTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TreasureTimes
		{
			get { return _TreasureTimes; }
			set { _TreasureTimes = value; TreasureTimesHasVal = true; }
		}
		public bool TreasureTimesSpecified{
			get{
				var tmp = this.TreasureTimes;
				return TreasureTimesHasVal;
			}
		}
		private bool TreasureTimesHasVal = false;
		
		/// <summary>
		/// Tag 6, the highest tag in this message; a new member must take an unused number.
		/// </summary>
		public int _WorldLevel;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"WorldLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int WorldLevel
		{
			get { return _WorldLevel; }
			set { _WorldLevel = value; WorldLevelHasVal = true; }
		}
		public bool WorldLevelSpecified{
			get{
				var tmp = this.WorldLevel;
				return WorldLevelHasVal;
			}
		}
		private bool WorldLevelHasVal = false;
		
	}

	/// <summary>
	/// Describes a reward drop: a long player id, a name string and two int lists. Unlike the
	/// value-type members, the name can be null, which the Specified getter takes into account.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"SMDRewardDrop")]
	[global::Message((ushort)2171)]
	public class SMDRewardDrop
	{
		public long _PlayerId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long PlayerId
		{
			get { return _PlayerId; }
			set { _PlayerId = value; PlayerIdHasVal = true; }
		}
		public bool PlayerIdSpecified{
			get{
				var tmp = this.PlayerId;
				return PlayerIdHasVal;
			}
		}
		private bool PlayerIdHasVal = false;
		
		/// <summary>
		/// A string backing field that starts null; reading PlayerName on a new instance yields
		/// null, not an empty string.
		/// </summary>
		public string _PlayerName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PlayerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string PlayerName
		{
			get { return _PlayerName; }
			set { _PlayerName = value; PlayerNameHasVal = true; }
		}
		/// <summary>
		/// Returns false whenever PlayerName is null, even after an explicit `PlayerName = null`
		/// has set the flag.
		/// </summary>
		public bool PlayerNameSpecified{
			get{
				return this.PlayerName != null && PlayerNameHasVal;
			}
		}
		private bool PlayerNameHasVal = false;
		
		/// <summary>
		/// ItemIdList (tag 3) and ItemCountList (tag 4) are independent lists. Nothing here
		/// enforces equal lengths, so a mismatch such as three ids and two counts is stored and
		/// serialized as is.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.int", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name=@"ItemIdList")]
		public global::System.Collections.Generic.List<int> ItemIdList = new global::System.Collections.Generic.List<int>();

		[global::ProtoBuf.ProtoMember(4, TypeName = "Shark.int", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name=@"ItemCountList")]
		public global::System.Collections.Generic.List<int> ItemCountList = new global::System.Collections.Generic.List<int>();
	}

	/// <summary>
	/// Mixes a string, several required bools, one nested bonus-status list and three int lists.
	/// Its ProtoContract attribute is written as `Name=@` without spaces; that is only formatting
	/// and has no effect on the contract.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"SMDBlackCardData")]
	[global::Message((ushort)2172)]
	public class SMDBlackCardData
	{
		/// <summary>
		/// Starts null like the other strings; PhoneSpecified needs both a non-null value and an
		/// assignment through the property.
		/// </summary>
		public string _Phone;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Phone", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Phone
		{
			get { return _Phone; }
			set { _Phone = value; PhoneHasVal = true; }
		}
		public bool PhoneSpecified{
			get{
				return this.Phone != null && PhoneHasVal;
			}
		}
		private bool PhoneHasVal = false;
		
		/// <summary>
		/// The first of five required bools in this class (Recharge, VipCard, TicketEnd, BonusEnd,
		/// FreeSpecial, PaySpecial make six with this one). Each relies on its own flag to tell an
		/// explicit false from unset.
		/// </summary>
		public bool _Recharge;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Recharge", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Recharge
		{
			get { return _Recharge; }
			set { _Recharge = value; RechargeHasVal = true; }
		}
		public bool RechargeSpecified{
			get{
				var tmp = this.Recharge;
				return RechargeHasVal;
			}
		}
		private bool RechargeHasVal = false;
		
		public bool _VipCard;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"VipCard", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool VipCard
		{
			get { return _VipCard; }
			set { _VipCard = value; VipCardHasVal = true; }
		}
		public bool VipCardSpecified{
			get{
				var tmp = this.VipCard;
				return VipCardHasVal;
			}
		}
		private bool VipCardHasVal = false;
		
		/// <summary>
		/// Reuses SMDBonusStatus as its element type, the same type used by the treasure-hunt
		/// lists.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, TypeName = "Shark.SMDBonusStatus", DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"TicketBonus")]
		public global::System.Collections.Generic.List<global::Shark.SMDBonusStatus> TicketBonus = new global::System.Collections.Generic.List<global::Shark.SMDBonusStatus>();

		/// <summary>
		/// FreeBonus, PayBonus and LoginDays (tags 5 to 7) are three independent int lists, each
		/// starting empty and each encoded as TwosComplement varints.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, TypeName = "Shark.int", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name=@"FreeBonus")]
		public global::System.Collections.Generic.List<int> FreeBonus = new global::System.Collections.Generic.List<int>();

		[global::ProtoBuf.ProtoMember(6, TypeName = "Shark.int", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name=@"PayBonus")]
		public global::System.Collections.Generic.List<int> PayBonus = new global::System.Collections.Generic.List<int>();

		[global::ProtoBuf.ProtoMember(7, TypeName = "Shark.int", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name=@"LoginDays")]
		public global::System.Collections.Generic.List<int> LoginDays = new global::System.Collections.Generic.List<int>();

		/// <summary>
		/// Tags 8 to 11 continue after the lists, so this message's numbering runs without gaps
		/// from 1 to 11.
		/// </summary>
		public bool _TicketEnd;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"TicketEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool TicketEnd
		{
			get { return _TicketEnd; }
			set { _TicketEnd = value; TicketEndHasVal = true; }
		}
		public bool TicketEndSpecified{
			get{
				var tmp = this.TicketEnd;
				return TicketEndHasVal;
			}
		}
		private bool TicketEndHasVal = false;
		
		public bool _BonusEnd;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"BonusEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool BonusEnd
		{
			get { return _BonusEnd; }
			set { _BonusEnd = value; BonusEndHasVal = true; }
		}
		public bool BonusEndSpecified{
			get{
				var tmp = this.BonusEnd;
				return BonusEndHasVal;
			}
		}
		private bool BonusEndHasVal = false;
		
		public bool _FreeSpecial;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"FreeSpecial", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool FreeSpecial
		{
			get { return _FreeSpecial; }
			set { _FreeSpecial = value; FreeSpecialHasVal = true; }
		}
		public bool FreeSpecialSpecified{
			get{
				var tmp = this.FreeSpecial;
				return FreeSpecialHasVal;
			}
		}
		private bool FreeSpecialHasVal = false;
		
		public bool _PaySpecial;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"PaySpecial", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool PaySpecial
		{
			get { return _PaySpecial; }
			set { _PaySpecial = value; PaySpecialHasVal = true; }
		}
		public bool PaySpecialSpecified{
			get{
				var tmp = this.PaySpecial;
				return PaySpecialHasVal;
			}
		}
		private bool PaySpecialHasVal = false;
		
	}

	/// <summary>
	/// A five-int status record reused by the treasure-hunt and black-card messages. All five
	/// members are required and follow the flag pattern.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"SMDBonusStatus")]
	[global::Message((ushort)2173)]
	public class SMDBonusStatus
	{
		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; IdHasVal = true; }
		}
		public bool IdSpecified{
			get{
				var tmp = this.Id;
				return IdHasVal;
			}
		}
		private bool IdHasVal = false;
		
		/// <summary>
		/// Stored as a plain int, not an enum, so any value, including ones no caller expects,
		/// round-trips unchanged.
		/// </summary>
		public int _Type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Type
		{
			get { return _Type; }
			set { _Type = value; TypeHasVal = true; }
		}
		public bool TypeSpecified{
			get{
				var tmp = this.Type;
				return TypeHasVal;
			}
		}
		private bool TypeHasVal = false;
		
		/// <summary>
		/// Progress and Target are independent. Nothing here limits Progress to the range 0 to
		/// Target, so a record such as Progress 7 and Target 5 is accepted and serialized
		/// unchanged.
		/// </summary>
		public int _Progress;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Progress
		{
			get { return _Progress; }
			set { _Progress = value; ProgressHasVal = true; }
		}
		public bool ProgressSpecified{
			get{
				var tmp = this.Progress;
				return ProgressHasVal;
			}
		}
		private bool ProgressHasVal = false;
		
		public int _Target;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Target
		{
			get { return _Target; }
			set { _Target = value; TargetHasVal = true; }
		}
		public bool TargetSpecified{
			get{
				var tmp = this.Target;
				return TargetHasVal;
			}
		}
		private bool TargetHasVal = false;
		
		/// <summary>
		/// Also a plain int; the class attaches no meaning to particular values.
		/// </summary>
		public int _Status;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Status
		{
			get { return _Status; }
			set { _Status = value; StatusHasVal = true; }
		}
		public bool StatusSpecified{
			get{
				var tmp = this.Status;
				return StatusHasVal;
			}
		}
		private bool StatusHasVal = false;
		
	}

	/// <summary>
	/// A record with a long Guid, a name string, a long Time and two ints. All five members are
	/// required, and Name is the only one whose Specified getter also checks for null.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"SMDJuBaoPenPrizeRecord")]
	[global::Message((ushort)2174)]
	public class SMDJuBaoPenPrizeRecord
	{
		public long _Guid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long Guid
		{
			get { return _Guid; }
			set { _Guid = value; GuidHasVal = true; }
		}
		public bool GuidSpecified{
			get{
				var tmp = this.Guid;
				return GuidHasVal;
			}
		}
		private bool GuidHasVal = false;
		
		public string _Name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; NameHasVal = true; }
		}
		public bool NameSpecified{
			get{
				// Same null-aware rule as the other strings: an assigned null reports as not
				// specified.
				return this.Name != null && NameHasVal;
			}
		}
		private bool NameHasVal = false;
		
		/// <summary>
		/// A long encoded TwosComplement; the class applies no unit or epoch to it and stores
		/// whatever number the caller assigns.
		/// </summary>
		public long _Time;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long Time
		{
			get { return _Time; }
			set { _Time = value; TimeHasVal = true; }
		}
		public bool TimeSpecified{
			get{
				var tmp = this.Time;
				return TimeHasVal;
			}
		}
		private bool TimeHasVal = false;
		
		public int _Prize;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Prize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Prize
		{
			get { return _Prize; }
			set { _Prize = value; PrizeHasVal = true; }
		}
		public bool PrizeSpecified{
			get{
				var tmp = this.Prize;
				return PrizeHasVal;
			}
		}
		private bool PrizeHasVal = false;
		
		public int _Cost;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Cost
		{
			get { return _Cost; }
			set { _Cost = value; CostHasVal = true; }
		}
		public bool CostSpecified{
			get{
				var tmp = this.Cost;
				return CostHasVal;
			}
		}
		private bool CostHasVal = false;
		
	}

	/// <summary>
	/// A three-member record (Prize, Time, Cost), used as the element type of
	/// SMDJuBaoPenData.Records.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"SMDDrawPrizeRecord")]
	[global::Message((ushort)2175)]
	public class SMDDrawPrizeRecord
	{
		public int _Prize;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Prize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Prize
		{
			get { return _Prize; }
			set { _Prize = value; PrizeHasVal = true; }
		}
		public bool PrizeSpecified{
			get{
				var tmp = this.Prize;
				return PrizeHasVal;
			}
		}
		private bool PrizeHasVal = false;
		
		public long _Time;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long Time
		{
			get { return _Time; }
			set { _Time = value; TimeHasVal = true; }
		}
		public bool TimeSpecified{
			get{
				var tmp = this.Time;
				return TimeHasVal;
			}
		}
		private bool TimeHasVal = false;
		
		public int _Cost;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Cost
		{
			get { return _Cost; }
			set { _Cost = value; CostHasVal = true; }
		}
		public bool CostSpecified{
			get{
				var tmp = this.Cost;
				return CostHasVal;
			}
		}
		private bool CostHasVal = false;
		
	}

	/// <summary>
	/// Holds an activity id, an int named RechargeYuanBao, a draw count, an optional group and a
	/// list of draw records. Its Group member is one of only two scalars in this file marked
	/// IsRequired = false.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"SMDJuBaoPenData")]
	[global::Message((ushort)2176)]
	public class SMDJuBaoPenData
	{
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ActivityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { _ActivityId = value; ActivityIdHasVal = true; }
		}
		public bool ActivityIdSpecified{
			get{
				var tmp = this.ActivityId;
				return ActivityIdHasVal;
			}
		}
		private bool ActivityIdHasVal = false;
		
		public int _RechargeYuanBao;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RechargeYuanBao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RechargeYuanBao
		{
			get { return _RechargeYuanBao; }
			set { _RechargeYuanBao = value; RechargeYuanBaoHasVal = true; }
		}
		public bool RechargeYuanBaoSpecified{
			get{
				var tmp = this.RechargeYuanBao;
				return RechargeYuanBaoHasVal;
			}
		}
		private bool RechargeYuanBaoHasVal = false;
		
		/// <summary>
		/// Tag 4 is declared ahead of DrawTimes at tag 3; as with the item unit, the tag numbers
		/// and not the member order define the wire layout.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, TypeName = "Shark.SMDDrawPrizeRecord", DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"Records")]
		public global::System.Collections.Generic.List<global::Shark.SMDDrawPrizeRecord> Records = new global::System.Collections.Generic.List<global::Shark.SMDDrawPrizeRecord>();

		/// <summary>
		/// Tag 3. No rule here ties DrawTimes to the number of entries in Records; the two can
		/// differ.
		/// </summary>
		public int _DrawTimes;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"DrawTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int DrawTimes
		{
			get { return _DrawTimes; }
			set { _DrawTimes = value; DrawTimesHasVal = true; }
		}
		public bool DrawTimesSpecified{
			get{
				var tmp = this.DrawTimes;
				return DrawTimesHasVal;
			}
		}
		private bool DrawTimesHasVal = false;
		
		public int _Group;
		/// <summary>
		/// Marked IsRequired = false, unlike the required ActivityTrigger.Group. The flag and
		/// Specified getter work the same way as for the required members.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Group", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Group
		{
			get { return _Group; }
			set { _Group = value; GroupHasVal = true; }
		}
		public bool GroupSpecified{
			get{
				var tmp = this.Group;
				return GroupHasVal;
			}
		}
		private bool GroupHasVal = false;
		
	}

	/// <summary>
	/// Holds a base activity id and a start and end time as longs. EndTime is declared optional,
	/// while the start time is required.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"ActivityTimeInfo")]
	[global::Message((ushort)2177)]
	public class ActivityTimeInfo
	{
		public int _BaseActivityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"BaseActivityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BaseActivityId
		{
			get { return _BaseActivityId; }
			set { _BaseActivityId = value; BaseActivityIdHasVal = true; }
		}
		public bool BaseActivityIdSpecified{
			get{
				var tmp = this.BaseActivityId;
				return BaseActivityIdHasVal;
			}
		}
		private bool BaseActivityIdHasVal = false;
		
		/// <summary>
		/// No check orders StartTime before EndTime; any pair of longs is stored as given.
		/// </summary>
		public long _StartTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"StartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long StartTime
		{
			get { return _StartTime; }
			set { _StartTime = value; StartTimeHasVal = true; }
		}
		public bool StartTimeSpecified{
			get{
				var tmp = this.StartTime;
				return StartTimeHasVal;
			}
		}
		private bool StartTimeHasVal = false;
		
		public long _EndTime;
		/// <summary>
		/// IsRequired = false, the second optional scalar in this file. EndTimeSpecified still
		/// reports only whether the property was assigned.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"EndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long EndTime
		{
			get { return _EndTime; }
			set { _EndTime = value; EndTimeHasVal = true; }
		}
		public bool EndTimeSpecified{
			get{
				var tmp = this.EndTime;
				return EndTimeHasVal;
			}
		}
		private bool EndTimeHasVal = false;
		
	}

	/// <summary>
	/// Holds an activity id, an int points total and a list of SMDGoodInfo entries. BuyGoods
	/// carries tag 3 and Points carries tag 2, so the declaration order again differs from the tag
	/// order.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"SMDPrayData")]
	[global::Message((ushort)2178)]
	public class SMDPrayData
	{
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ActivityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { _ActivityId = value; ActivityIdHasVal = true; }
		}
		public bool ActivityIdSpecified{
			get{
				var tmp = this.ActivityId;
				return ActivityIdHasVal;
			}
		}
		private bool ActivityIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDGoodInfo", DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"BuyGoods")]
		public global::System.Collections.Generic.List<global::Shark.SMDGoodInfo> BuyGoods = new global::System.Collections.Generic.List<global::Shark.SMDGoodInfo>();

		/// <summary>
		/// Tag 2. Points has no relation to the BuyGoods list enforced here.
		/// </summary>
		public int _Points;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Points
		{
			get { return _Points; }
			set { _Points = value; PointsHasVal = true; }
		}
		public bool PointsSpecified{
			get{
				var tmp = this.Points;
				return PointsHasVal;
			}
		}
		private bool PointsHasVal = false;
		
	}

	/// <summary>
	/// Pairs an activity id with a list of per-user record units. The list starts empty, so a
	/// message with only ActivityId set carries no records.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"SMDPrayRecordData")]
	[global::Message((ushort)2179)]
	public class SMDPrayRecordData
	{
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ActivityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { _ActivityId = value; ActivityIdHasVal = true; }
		}
		public bool ActivityIdSpecified{
			get{
				var tmp = this.ActivityId;
				return ActivityIdHasVal;
			}
		}
		private bool ActivityIdHasVal = false;
		
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDPrayRecordUnit", DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"RecordList")]
		public global::System.Collections.Generic.List<global::Shark.SMDPrayRecordUnit> RecordList = new global::System.Collections.Generic.List<global::Shark.SMDPrayRecordUnit>();
	}

	/// <summary>
	/// A per-user record: long user guid, item id, item count and user name. The name is the only
	/// member that can be null, and its Specified getter accounts for that.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"SMDPrayRecordUnit")]
	[global::Message((ushort)2180)]
	public class SMDPrayRecordUnit
	{
		public long _UserGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UserGuid
		{
			get { return _UserGuid; }
			set { _UserGuid = value; UserGuidHasVal = true; }
		}
		public bool UserGuidSpecified{
			get{
				var tmp = this.UserGuid;
				return UserGuidHasVal;
			}
		}
		private bool UserGuidHasVal = false;
		
		public int _ItemId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ItemId
		{
			get { return _ItemId; }
			set { _ItemId = value; ItemIdHasVal = true; }
		}
		public bool ItemIdSpecified{
			get{
				var tmp = this.ItemId;
				return ItemIdHasVal;
			}
		}
		private bool ItemIdHasVal = false;
		
		/// <summary>
		/// ItemNum has no lower bound here; zero and negative counts are stored and encoded as
		/// given.
		/// </summary>
		public int _ItemNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ItemNum
		{
			get { return _ItemNum; }
			set { _ItemNum = value; ItemNumHasVal = true; }
		}
		public bool ItemNumSpecified{
			get{
				var tmp = this.ItemNum;
				return ItemNumHasVal;
			}
		}
		private bool ItemNumHasVal = false;
		
		public string _UserName;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"UserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string UserName
		{
			get { return _UserName; }
			set { _UserName = value; UserNameHasVal = true; }
		}
		/// <summary>
		/// Reports false for a null name even after an explicit assignment, matching the other
		/// string members.
		/// </summary>
		public bool UserNameSpecified{
			get{
				return this.UserName != null && UserNameHasVal;
			}
		}
		private bool UserNameHasVal = false;
		
	}

	/// <summary>
	/// Carries an activity id, a base id, a WorldLv int, a kind, a group and a start and end time.
	/// All seven members are required, including Group and EndTime, which are optional in
	/// SMDJuBaoPenData and ActivityTimeInfo.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"SMDActivityTrigger")]
	[global::Message((ushort)2181)]
	public class SMDActivityTrigger
	{
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ActivityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { _ActivityId = value; ActivityIdHasVal = true; }
		}
		public bool ActivityIdSpecified{
			get{
				var tmp = this.ActivityId;
				return ActivityIdHasVal;
			}
		}
		private bool ActivityIdHasVal = false;
		
		public int _BaseId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"BaseId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BaseId
		{
			get { return _BaseId; }
			set { _BaseId = value; BaseIdHasVal = true; }
		}
		public bool BaseIdSpecified{
			get{
				var tmp = this.BaseId;
				return BaseIdHasVal;
			}
		}
		private bool BaseIdHasVal = false;
		
		public int _WorldLv;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"WorldLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int WorldLv
		{
			get { return _WorldLv; }
			set { _WorldLv = value; WorldLvHasVal = true; }
		}
		public bool WorldLvSpecified{
			get{
				var tmp = this.WorldLv;
				return WorldLvHasVal;
			}
		}
		private bool WorldLvHasVal = false;
		
		/// <summary>
		/// Kind is a plain int, so values outside any range the caller expects still round-trip
		/// unchanged.
		/// </summary>
		public int _Kind;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Kind
		{
			get { return _Kind; }
			set { _Kind = value; KindHasVal = true; }
		}
		public bool KindSpecified{
			get{
				var tmp = this.Kind;
				return KindHasVal;
			}
		}
		private bool KindHasVal = false;
		
		public int _Group;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Group", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Group
		{
			get { return _Group; }
			set { _Group = value; GroupHasVal = true; }
		}
		public bool GroupSpecified{
			get{
				var tmp = this.Group;
				return GroupHasVal;
			}
		}
		private bool GroupHasVal = false;
		
		/// <summary>
		/// StartTime and EndTime are longs with tags 6 and 7. As in ActivityTimeInfo, nothing keeps
		/// them in order; an EndTime earlier than StartTime is accepted.
		/// </summary>
		public long _StartTime;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"StartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long StartTime
		{
			get { return _StartTime; }
			set { _StartTime = value; StartTimeHasVal = true; }
		}
		public bool StartTimeSpecified{
			get{
				var tmp = this.StartTime;
				return StartTimeHasVal;
			}
		}
		private bool StartTimeHasVal = false;
		
		public long _EndTime;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"EndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long EndTime
		{
			get { return _EndTime; }
			set { _EndTime = value; EndTimeHasVal = true; }
		}
		public bool EndTimeSpecified{
			get{
				var tmp = this.EndTime;
				return EndTimeHasVal;
			}
		}
		private bool EndTimeHasVal = false;
		
	}

	/// <summary>
	/// The smallest message here, holding an id and a level, both required ints following the flag
	/// pattern.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"SMDMaiDianPart")]
	[global::Message((ushort)2182)]
	public class SMDMaiDianPart
	{
		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; IdHasVal = true; }
		}
		public bool IdSpecified{
			get{
				var tmp = this.Id;
				return IdHasVal;
			}
		}
		private bool IdHasVal = false;
		
		/// <summary>
		/// Level starts at 0 with LevelSpecified false; only an assignment through the property,
		/// even `Level = 0`, makes it report as set.
		/// </summary>
		public int _Level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Level
		{
			get { return _Level; }
			set { _Level = value; LevelHasVal = true; }
		}
		public bool LevelSpecified{
			get{
				var tmp = this.Level;
				return LevelHasVal;
			}
		}
		private bool LevelHasVal = false;
		
	}

}
