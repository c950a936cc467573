/*
 * Declares twenty-one protobuf-net message classes. Each class is tagged with one MessageAttribute
 * number from 372 to 392, and each number is used once. The classes hold no logic: a sender fills
 * the members, protobuf-net writes them under their ProtoMember field numbers, and a receiver
 * rebuilds them. Every scalar member has the same shape: a private HasVal flag, a public backing
 * field, a property whose setter stores the value and raises the flag, and a read-only Specified
 * property that reports the flag. Every list member is created at construction, so it is empty
 * rather than null until filled.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Shark
{
	/// <summary>
	/// Carries ten required settings as fields 1 to 10, two of them long and the rest int. These
	/// numbers are what goes on the wire, so renumbering a member breaks decoding for any peer that
	/// still uses the old numbering.
	/// </summary>
	[global::MessageAttribute(372)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_SyncAuctionCheckTimeData
	{
		/// <summary>
		/// Leaves every value at its type default and every HasVal flag false, so no member counts
		/// as specified until its setter runs.
		/// </summary>
		public GC_SyncAuctionCheckTimeData()
		{
		}
		
		/// <summary>
		/// Starts false, so on a fresh instance TaxRate reads 0 while TaxRateSpecified is false.
		/// Only the TaxRate setter turns it true, whether that setter is called by code or by
		/// protobuf-net while decoding. Example: new instance gives 0 and false; after TaxRate = 0
		/// it gives 0 and true.
		/// </summary>
		private bool TaxRateHasVal = false;
		/// <summary>
		/// This backing field is public, but writing to it directly changes the value without
		/// touching TaxRateHasVal, so TaxRateSpecified keeps its old answer. The same holds for
		/// every underscore field in this file; assign through the property to keep the flag in
		/// step.
		/// </summary>
		public int   _TaxRate;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int TaxRate
		{
			get { return _TaxRate; }
			set 
			{
				_TaxRate = value;
				TaxRateHasVal = true;
			}
		}
		/// <summary>
		/// Follows protobuf-net's MemberSpecified naming. The answer depends only on the flag and
		/// never on the value, so an explicitly stored 0 or negative number still counts as
		/// specified.
		/// </summary>
		public bool TaxRateSpecified
		{
			get { var v = TaxRate; return TaxRateHasVal; }
		}
	
		private bool CommonItemSaveDayHasVal = false;
		public long   _CommonItemSaveDay;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long CommonItemSaveDay
		{
			get { return _CommonItemSaveDay; }
			set 
			{
				_CommonItemSaveDay = value;
				CommonItemSaveDayHasVal = true;
			}
		}
		public bool CommonItemSaveDaySpecified
		{
			get { var v = CommonItemSaveDay; return CommonItemSaveDayHasVal; }
		}
	
		/// <summary>
		/// The two long members, CommonItemSaveDay and RareItemSaveDay, use the same flag pattern
		/// as the int members. Nothing here limits their range or ties them to any other member.
		/// </summary>
		private bool RareItemSaveDayHasVal = false;
		public long   _RareItemSaveDay;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public long RareItemSaveDay
		{
			get { return _RareItemSaveDay; }
			set 
			{
				_RareItemSaveDay = value;
				RareItemSaveDayHasVal = true;
			}
		}
		public bool RareItemSaveDaySpecified
		{
			get { var v = RareItemSaveDay; return RareItemSaveDayHasVal; }
		}
	
		private bool ItemNoticeTimeHasVal = false;
		public int   _ItemNoticeTime;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int ItemNoticeTime
		{
			get { return _ItemNoticeTime; }
			set 
			{
				_ItemNoticeTime = value;
				ItemNoticeTimeHasVal = true;
			}
		}
		public bool ItemNoticeTimeSpecified
		{
			get { var v = ItemNoticeTime; return ItemNoticeTimeHasVal; }
		}
	
		private bool ItemReviewTimeHasVal = false;
		public int   _ItemReviewTime;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int ItemReviewTime
		{
			get { return _ItemReviewTime; }
			set 
			{
				_ItemReviewTime = value;
				ItemReviewTimeHasVal = true;
			}
		}
		public bool ItemReviewTimeSpecified
		{
			get { var v = ItemReviewTime; return ItemReviewTimeHasVal; }
		}
	
		/// <summary>
		/// The three Check members (fields 6 to 8) are independent of the three earlier members
		/// with similar names. No code here links or compares them.
		/// </summary>
		private bool TimeItemSaveCheckHasVal = false;
		public int   _TimeItemSaveCheck;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int TimeItemSaveCheck
		{
			get { return _TimeItemSaveCheck; }
			set 
			{
				_TimeItemSaveCheck = value;
				TimeItemSaveCheckHasVal = true;
			}
		}
		public bool TimeItemSaveCheckSpecified
		{
			get { var v = TimeItemSaveCheck; return TimeItemSaveCheckHasVal; }
		}
	
		private bool TimeNoticeCheckHasVal = false;
		public int   _TimeNoticeCheck;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int TimeNoticeCheck
		{
			get { return _TimeNoticeCheck; }
			set 
			{
				_TimeNoticeCheck = value;
				TimeNoticeCheckHasVal = true;
			}
		}
		public bool TimeNoticeCheckSpecified
		{
			get { var v = TimeNoticeCheck; return TimeNoticeCheckHasVal; }
		}
	
		private bool TimeReviewCheckHasVal = false;
		public int   _TimeReviewCheck;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true)]
		public int TimeReviewCheck
		{
			get { return _TimeReviewCheck; }
			set 
			{
				_TimeReviewCheck = value;
				TimeReviewCheckHasVal = true;
			}
		}
		public bool TimeReviewCheckSpecified
		{
			get { var v = TimeReviewCheck; return TimeReviewCheckHasVal; }
		}
	
		/// <summary>
		/// The last two members (fields 9 and 10) are plain ints like the rest. No value check is
		/// made on any member of this class.
		/// </summary>
		private bool DealCdConItemHasVal = false;
		public int   _DealCdConItem;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true)]
		public int DealCdConItem
		{
			get { return _DealCdConItem; }
			set 
			{
				_DealCdConItem = value;
				DealCdConItemHasVal = true;
			}
		}
		public bool DealCdConItemSpecified
		{
			get { var v = DealCdConItem; return DealCdConItemHasVal; }
		}
	
		private bool DealCdRareItemHasVal = false;
		public int   _DealCdRareItem;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true)]
		public int DealCdRareItem
		{
			get { return _DealCdRareItem; }
			set 
			{
				_DealCdRareItem = value;
				DealCdRareItemHasVal = true;
			}
		}
		public bool DealCdRareItemSpecified
		{
			get { var v = DealCdRareItem; return DealCdRareItemHasVal; }
		}
	}
	
	/// <summary>
	/// Has no members, so its serialized body is empty. The message is identified only by its class
	/// and its attribute number.
	/// </summary>
	[global::MessageAttribute(373)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_AuctionStall_Ask
	{
		public CG_AuctionStall_Ask()
		{
		}
	}
	
	/// <summary>
	/// Also has no members, so like the previous class it differs from other empty messages only in
	/// type and attribute number.
	/// </summary>
	[global::MessageAttribute(374)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_AuctionDealRecord_Ask
	{
		public CG_AuctionDealRecord_Ask()
		{
		}
	}
	
	[global::MessageAttribute(375)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_AuctionStall_Ret
	{
		public GC_AuctionStall_Ret()
		{
		}
		
		/// <summary>
		/// Created empty so callers can Add without a null check; an empty list writes no entries
		/// for field 1. protobuf-net adds decoded entries to the list that is already there, so
		/// decoding into a reused instance keeps the earlier entries.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDAuctionItem")]
		public List<Shark.SMDAuctionItem> AuctionList = new List<Shark.SMDAuctionItem>();
		/// <summary>
		/// ReviewCount is a separate required count. Nothing keeps it equal to, or bounded by, the
		/// number of entries in AuctionList.
		/// </summary>
		private bool ReviewCountHasVal = false;
		public int   _ReviewCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ReviewCount
		{
			get { return _ReviewCount; }
			set 
			{
				_ReviewCount = value;
				ReviewCountHasVal = true;
			}
		}
		public bool ReviewCountSpecified
		{
			get { var v = ReviewCount; return ReviewCountHasVal; }
		}
	}
	
	[global::MessageAttribute(376)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_AuctionDealRecord_Ret
	{
		public GC_AuctionDealRecord_Ret()
		{
		}
		
		/// <summary>
		/// The only member is this list, so an instance with no records serializes to an empty
		/// body.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDAuctionDealRecord")]
		public List<Shark.SMDAuctionDealRecord> DealRecord = new List<Shark.SMDAuctionDealRecord>();
	}
	
	/// <summary>
	/// Fields 1 to 4 are required numbers, and field 5, Password, is the only optional member.
	/// </summary>
	[global::MessageAttribute(377)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_StallOn
	{
		public CG_StallOn()
		{
		}
		
		private bool ItemGuidHasVal = false;
		public long   _ItemGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long ItemGuid
		{
			get { return _ItemGuid; }
			set 
			{
				_ItemGuid = value;
				ItemGuidHasVal = true;
			}
		}
		public bool ItemGuidSpecified
		{
			get { var v = ItemGuid; return ItemGuidHasVal; }
		}
	
		private bool CountHasVal = false;
		public int   _Count;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Count
		{
			get { return _Count; }
			set 
			{
				_Count = value;
				CountHasVal = true;
			}
		}
		public bool CountSpecified
		{
			get { var v = Count; return CountHasVal; }
		}
	
		private bool PriceHasVal = false;
		public int   _Price;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Price
		{
			get { return _Price; }
			set 
			{
				_Price = value;
				PriceHasVal = true;
			}
		}
		public bool PriceSpecified
		{
			get { var v = Price; return PriceHasVal; }
		}
	
		private bool TypeHasVal = false;
		public int   _Type;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set 
			{
				_Type = value;
				TypeHasVal = true;
			}
		}
		public bool TypeSpecified
		{
			get { var v = Type; return TypeHasVal; }
		}
	
		private bool PasswordHasVal = false;
		public string  _Password;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public string Password
		{
			get { return _Password; }
			set 
			{
				_Password = value;
				PasswordHasVal = true;
			}
		}
		/// <summary>
		/// Unlike the value-type members, this also needs a non-null value. Assigning null raises
		/// PasswordHasVal, but this still returns false, so a null password never counts as
		/// specified.
		/// </summary>
		public bool PasswordSpecified
		{
			get { return Password != null && PasswordHasVal; }
		}
	}
	
	/// <summary>
	/// Has the same ItemGuid and Type members as CG_StallOn, but here Type is field 2 rather than
	/// 4. Field numbers are set per class and are not shared between classes.
	/// </summary>
	[global::MessageAttribute(378)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_StallOff
	{
		public CG_StallOff()
		{
		}
		
		private bool ItemGuidHasVal = false;
		public long   _ItemGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long ItemGuid
		{
			get { return _ItemGuid; }
			set 
			{
				_ItemGuid = value;
				ItemGuidHasVal = true;
			}
		}
		public bool ItemGuidSpecified
		{
			get { var v = ItemGuid; return ItemGuidHasVal; }
		}
	
		private bool TypeHasVal = false;
		public int   _Type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Type
		{
			get { return _Type; }
			set 
			{
				_Type = value;
				TypeHasVal = true;
			}
		}
		public bool TypeSpecified
		{
			get { var v = Type; return TypeHasVal; }
		}
	}
	
	[global::MessageAttribute(379)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_AuctionCaredItemGuids
	{
		public GC_AuctionCaredItemGuids()
		{
		}
		
		/// <summary>
		/// A plain list of 64-bit values, created empty at construction. Decoded entries are
		/// appended to it in the same way as the object lists.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.long")]
		public List<long> CaredItemGuids = new List<long>();
	}
	
	/// <summary>
	/// Has no members; its only content is its type and attribute number.
	/// </summary>
	[global::MessageAttribute(380)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_GetAuctionCaredItems_Ask
	{
		public CG_GetAuctionCaredItems_Ask()
		{
		}
	}
	
	[global::MessageAttribute(381)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_GetAuctionCaredItems_Ret
	{
		public GC_GetAuctionCaredItems_Ret()
		{
		}
		
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDAuctionItem")]
		public List<Shark.SMDAuctionItem> AuctionList = new List<Shark.SMDAuctionItem>();
	}
	
	/// <summary>
	/// Has the same single ItemGuid member as CG_DelCaredAuctionItem, with the same field number.
	/// The two can only be told apart by class and attribute number, so handlers must dispatch on
	/// the type.
	/// </summary>
	[global::MessageAttribute(382)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_AddCaredAuctionItem
	{
		public CG_AddCaredAuctionItem()
		{
		}
		
		private bool ItemGuidHasVal = false;
		public long   _ItemGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long ItemGuid
		{
			get { return _ItemGuid; }
			set 
			{
				_ItemGuid = value;
				ItemGuidHasVal = true;
			}
		}
		public bool ItemGuidSpecified
		{
			get { var v = ItemGuid; return ItemGuidHasVal; }
		}
	}
	
	[global::MessageAttribute(383)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_DelCaredAuctionItem
	{
		public CG_DelCaredAuctionItem()
		{
		}
		
		private bool ItemGuidHasVal = false;
		public long   _ItemGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long ItemGuid
		{
			get { return _ItemGuid; }
			set 
			{
				_ItemGuid = value;
				ItemGuidHasVal = true;
			}
		}
		public bool ItemGuidSpecified
		{
			get { var v = ItemGuid; return ItemGuidHasVal; }
		}
	}
	
	/// <summary>
	/// Three required members (ItemGuid, Count, MoneyType) plus an optional Password at field 4,
	/// numbered differently from the Password in CG_StallOn.
	/// </summary>
	[global::MessageAttribute(384)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_BuyAuctionItem
	{
		public CG_BuyAuctionItem()
		{
		}
		
		private bool ItemGuidHasVal = false;
		public long   _ItemGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long ItemGuid
		{
			get { return _ItemGuid; }
			set 
			{
				_ItemGuid = value;
				ItemGuidHasVal = true;
			}
		}
		public bool ItemGuidSpecified
		{
			get { var v = ItemGuid; return ItemGuidHasVal; }
		}
	
		private bool CountHasVal = false;
		public int   _Count;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Count
		{
			get { return _Count; }
			set 
			{
				_Count = value;
				CountHasVal = true;
			}
		}
		public bool CountSpecified
		{
			get { var v = Count; return CountHasVal; }
		}
	
		private bool MoneyTypeHasVal = false;
		public int   _MoneyType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int MoneyType
		{
			get { return _MoneyType; }
			set 
			{
				_MoneyType = value;
				MoneyTypeHasVal = true;
			}
		}
		public bool MoneyTypeSpecified
		{
			get { var v = MoneyType; return MoneyTypeHasVal; }
		}
	
		private bool PasswordHasVal = false;
		public string  _Password;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public string Password
		{
			get { return _Password; }
			set 
			{
				_Password = value;
				PasswordHasVal = true;
			}
		}
		/// <summary>
		/// As in CG_StallOn, Password is specified only when it was set through the property and is
		/// not null.
		/// </summary>
		public bool PasswordSpecified
		{
			get { return Password != null && PasswordHasVal; }
		}
	}
	
	/// <summary>
	/// Fields 1 to 8 are required and fields 9 to 12 are optional. SearchName is the only member
	/// whose Specified check also looks for null.
	/// </summary>
	[global::MessageAttribute(385)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_SearchAuctionItem_Ask
	{
		public CG_SearchAuctionItem_Ask()
		{
		}
		
		private bool ItemIdHasVal = false;
		public int   _ItemId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ItemId
		{
			get { return _ItemId; }
			set 
			{
				_ItemId = value;
				ItemIdHasVal = true;
			}
		}
		public bool ItemIdSpecified
		{
			get { var v = ItemId; return ItemIdHasVal; }
		}
	
		private bool PageIndexHasVal = false;
		public int   _PageIndex;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int PageIndex
		{
			get { return _PageIndex; }
			set 
			{
				_PageIndex = value;
				PageIndexHasVal = true;
			}
		}
		public bool PageIndexSpecified
		{
			get { var v = PageIndex; return PageIndexHasVal; }
		}
	
		private bool ChannelHasVal = false;
		public int   _Channel;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Channel
		{
			get { return _Channel; }
			set 
			{
				_Channel = value;
				ChannelHasVal = true;
			}
		}
		public bool ChannelSpecified
		{
			get { var v = Channel; return ChannelHasVal; }
		}
	
		/// <summary>
		/// An explicit false still raises the flag. So an unset value and a value set to false both
		/// read false, and only IsInscreasingSpecified tells them apart.
		/// </summary>
		private bool IsInscreasingHasVal = false;
		public bool  _IsInscreasing;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public bool IsInscreasing
		{
			get { return _IsInscreasing; }
			set 
			{
				_IsInscreasing = value;
				IsInscreasingHasVal = true;
			}
		}
		public bool IsInscreasingSpecified
		{
			get { var v = IsInscreasing; return IsInscreasingHasVal; }
		}
	
		private bool MenpaiHasVal = false;
		public int   _Menpai;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int Menpai
		{
			get { return _Menpai; }
			set 
			{
				_Menpai = value;
				MenpaiHasVal = true;
			}
		}
		public bool MenpaiSpecified
		{
			get { var v = Menpai; return MenpaiHasVal; }
		}
	
		private bool ComponentHasVal = false;
		public int   _Component;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int Component
		{
			get { return _Component; }
			set 
			{
				_Component = value;
				ComponentHasVal = true;
			}
		}
		public bool ComponentSpecified
		{
			get { var v = Component; return ComponentHasVal; }
		}
	
		private bool QualityHasVal = false;
		public int   _Quality;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int Quality
		{
			get { return _Quality; }
			set 
			{
				_Quality = value;
				QualityHasVal = true;
			}
		}
		public bool QualitySpecified
		{
			get { var v = Quality; return QualityHasVal; }
		}
	
		private bool JieLvlHasVal = false;
		public int   _JieLvl;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true)]
		public int JieLvl
		{
			get { return _JieLvl; }
			set 
			{
				_JieLvl = value;
				JieLvlHasVal = true;
			}
		}
		public bool JieLvlSpecified
		{
			get { var v = JieLvl; return JieLvlHasVal; }
		}
	
		/// <summary>
		/// Setting SearchName to null marks it assigned, but SearchNameSpecified stays false, so a
		/// null name is reported the same as an unset one.
		/// </summary>
		private bool SearchNameHasVal = false;
		public string  _SearchName;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false)]
		public string SearchName
		{
			get { return _SearchName; }
			set 
			{
				_SearchName = value;
				SearchNameHasVal = true;
			}
		}
		public bool SearchNameSpecified
		{
			get { return SearchName != null && SearchNameHasVal; }
		}
	
		/// <summary>
		/// From here to the end of the class, members are declared IsRequired = false. They still
		/// use the flag pattern, so AuctionTypeIDSpecified separates an untouched field from an
		/// explicit 0.
		/// </summary>
		private bool AuctionTypeIDHasVal = false;
		public int   _AuctionTypeID;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false)]
		public int AuctionTypeID
		{
			get { return _AuctionTypeID; }
			set 
			{
				_AuctionTypeID = value;
				AuctionTypeIDHasVal = true;
			}
		}
		public bool AuctionTypeIDSpecified
		{
			get { var v = AuctionTypeID; return AuctionTypeIDHasVal; }
		}
	
		private bool StartCountHasVal = false;
		public int   _StartCount;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false)]
		public int StartCount
		{
			get { return _StartCount; }
			set 
			{
				_StartCount = value;
				StartCountHasVal = true;
			}
		}
		public bool StartCountSpecified
		{
			get { var v = StartCount; return StartCountHasVal; }
		}
	
		private bool ItemTypeHasVal = false;
		public int   _ItemType;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false)]
		public int ItemType
		{
			get { return _ItemType; }
			set 
			{
				_ItemType = value;
				ItemTypeHasVal = true;
			}
		}
		public bool ItemTypeSpecified
		{
			get { var v = ItemType; return ItemTypeHasVal; }
		}
	}
	
	[global::MessageAttribute(386)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_SearchAuctionItem_Ret
	{
		public GC_SearchAuctionItem_Ret()
		{
		}
		
		/// <summary>
		/// The reply carries a page of items in this list plus two page counters. The code sets no
		/// relation between TotalPage, CurrentPage and the list length; keeping them consistent is
		/// up to the sender.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDAuctionItem")]
		public List<Shark.SMDAuctionItem> AuctionList = new List<Shark.SMDAuctionItem>();
		private bool TotalPageHasVal = false;
		public int   _TotalPage;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int TotalPage
		{
			get { return _TotalPage; }
			set 
			{
				_TotalPage = value;
				TotalPageHasVal = true;
			}
		}
		public bool TotalPageSpecified
		{
			get { var v = TotalPage; return TotalPageHasVal; }
		}
	
		/// <summary>
		/// CurrentPage has no bounds check against TotalPage; a value above it is stored and
		/// serialized as given.
		/// </summary>
		private bool CurrentPageHasVal = false;
		public int   _CurrentPage;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int CurrentPage
		{
			get { return _CurrentPage; }
			set 
			{
				_CurrentPage = value;
				CurrentPageHasVal = true;
			}
		}
		public bool CurrentPageSpecified
		{
			get { var v = CurrentPage; return CurrentPageHasVal; }
		}
	}
	
	/// <summary>
	/// Sends a single required ItemId as field 1 and nothing else.
	/// </summary>
	[global::MessageAttribute(387)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_GetAuctionItemPirce_Ask
	{
		public CG_GetAuctionItemPirce_Ask()
		{
		}
		
		private bool ItemIdHasVal = false;
		public int   _ItemId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ItemId
		{
			get { return _ItemId; }
			set 
			{
				_ItemId = value;
				ItemIdHasVal = true;
			}
		}
		public bool ItemIdSpecified
		{
			get { var v = ItemId; return ItemIdHasVal; }
		}
	}
	
	[global::MessageAttribute(388)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_GetAuctionItemPrice_Ret
	{
		public GC_GetAuctionItemPrice_Ret()
		{
		}
		
		/// <summary>
		/// A list of items plus one required Price. Price is its own field and is not computed from
		/// the list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDAuctionItem")]
		public List<Shark.SMDAuctionItem> AuctionList = new List<Shark.SMDAuctionItem>();
		private bool PriceHasVal = false;
		public int   _Price;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Price
		{
			get { return _Price; }
			set 
			{
				_Price = value;
				PriceHasVal = true;
			}
		}
		public bool PriceSpecified
		{
			get { var v = Price; return PriceHasVal; }
		}
	}
	
	/// <summary>
	/// Carries one required int Result. The meaning of each Result value is not set by this class.
	/// </summary>
	[global::MessageAttribute(389)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_AfterBuy
	{
		public GC_AfterBuy()
		{
		}
		
		private bool ResultHasVal = false;
		public int   _Result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get { return _Result; }
			set 
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get { var v = Result; return ResultHasVal; }
		}
	}
	
	/// <summary>
	/// This class and the next have the same shape: one required Index at field 1. Only type and
	/// attribute number separate them.
	/// </summary>
	[global::MessageAttribute(390)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_SelectStarSkyIndex_Ask
	{
		public CG_SelectStarSkyIndex_Ask()
		{
		}
		
		private bool IndexHasVal = false;
		public int   _Index;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Index
		{
			get { return _Index; }
			set 
			{
				_Index = value;
				IndexHasVal = true;
			}
		}
		public bool IndexSpecified
		{
			get { var v = Index; return IndexHasVal; }
		}
	}
	
	[global::MessageAttribute(391)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_SelectStarSkyIndex_Ret
	{
		public GC_SelectStarSkyIndex_Ret()
		{
		}
		
		/// <summary>
		/// The reply's Index is stored as received; nothing here checks it against the Index that
		/// was sent.
		/// </summary>
		private bool IndexHasVal = false;
		public int   _Index;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Index
		{
			get { return _Index; }
			set 
			{
				_Index = value;
				IndexHasVal = true;
			}
		}
		public bool IndexSpecified
		{
			get { var v = Index; return IndexHasVal; }
		}
	}
	
	[global::MessageAttribute(392)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_GetStarSoulIllusion
	{
		public GC_GetStarSoulIllusion()
		{
		}
		
		/// <summary>
		/// The only reference-typed member outside the string and list members. It starts null, and
		/// its flag starts false.
		/// </summary>
		private bool StarSoulIllusionDataHasVal = false;
		public Shark.StarSoulIllusionUnit   _StarSoulIllusionData;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public Shark.StarSoulIllusionUnit StarSoulIllusionData
		{
			get { return _StarSoulIllusionData; }
			set 
			{
				_StarSoulIllusionData = value;
				StarSoulIllusionDataHasVal = true;
			}
		}
		/// <summary>
		/// Like the string members, this returns false for a null object even after the setter ran,
		/// so assigning null never makes the member count as specified.
		/// </summary>
		public bool StarSoulIllusionDataSpecified
		{
			get { return StarSoulIllusionData != null && StarSoulIllusionDataHasVal; }
		}
	}
	
}
