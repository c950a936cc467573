/*
 * Holds protobuf-net data contracts for auction deals and price history, ranking tables, and
 * several smaller unit records such as titles, pets and guide progress. In each class, a
 * ProtoMember tag sits on a property whose setter stores into a public backing field and raises a
 * private HasVal flag. A matching XxxSpecified getter reports that flag, following protobuf-net's
 * naming convention for conditional members. Container classes nest the others through lists that
 * start empty: SMDRank holds SMDRankConatiner entries, which hold SMDRankGroup entries, which hold
 * SMDRankUnit rows. Each class also carries a Message attribute with its own ushort id, running
 * 1893 to 1911 in file order.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Shark
{
	/// <summary>
	/// One auction deal, with nine members on tags 1 to 9, all marked IsRequired = true. ItemGuid,
	/// BeginTime and BuyerGuid are 64-bit longs and the other six are ints. The tag numbers, not
	/// the property names, decide where each value sits in the encoded bytes, so changing a number
	/// breaks compatibility with data already written.
	/// </summary>
	[ProtoContract()]
	[Message((ushort)1893)]
	public class SMDAuctionDealRecord
	{
		/// <summary>
		/// protobuf-net builds instances through this parameterless constructor when reading. It
		/// sets nothing, so every HasVal flag starts false and every number starts at 0 until a
		/// setter runs.
		/// </summary>
		public SMDAuctionDealRecord ()
		{
		}
		/// <summary>
		/// The setter is the only place that raises ItemGuidHasVal. protobuf-net reads tag 1
		/// through this property, so decoded values mark themselves as present, and assignments
		/// made in code do the same.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public long ItemGuid {
			get {
				return _ItemGuid;
			}
			set {
				this._ItemGuid = value;
				this.ItemGuidHasVal = true;
			}
		}
		
		/// <summary>
		/// Reports whether the setter has run, not whether the value differs from the default.
		/// After ItemGuid = 0 this returns true, while a new object with the same 0 returns false.
		/// </summary>
		public bool ItemGuidSpecified {
			get {
				bool get__HasValCheckVarB = this.ItemGuid == 0;
				return this.ItemGuidHasVal;
			}
		}
		
		/// <summary>
		/// Private flag owned by the setter above. Nothing in the class ever clears it, so once
		/// true it stays true for the life of the object.
		/// </summary>
		bool ItemGuidHasVal = false;
		/// <summary>
		/// Public backing field. Writing to it directly skips ItemGuidHasVal, so a value placed
		/// only here leaves ItemGuidSpecified false.
		/// </summary>
		public long _ItemGuid;
		
		[ProtoMember(2, IsRequired = true)]
		public int ItemId {
			get {
				return _ItemId;
			}
			set {
				this._ItemId = value;
				this.ItemIdHasVal = true;
			}
		}
		
		public bool ItemIdSpecified {
			get {
				bool get__HasValCheckVarB = this.ItemId == 0;
				return this.ItemIdHasVal;
			}
		}
		
		bool ItemIdHasVal = false;
		public int _ItemId;
		
		/// <summary>
		/// BeginTime is a long in this class, like the other time members ExpireTime, GetTime and
		/// AchieveTime elsewhere in the file. SMDTimeIntervalRecord.Time is an int.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public long BeginTime {
			get {
				return _BeginTime;
			}
			set {
				this._BeginTime = value;
				this.BeginTimeHasVal = true;
			}
		}
		
		public bool BeginTimeSpecified {
			get {
				bool get__HasValCheckVarB = this.BeginTime == 0;
				return this.BeginTimeHasVal;
			}
		}
		
		bool BeginTimeHasVal = false;
		public long _BeginTime;
		
		/// <summary>
		/// Price is an int here but a long in SMDTimeIntervalRecord. Copying a value from there
		/// into this field loses data above 2147483647.
		/// </summary>
		[ProtoMember(4, IsRequired = true)]
		public int Price {
			get {
				return _Price;
			}
			set {
				this._Price = value;
				this.PriceHasVal = true;
			}
		}
		
		public bool PriceSpecified {
			get {
				bool get__HasValCheckVarB = this.Price == 0;
				return this.PriceHasVal;
			}
		}
		
		bool PriceHasVal = false;
		public int _Price;
		
		/// <summary>
		/// State, and DealSysMsgType at tag 7, are plain ints with no set of allowed values in this
		/// code, so any int passes through unchanged.
		/// </summary>
		[ProtoMember(5, IsRequired = true)]
		public int State {
			get {
				return _State;
			}
			set {
				this._State = value;
				this.StateHasVal = true;
			}
		}
		
		public bool StateSpecified {
			get {
				bool get__HasValCheckVarB = this.State == 0;
				return this.StateHasVal;
			}
		}
		
		bool StateHasVal = false;
		public int _State;
		
		/// <summary>
		/// Count and StartCount at tag 9 are independent fields, and nothing here relates one to
		/// the other.
		/// </summary>
		[ProtoMember(6, IsRequired = true)]
		public int Count {
			get {
				return _Count;
			}
			set {
				this._Count = value;
				this.CountHasVal = true;
			}
		}
		
		public bool CountSpecified {
			get {
				bool get__HasValCheckVarB = this.Count == 0;
				return this.CountHasVal;
			}
		}
		
		bool CountHasVal = false;
		public int _Count;
		
		[ProtoMember(7, IsRequired = true)]
		public int DealSysMsgType {
			get {
				return _DealSysMsgType;
			}
			set {
				this._DealSysMsgType = value;
				this.DealSysMsgTypeHasVal = true;
			}
		}
		
		public bool DealSysMsgTypeSpecified {
			get {
				bool get__HasValCheckVarB = this.DealSysMsgType == 0;
				return this.DealSysMsgTypeHasVal;
			}
		}
		
		bool DealSysMsgTypeHasVal = false;
		public int _DealSysMsgType;
		
		/// <summary>
		/// BuyerGuid uses the same long width as ItemGuid at tag 1.
		/// </summary>
		[ProtoMember(8, IsRequired = true)]
		public long BuyerGuid {
			get {
				return _BuyerGuid;
			}
			set {
				this._BuyerGuid = value;
				this.BuyerGuidHasVal = true;
			}
		}
		
		public bool BuyerGuidSpecified {
			get {
				bool get__HasValCheckVarB = this.BuyerGuid == 0;
				return this.BuyerGuidHasVal;
			}
		}
		
		bool BuyerGuidHasVal = false;
		public long _BuyerGuid;
		
		/// <summary>
		/// Highest tag in this class. A new member needs a number not already used above.
		/// </summary>
		[ProtoMember(9, IsRequired = true)]
		public int StartCount {
			get {
				return _StartCount;
			}
			set {
				this._StartCount = value;
				this.StartCountHasVal = true;
			}
		}
		
		public bool StartCountSpecified {
			get {
				bool get__HasValCheckVarB = this.StartCount == 0;
				return this.StartCountHasVal;
			}
		}
		
		bool StartCountHasVal = false;
		public int _StartCount;
	}
	
	/// <summary>
	/// One item's price history: an ItemId plus a list of interval records. This class uses tags 1
	/// and 4 only, so tags 2 and 3 are unused here.
	/// </summary>
	[ProtoContract()]
	[Message((ushort)1894)]
	public class SMDAuctionItemRecord
	{
		public SMDAuctionItemRecord ()
		{
		}
		/// <summary>
		/// Same flag pattern as the deal record, and ItemIdSpecified turns true only once this
		/// setter runs.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int ItemId {
			get {
				return _ItemId;
			}
			set {
				this._ItemId = value;
				this.ItemIdHasVal = true;
			}
		}
		
		public bool ItemIdSpecified {
			get {
				bool get__HasValCheckVarB = this.ItemId == 0;
				return this.ItemIdHasVal;
			}
		}
		
		bool ItemIdHasVal = false;
		public int _ItemId;
		
		/// <summary>
		/// The list is created with the object, so it is never null after construction, and
		/// protobuf-net adds decoded elements to it. The TypeName string spells out the element
		/// class's full name, so renaming that class means editing this string as well.
		/// </summary>
		[ProtoMember(4, TypeName = "Shark.SMDTimeIntervalRecord")]
		public List<SMDTimeIntervalRecord> TimeIntervalRecord = new List<SMDTimeIntervalRecord>();
	}
	
	/// <summary>
	/// One entry of SMDAuctionItemRecord.TimeIntervalRecord, made of a long Price, an int Count and
	/// an int Time, all required.
	/// </summary>
	[ProtoContract()]
	[Message((ushort)1895)]
	public class SMDTimeIntervalRecord
	{
		public SMDTimeIntervalRecord () {
		}
		/// <summary>
		/// Long here, unlike the int Price of SMDAuctionDealRecord, so it can hold values beyond
		/// the int range.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public long Price {
			get {
				return _Price;
			}
			set {
				this._Price = value;
				this.PriceHasVal = true;
			}
		}
		
		public bool PriceSpecified {
			get {
				bool get__HasValCheckVarB = this.Price == 0;
				return this.PriceHasVal;
			}
		}
		
		bool PriceHasVal = false;
		public long _Price;
		
		[ProtoMember(2, IsRequired = true)]
		public int Count {
			get {
				return _Count;
			}
			set {
				this._Count = value;
				this.CountHasVal = true;
			}
		}
		
		public bool CountSpecified {
			get {
				bool get__HasValCheckVarB = this.Count == 0;
				return this.CountHasVal;
			}
		}
		
		bool CountHasVal = false;
		public int _Count;
		
		/// <summary>
		/// Time is an int, so it cannot hold the same long values kept in BeginTime or ExpireTime
		/// elsewhere in this file.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public int Time {
			get {
				return _Time;
			}
			set {
				this._Time = value;
				this.TimeHasVal = true;
			}
		}
		
		public bool TimeSpecified {
			get {
				bool get__HasValCheckVarB = this.Time == 0;
				return this.TimeHasVal;
			}
		}
		
		bool TimeHasVal = false;
		public int _Time;
	}
	
	/// <summary>
	/// Record of three required ints (Id, Level, Exp) on tags 1 to 3, using the same
	/// setter-and-flag pattern.
	/// </summary>
	[ProtoContract()]
	[Message((ushort)1896)]
	public class SMDZhenFa
	{
		public SMDZhenFa () {
		}
		[ProtoMember(1, IsRequired = true)]
		public int Id {
			get {
				return _Id;
			}
			set {
				this._Id = value;
				this.IdHasVal = true;
			}
		}
		
		public bool IdSpecified {
			get {
				bool get__HasValCheckVarB = this.Id == 0;
				return this.IdHasVal;
			}
		}
		
		bool IdHasVal = false;
		public int _Id;
		
		[ProtoMember(2, IsRequired = true)]
		public int Level {
			get {
				return _Level;
			}
			set {
				this._Level = value;
				this.LevelHasVal = true;
			}
		}
		
		public bool LevelSpecified {
			get {
				bool get__HasValCheckVarB = this.Level == 0;
				return this.LevelHasVal;
			}
		}
		
		bool LevelHasVal = false;
		public int _Level;
		
		/// <summary>
		/// Exp is stored as given, and nothing here checks it against Level.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public int Exp {
			get {
				return _Exp;
			}
			set {
				this._Exp = value;
				this.ExpHasVal = true;
			}
		}
		
		public bool ExpSpecified {
			get {
				bool get__HasValCheckVarB = this.Exp == 0;
				return this.ExpHasVal;
			}
		}
		
		bool ExpHasVal = false;
		public int _Exp;
	}
	
	/// <summary>
	/// One achievement entry, made of an int Id, a long Progress, an int Status and a long
	/// AchieveTime.
	/// </summary>
	[ProtoContract()]
	[Message((ushort)1897)]
	public class SMDAchievementUnitData
	{
		public SMDAchievementUnitData () {
		}
		[ProtoMember(1, IsRequired = true)]
		public int Id {
			get {
				return _Id;
			}
			set {
				this._Id = value;
				this.IdHasVal = true;
			}
		}
		
		public bool IdSpecified {
			get {
				bool get__HasValCheckVarB = this.Id == 0;
				return this.IdHasVal;
			}
		}
		
		bool IdHasVal = false;
		public int _Id;
		
		/// <summary>
		/// Progress is a long while Status at tag 3 is an int, so the two are not interchangeable
		/// when copied.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public long Progress {
			get {
				return _Progress;
			}
			set {
				this._Progress = value;
				this.ProgressHasVal = true;
			}
		}
		
		public bool ProgressSpecified {
			get {
				bool get__HasValCheckVarB = this.Progress == 0;
				return this.ProgressHasVal;
			}
		}
		
		bool ProgressHasVal = false;
		public long _Progress;
		
		[ProtoMember(3, IsRequired = true)]
		public int Status {
			get {
				return _Status;
			}
			set {
				this._Status = value;
				this.StatusHasVal = true;
			}
		}
		
		public bool StatusSpecified {
			get {
				bool get__HasValCheckVarB = this.Status == 0;
				return this.StatusHasVal;
			}
		}
		
		bool StatusHasVal = false;
		public int _Status;
		
		/// <summary>
		/// Same flag rule as every scalar here: setting 0 through the property still counts as
		/// specified.
		/// </summary>
		[ProtoMember(4, IsRequired = true)]
		public long AchieveTime {
			get {
				return _AchieveTime;
			}
			set {
				this._AchieveTime = value;
				this.AchieveTimeHasVal = true;
			}
		}
		
		public bool AchieveTimeSpecified {
			get {
				bool get__HasValCheckVarB = this.AchieveTime == 0;
				return this.AchieveTimeHasVal;
			}
		}
		
		bool AchieveTimeHasVal = false;
		public long _AchieveTime;
	}
	
	/// <summary>
	/// Groups two lists, unit entries on tag 1 and chapter entries on tag 2. Both start empty and
	/// hold no flags of their own.
	/// </summary>
	[ProtoContract()]
	[Message((ushort)1898)]
	public class SMDGuideGrowUpData
	{
		public SMDGuideGrowUpData ()
		{
		}
		/// <summary>
		/// Elements are SMDGuideGrowUpUnitData defined below, and the TypeName string must keep
		/// matching that class name.
		/// </summary>
		[ProtoMember(1, TypeName = "Shark.SMDGuideGrowUpUnitData")]
		public List<SMDGuideGrowUpUnitData> GuideGrowUpUnits = new List<SMDGuideGrowUpUnitData>();
		[ProtoMember(2, TypeName = "Shark.SMDGuideGrowUpChapterUnitData")]
		public List<SMDGuideGrowUpChapterUnitData> GuideGrowUpChapterUnits = new List<SMDGuideGrowUpChapterUnitData>();
	}
	
	/// <summary>
	/// Element of SMDGuideGrowUpData.GuideGrowUpUnits, made of three required ints: Id, Process and
	/// Status.
	/// </summary>
	[ProtoContract()]
	[Message((ushort)1899)]
	public class SMDGuideGrowUpUnitData
	{
		public SMDGuideGrowUpUnitData () {
		}
		[ProtoMember(1, IsRequired = true)]
		public int Id {
			get {
				return _Id;
			}
			set {
				this._Id = value;
				this.IdHasVal = true;
			}
		}
		
		public bool IdSpecified {
			get {
				bool get__HasValCheckVarB = this.Id == 0;
				return this.IdHasVal;
			}
		}
		
		bool IdHasVal = false;
		public int _Id;
		
		/// <summary>
		/// Process is kept apart from Status, and nothing in the class ties the two together.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public int Process {
			get {
				return _Process;
			}
			set {
				this._Process = value;
				this.ProcessHasVal = true;
			}
		}
		
		public bool ProcessSpecified {
			get {
				bool get__HasValCheckVarB = this.Process == 0;
				return this.ProcessHasVal;
			}
		}
		
		bool ProcessHasVal = false;
		public int _Process;
		
		[ProtoMember(3, IsRequired = true)]
		public int Status {
			get {
				return _Status;
			}
			set {
				this._Status = value;
				this.StatusHasVal = true;
			}
		}
		
		public bool StatusSpecified {
			get {
				bool get__HasValCheckVarB = this.Status == 0;
				return this.StatusHasVal;
			}
		}
		
		bool StatusHasVal = false;
		public int _Status;
	}
	
	/// <summary>
	/// Element of SMDGuideGrowUpData.GuideGrowUpChapterUnits, keyed by ChapterId.
	/// </summary>
	[ProtoContract()]
	[Message((ushort)1900)]
	public class SMDGuideGrowUpChapterUnitData
	{
		public SMDGuideGrowUpChapterUnitData() {}
		[ProtoMember(1, IsRequired = true)]
		public int ChapterId {
			get {
				return _ChapterId;
			}
			set {
				this._ChapterId = value;
				this.ChapterIdHasVal = true;
			}
		}
		
		public bool ChapterIdSpecified {
			get {
				bool get__HasValCheckVarB = this.ChapterId == 0;
				return this.ChapterIdHasVal;
			}
		}
		
		bool ChapterIdHasVal = false;
		public int _ChapterId;
		
		[ProtoMember(2, IsRequired = true)]
		public int ProcessNum {
			get {
				return _ProcessNum;
			}
			set {
				this._ProcessNum = value;
				this.ProcessNumHasVal = true;
			}
		}
		
		public bool ProcessNumSpecified {
			get {
				bool get__HasValCheckVarB = this.ProcessNum == 0;
				return this.ProcessNumHasVal;
			}
		}
		
		bool ProcessNumHasVal = false;
		public int _ProcessNum;
		
		/// <summary>
		/// GetStatus is a property, not a method, and its companion flag is GetStatusHasVal, read
		/// through GetStatusSpecified.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public int GetStatus {
			get {
				return _GetStatus;
			}
			set {
				this._GetStatus = value;
				this.GetStatusHasVal = true;
			}
		}
		
		public bool GetStatusSpecified {
			get {
				bool get__HasValCheckVarB = this.GetStatus == 0;
				return this.GetStatusHasVal;
			}
		}
		
		bool GetStatusHasVal = false;
		public int _GetStatus;
	}
	
	/// <summary>
	/// One title entry: a required int Id and two required long times, plus an optional Level.
	/// </summary>
	[ProtoContract()]
	[Message((ushort)1901)]
	public class SMDTitleUnitData
	{
		public SMDTitleUnitData () {
		}
		[ProtoMember(1, IsRequired = true)]
		public int Id {
			get {
				return _Id;
			}
			set {
				this._Id = value;
				this.IdHasVal = true;
			}
		}
		
		public bool IdSpecified {
			get {
				bool get__HasValCheckVarB = this.Id == 0;
				return this.IdHasVal;
			}
		}
		
		bool IdHasVal = false;
		public int _Id;
		
		/// <summary>
		/// ExpireTime and GetTime at tag 3 are both longs and follow the same set-then-flag rule.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public long ExpireTime {
			get {
				return _ExpireTime;
			}
			set {
				this._ExpireTime = value;
				this.ExpireTimeHasVal = true;
			}
		}
		
		public bool ExpireTimeSpecified {
			get {
				bool get__HasValCheckVarB = this.ExpireTime == 0;
				return this.ExpireTimeHasVal;
			}
		}
		
		bool ExpireTimeHasVal = false;
		public long _ExpireTime;
		
		[ProtoMember(3, IsRequired = true)]
		public long GetTime {
			get {
				return _GetTime;
			}
			set {
				this._GetTime = value;
				this.GetTimeHasVal = true;
			}
		}
		
		public bool GetTimeSpecified {
			get {
				bool get__HasValCheckVarB = this.GetTime == 0;
				return this.GetTimeHasVal;
			}
		}
		
		bool GetTimeHasVal = false;
		public long _GetTime;
		
		/// <summary>
		/// The only member here marked IsRequired = false. Its LevelSpecified flag still works the
		/// same way as the others.
		/// </summary>
		[ProtoMember(4, IsRequired = false)]
		public int Level {
			get {
				return _Level;
			}
			set {
				this._Level = value;
				this.LevelHasVal = true;
			}
		}
		
		public bool LevelSpecified {
			get {
				bool get__HasValCheckVarB = this.Level == 0;
				return this.LevelHasVal;
			}
		}
		
		bool LevelHasVal = false;
		public int _Level;
	}
	
	/// <summary>
	/// Holds two current selections (head at tag 1, chat at tag 2) and the full list of owned
	/// entries at tag 3.
	/// </summary>
	[ProtoContract()]
	[Message((ushort)1902)]
	public class SMDPeiShiData
	{
		public SMDPeiShiData ()
		{
		}
		/// <summary>
		/// CurHeadPeiShiId is a plain int, and nothing here checks that it appears in PeiShiList.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int CurHeadPeiShiId {
			get {
				return _CurHeadPeiShiId;
			}
			set {
				this._CurHeadPeiShiId = value;
				this.CurHeadPeiShiIdHasVal = true;
			}
		}
		
		public bool CurHeadPeiShiIdSpecified {
			get {
				bool get__HasValCheckVarB = this.CurHeadPeiShiId == 0;
				return this.CurHeadPeiShiIdHasVal;
			}
		}
		
		bool CurHeadPeiShiIdHasVal = false;
		public int _CurHeadPeiShiId;
		
		[ProtoMember(2, IsRequired = true)]
		public int CurChatPeiShiId {
			get {
				return _CurChatPeiShiId;
			}
			set {
				this._CurChatPeiShiId = value;
				this.CurChatPeiShiIdHasVal = true;
			}
		}
		
		public bool CurChatPeiShiIdSpecified {
			get {
				bool get__HasValCheckVarB = this.CurChatPeiShiId == 0;
				return this.CurChatPeiShiIdHasVal;
			}
		}
		
		bool CurChatPeiShiIdHasVal = false;
		public int _CurChatPeiShiId;
		
		/// <summary>
		/// Starts empty and is filled element by element on read. The TypeName must match
		/// SMDPeiShiUnitData.
		/// </summary>
		[ProtoMember(3, TypeName = "Shark.SMDPeiShiUnitData")]
		public List<SMDPeiShiUnitData> PeiShiList = new List<SMDPeiShiUnitData>();
	}
	
	/// <summary>
	/// Element of SMDPeiShiData.PeiShiList, made of a required Id and ExpireTime and an optional
	/// Level on tag 3.
	/// </summary>
	[ProtoContract()]
	[Message((ushort)1903)]
	public class SMDPeiShiUnitData
	{
		public SMDPeiShiUnitData () {
		}
		[ProtoMember(1, IsRequired = true)]
		public int Id {
			get {
				return _Id;
			}
			set {
				this._Id = value;
				this.IdHasVal = true;
			}
		}
		
		public bool IdSpecified {
			get {
				bool get__HasValCheckVarB = this.Id == 0;
				return this.IdHasVal;
			}
		}
		
		bool IdHasVal = false;
		public int _Id;
		
		[ProtoMember(2, IsRequired = true)]
		public long ExpireTime {
			get {
				return _ExpireTime;
			}
			set {
				this._ExpireTime = value;
				this.ExpireTimeHasVal = true;
			}
		}
		
		public bool ExpireTimeSpecified {
			get {
				bool get__HasValCheckVarB = this.ExpireTime == 0;
				return this.ExpireTimeHasVal;
			}
		}
		
		bool ExpireTimeHasVal = false;
		public long _ExpireTime;
		
		/// <summary>
		/// Optional like SMDTitleUnitData.Level, but here it sits on tag 3 rather than tag 4.
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
		public int Level {
			get {
				return _Level;
			}
			set {
				this._Level = value;
				this.LevelHasVal = true;
			}
		}
		
		public bool LevelSpecified {
			get {
				bool get__HasValCheckVarB = this.Level == 0;
				return this.LevelHasVal;
			}
		}
		
		bool LevelHasVal = false;
		public int _Level;
	}
	
	/// <summary>
	/// Wraps two parallel lists, items on tag 1 and their price records on tag 2. The code does not
	/// tie an entry in one list to an entry in the other.
	/// </summary>
	[ProtoContract()]
	[Message((ushort)1904)]
	public class SMDAuctionItems
	{
		public SMDAuctionItems()
		{
		}
		/// <summary>
		/// The element type SMDAuctionItem is named again in TypeName, so both must change
		/// together.
		/// </summary>
		[ProtoMember(1, TypeName = "Shark.SMDAuctionItem")]
		public List<SMDAuctionItem> Items = new List<SMDAuctionItem>();
		/// <summary>
		/// Holds SMDAuctionItemRecord entries, each with its own nested interval list.
		/// </summary>
		[ProtoMember(2, TypeName = "Shark.SMDAuctionItemRecord")]
		public List<SMDAuctionItemRecord> Records = new List<SMDAuctionItemRecord>();
	}
	
	
	/// <summary>
	/// One ranking row, with Guid, RankId and Group required on tags 1 to 3. Every member from tag
	/// 4 to 18 is optional, including three string, four int and one long parameter slots whose use
	/// this class does not define.
	/// </summary>
	[ProtoContract()]
	[Message((ushort)1905)]
	public class SMDRankUnit
	{
		public SMDRankUnit () {
		}
		/// <summary>
		/// Guid is a long. It is the only 64-bit id here besides LongParam1 at tag 11.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public long Guid {
			get {
				return _Guid;
			}
			set {
				this._Guid = value;
				this.GuidHasVal = true;
			}
		}
		
		public bool GuidSpecified {
			get {
				bool get__HasValCheckVarB = this.Guid == 0;
				return this.GuidHasVal;
			}
		}
		
		bool GuidHasVal = false;
		public long _Guid;
		
		[ProtoMember(2, IsRequired = true)]
		public int RankId {
			get {
				return _RankId;
			}
			set {
				this._RankId = value;
				this.RankIdHasVal = true;
			}
		}
		
		public bool RankIdSpecified {
			get {
				bool get__HasValCheckVarB = this.RankId == 0;
				return this.RankIdHasVal;
			}
		}
		
		bool RankIdHasVal = false;
		public int _RankId;
		
		[ProtoMember(3, IsRequired = true)]
		public int Group {
			get {
				return _Group;
			}
			set {
				this._Group = value;
				this.GroupHasVal = true;
			}
		}
		
		public bool GroupSpecified {
			get {
				bool get__HasValCheckVarB = this.Group == 0;
				return this.GroupHasVal;
			}
		}
		
		bool GroupHasVal = false;
		public int _Group;
		
		/// <summary>
		/// Generic string slot. The same code shape repeats for StrParam2, StrParam3 and GuildName.
		/// </summary>
		[ProtoMember(4, IsRequired = false)]
		public string StrParam1 {
			get {
				return _StrParam1;
			}
			set {
				this._StrParam1 = value;
				this.StrParam1HasVal = true;
			}
		}
		
		/// <summary>
		/// For reference types the check also needs a non-null value. After StrParam1 = null,
		/// StrParam1HasVal is true, yet this returns false, so null is never reported as present.
		/// </summary>
		public bool StrParam1Specified {
			get {
				return this.StrParam1 != null && this.StrParam1HasVal;
			}
		}
		
		bool StrParam1HasVal = false;
		public string _StrParam1;
		
		[ProtoMember(5, IsRequired = false)]
		public string StrParam2 {
			get {
				return _StrParam2;
			}
			set {
				this._StrParam2 = value;
				this.StrParam2HasVal = true;
			}
		}
		
		public bool StrParam2Specified {
			get {
				return this.StrParam2 != null && this.StrParam2HasVal;
			}
		}
		
		bool StrParam2HasVal = false;
		public string _StrParam2;
		
		[ProtoMember(6, IsRequired = false)]
		public string StrParam3 {
			get {
				return _StrParam3;
			}
			set {
				this._StrParam3 = value;
				this.StrParam3HasVal = true;
			}
		}
		
		public bool StrParam3Specified {
			get {
				return this.StrParam3 != null && this.StrParam3HasVal;
			}
		}
		
		bool StrParam3HasVal = false;
		public string _StrParam3;
		
		/// <summary>
		/// IntParam1 to IntParam4 are optional ints. Unlike the string slots, their Specified
		/// getters ignore the value, so 0 set through the property is reported as present.
		/// </summary>
		[ProtoMember(7, IsRequired = false)]
		public int IntParam1 {
			get {
				return _IntParam1;
			}
			set {
				this._IntParam1 = value;
				this.IntParam1HasVal = true;
			}
		}
		
		public bool IntParam1Specified {
			get {
				bool get__HasValCheckVarB = this.IntParam1 == 0;
				return this.IntParam1HasVal;
			}
		}
		
		bool IntParam1HasVal = false;
		public int _IntParam1;
		
		[ProtoMember(8, IsRequired = false)]
		public int IntParam2 {
			get {
				return _IntParam2;
			}
			set {
				this._IntParam2 = value;
				this.IntParam2HasVal = true;
			}
		}
		
		public bool IntParam2Specified {
			get {
				bool get__HasValCheckVarB = this.IntParam2 == 0;
				return this.IntParam2HasVal;
			}
		}
		
		bool IntParam2HasVal = false;
		public int _IntParam2;
		
		[ProtoMember(9, IsRequired = false)]
		public int IntParam3 {
			get {
				return _IntParam3;
			}
			set {
				this._IntParam3 = value;
				this.IntParam3HasVal = true;
			}
		}
		
		public bool IntParam3Specified {
			get {
				bool get__HasValCheckVarB = this.IntParam3 == 0;
				return this.IntParam3HasVal;
			}
		}
		
		bool IntParam3HasVal = false;
		public int _IntParam3;
		
		[ProtoMember(10, IsRequired = false)]
		public int IntParam4 {
			get {
				return _IntParam4;
			}
			set {
				this._IntParam4 = value;
				this.IntParam4HasVal = true;
			}
		}
		
		public bool IntParam4Specified {
			get {
				bool get__HasValCheckVarB = this.IntParam4 == 0;
				return this.IntParam4HasVal;
			}
		}
		
		bool IntParam4HasVal = false;
		public int _IntParam4;
		
		/// <summary>
		/// The one long parameter slot, following the int flag rule, not the null rule.
		/// </summary>
		[ProtoMember(11, IsRequired = false)]
		public long LongParam1 {
			get {
				return _LongParam1;
			}
			set {
				this._LongParam1 = value;
				this.LongParam1HasVal = true;
			}
		}
		
		public bool LongParam1Specified {
			get {
				bool get__HasValCheckVarB = this.LongParam1 == 0;
				return this.LongParam1HasVal;
			}
		}
		
		bool LongParam1HasVal = false;
		public long _LongParam1;
		
		/// <summary>
		/// RealmLvl, VipLvl, Level, Sex and HeadPeiShiId on tags 12 to 16 are optional ints with
		/// the same set-then-flag behavior.
		/// </summary>
		[ProtoMember(12, IsRequired = false)]
		public int RealmLvl {
			get {
				return _RealmLvl;
			}
			set {
				this._RealmLvl = value;
				this.RealmLvlHasVal = true;
			}
		}
		
		public bool RealmLvlSpecified {
			get {
				bool get__HasValCheckVarB = this.RealmLvl == 0;
				return this.RealmLvlHasVal;
			}
		}
		
		bool RealmLvlHasVal = false;
		public int _RealmLvl;
		
		[ProtoMember(13, IsRequired = false)]
		public int VipLvl {
			get {
				return _VipLvl;
			}
			set {
				this._VipLvl = value;
				this.VipLvlHasVal = true;
			}
		}
		
		public bool VipLvlSpecified {
			get {
				bool get__HasValCheckVarB = this.VipLvl == 0;
				return this.VipLvlHasVal;
			}
		}
		
		bool VipLvlHasVal = false;
		public int _VipLvl;
		
		[ProtoMember(14, IsRequired = false)]
		public int Level {
			get {
				return _Level;
			}
			set {
				this._Level = value;
				this.LevelHasVal = true;
			}
		}
		
		public bool LevelSpecified {
			get {
				bool get__HasValCheckVarB = this.Level == 0;
				return this.LevelHasVal;
			}
		}
		
		bool LevelHasVal = false;
		public int _Level;
		
		[ProtoMember(15, IsRequired = false)]
		public int Sex {
			get {
				return _Sex;
			}
			set {
				this._Sex = value;
				this.SexHasVal = true;
			}
		}
		
		public bool SexSpecified {
			get {
				bool get__HasValCheckVarB = this.Sex == 0;
				return this.SexHasVal;
			}
		}
		
		bool SexHasVal = false;
		public int _Sex;
		
		[ProtoMember(16, IsRequired = false)]
		public int HeadPeiShiId {
			get {
				return _HeadPeiShiId;
			}
			set {
				this._HeadPeiShiId = value;
				this.HeadPeiShiIdHasVal = true;
			}
		}
		
		public bool HeadPeiShiIdSpecified {
			get {
				bool get__HasValCheckVarB = this.HeadPeiShiId == 0;
				return this.HeadPeiShiIdHasVal;
			}
		}
		
		bool HeadPeiShiIdHasVal = false;
		public int _HeadPeiShiId;
		
		/// <summary>
		/// Same null-aware check as the StrParam members: an empty string counts as specified, null
		/// does not.
		/// </summary>
		[ProtoMember(17, IsRequired = false)]
		public string GuildName {
			get {
				return _GuildName;
			}
			set {
				this._GuildName = value;
				this.GuildNameHasVal = true;
			}
		}
		
		public bool GuildNameSpecified {
			get {
				return this.GuildName != null && this.GuildNameHasVal;
			}
		}
		
		bool GuildNameHasVal = false;
		public string _GuildName;
		
		/// <summary>
		/// Nested message object on tag 18. Setting it stores the reference, and later changes made
		/// through that reference show up in this row.
		/// </summary>
		[ProtoMember(18, IsRequired = false)]
		public SMDQQGameData QQData {
			get {
				return _QQData;
			}
			set {
				this._QQData = value;
				this.QQDataHasVal = true;
			}
		}
		
		/// <summary>
		/// Needs both the flag and a non-null object, so assigning null through the setter turns
		/// this false.
		/// </summary>
		public bool QQDataSpecified {
			get {
				return this.QQData != null && this.QQDataHasVal;
			}
		}
		
		bool QQDataHasVal = false;
		public SMDQQGameData _QQData;
	}
	
	/// <summary>
	/// Outermost ranking message, whose only member is a list of containers on tag 1.
	/// </summary>
	[ProtoContract()]
	[Message((ushort)1906)]
	public class SMDRank
	{
		public SMDRank ()
		{
		}
		/// <summary>
		/// The element class name keeps its spelling, SMDRankConatiner, both in the type and in the
		/// TypeName string, and the two must match.
		/// </summary>
		[ProtoMember(1, TypeName = "Shark.SMDRankConatiner")]
		public List<SMDRankConatiner> RankContainer = new List<SMDRankConatiner>();
	}
	
	/// <summary>
	/// Holds groups on tag 2 only, so tag 1 is not used in this class.
	/// </summary>
	[ProtoContract()]
	[Message((ushort)1907)]
	public class SMDRankConatiner
	{
		public SMDRankConatiner () {
		}
		/// <summary>
		/// Starts empty and may stay empty if no groups were written.
		/// </summary>
		[ProtoMember(2, TypeName = "Shark.SMDRankGroup")]
		public List<SMDRankGroup> RankGroup = new List<SMDRankGroup>();
	}
	
	/// <summary>
	/// One group: a required GroupId and the rows belonging to it.
	/// </summary>
	[ProtoContract()]
	[Message((ushort)1908)]
	public class SMDRankGroup
	{
		public SMDRankGroup ()
		{
		}
		/// <summary>
		/// GroupId is an int of its own, and nothing here compares it with SMDRankUnit.Group.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int GroupId {
			get {
				return _GroupId;
			}
			set {
				this._GroupId = value;
				this.GroupIdHasVal = true;
			}
		}
		
		public bool GroupIdSpecified {
			get {
				bool get__HasValCheckVarB = this.GroupId == 0;
				return this.GroupIdHasVal;
			}
		}
		
		bool GroupIdHasVal = false;
		public int _GroupId;
		
		/// <summary>
		/// Row order is kept as encoded, and the code does no sorting by RankId.
		/// </summary>
		[ProtoMember(2, TypeName = "Shark.SMDRankUnit")]
		public List<SMDRankUnit> RankList = new List<SMDRankUnit>();
	}
	
	/// <summary>
	/// One entry with a required int TeamShipId and a required long ExpireTime.
	/// </summary>
	[ProtoContract()]
	[Message((ushort)1909)]
	public class SMDTeamShipUnit
	{
		public SMDTeamShipUnit () {}
		[ProtoMember(1, IsRequired = true)]
		public int TeamShipId {
			get {
				return _TeamShipId;
			}
			set {
				this._TeamShipId = value;
				this.TeamShipIdHasVal = true;
			}
		}
		
		public bool TeamShipIdSpecified {
			get {
				bool get__HasValCheckVarB = this.TeamShipId == 0;
				return this.TeamShipIdHasVal;
			}
		}
		
		bool TeamShipIdHasVal = false;
		public int _TeamShipId;
		
		/// <summary>
		/// Long, like the other ExpireTime members in SMDTitleUnitData and SMDPeiShiUnitData.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public long ExpireTime {
			get {
				return _ExpireTime;
			}
			set {
				this._ExpireTime = value;
				this.ExpireTimeHasVal = true;
			}
		}
		
		public bool ExpireTimeSpecified {
			get {
				bool get__HasValCheckVarB = this.ExpireTime == 0;
				return this.ExpireTimeHasVal;
			}
		}
		
		bool ExpireTimeHasVal = false;
		public long _ExpireTime;
	}
	
	/// <summary>
	/// Two required ints, Id and Level, on tags 1 and 2.
	/// </summary>
	[ProtoContract()]
	[Message((ushort)1910)]
	public class SMDPetSoulStoneUnit
	{
		public SMDPetSoulStoneUnit () {
		}
		[ProtoMember(1, IsRequired = true)]
		public int Id {
			get {
				return _Id;
			}
			set {
				this._Id = value;
				this.IdHasVal = true;
			}
		}
		
		public bool IdSpecified {
			get {
				bool get__HasValCheckVarB = this.Id == 0;
				return this.IdHasVal;
			}
		}
		
		bool IdHasVal = false;
		public int _Id;
		
		[ProtoMember(2, IsRequired = true)]
		public int Level {
			get {
				return _Level;
			}
			set {
				this._Level = value;
				this.LevelHasVal = true;
			}
		}
		
		public bool LevelSpecified {
			get {
				bool get__HasValCheckVarB = this.Level == 0;
				return this.LevelHasVal;
			}
		}
		
		bool LevelHasVal = false;
		public int _Level;
	}
	
	/// <summary>
	/// Mixes required scalars on tags 1 to 4, three element lists on tags 5 to 7, and two optional
	/// ints on tags 8 and 9.
	/// </summary>
	[ProtoContract()]
	[Message((ushort)1911)]
	public class SMDPetData
	{
		public SMDPetData ()
		{
		}
		[ProtoMember(1, IsRequired = true)]
		public int Level {
			get {
				return _Level;
			}
			set {
				this._Level = value;
				this.LevelHasVal = true;
			}
		}
		
		public bool LevelSpecified {
			get {
				bool get__HasValCheckVarB = this.Level == 0;
				return this.LevelHasVal;
			}
		}
		
		bool LevelHasVal = false;
		public int _Level;
		
		[ProtoMember(2, IsRequired = true)]
		public int Exp {
			get {
				return _Exp;
			}
			set {
				this._Exp = value;
				this.ExpHasVal = true;
			}
		}
		
		public bool ExpSpecified {
			get {
				bool get__HasValCheckVarB = this.Exp == 0;
				return this.ExpHasVal;
			}
		}
		
		bool ExpHasVal = false;
		public int _Exp;
		
		/// <summary>
		/// Raw bytes carried as they are, with no parsing in this class. The property stores the
		/// same array reference it is given.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public byte[] PetMount {
			get {
				return _PetMount;
			}
			set {
				this._PetMount = value;
				this.PetMountHasVal = true;
			}
		}
		
		/// <summary>
		/// Returns true only when the setter has run with a non-null array, so a never-set or null
		/// PetMount reports false.
		/// </summary>
		public bool PetMountSpecified {
			get {
				return this.PetMount != null && this.PetMountHasVal;
			}
		}
		
		bool PetMountHasVal = false;
		public byte[] _PetMount;
		
		[ProtoMember(4, IsRequired = true)]
		public int SelMountId {
			get {
				return _SelMountId;
			}
			set {
				this._SelMountId = value;
				this.SelMountIdHasVal = true;
			}
		}
		
		public bool SelMountIdSpecified {
			get {
				bool get__HasValCheckVarB = this.SelMountId == 0;
				return this.SelMountIdHasVal;
			}
		}
		
		bool SelMountIdHasVal = false;
		public int _SelMountId;
		
		/// <summary>
		/// Starts empty, and protobuf-net appends SMDPetSkillData elements to it on read.
		/// </summary>
		[ProtoMember(5, TypeName = "Shark.SMDPetSkillData")]
		public List<SMDPetSkillData> MountSkill = new List<SMDPetSkillData>();
		
		/// <summary>
		/// Same list pattern for SMDPetExpireData on tag 6.
		/// </summary>
		[ProtoMember(6, TypeName = "Shark.SMDPetExpireData")]
		public List<SMDPetExpireData> ExpireData = new List<SMDPetExpireData>();
		
		/// <summary>
		/// Same list pattern for SMDPetStarData on tag 7.
		/// </summary>
		[ProtoMember(7, TypeName = "Shark.SMDPetStarData")]
		public List<SMDPetStarData> PetStarData = new List<SMDPetStarData>();
		
		/// <summary>
		/// Optional, and its flag rule matches the required ints above: any value set through the
		/// property, 0 included, is reported as specified.
		/// </summary>
		[ProtoMember(8, IsRequired = false)]
		public int SmallLevel {
			get {
				return _SmallLevel;
			}
			set {
				this._SmallLevel = value;
				this.SmallLevelHasVal = true;
			}
		}
		
		public bool SmallLevelSpecified {
			get {
				bool get__HasValCheckVarB = this.SmallLevel == 0;
				return this.SmallLevelHasVal;
			}
		}
		
		bool SmallLevelHasVal = false;
		public int _SmallLevel;
		
		/// <summary>
		/// Last tag in the file. SmallTotalLevel is kept apart from SmallLevel, and nothing here
		/// derives one from the other.
		/// </summary>
		[ProtoMember(9, IsRequired = false)]
		public int SmallTotalLevel {
			get {
				return _SmallTotalLevel;
			}
			set {
				this._SmallTotalLevel = value;
				this.SmallTotalLevelHasVal = true;
			}
		}
		
		public bool SmallTotalLevelSpecified {
			get {
				bool get__HasValCheckVarB = this.SmallTotalLevel == 0;
				return this.SmallTotalLevelHasVal;
			}
		}
		
		bool SmallTotalLevelHasVal = false;
		public int _SmallTotalLevel;
	}
}
