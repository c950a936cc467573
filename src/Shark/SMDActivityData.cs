/*
 * Defines protobuf-net message contracts for a group of activity records, each class carrying a
 * MessageAttribute number from 2183 to 2203 in declaration order. Every scalar member follows one
 * pattern: a public backing field, a property whose setter also raises a private HasVal flag, and
 * a read-only Specified property that reports whether the value was assigned through the property.
 * Repeated members are public lists created empty with their object. Several types nest others:
 * suits inside SMDMaiDianData, egg units inside SMDZaDanData, record units inside
 * SMDZaDanRecordData, user and bonus entries inside SMDJuBaoFuDaiData, and prize items inside
 * SMDJuBaoFuDaiLotteryData. No member validates or transforms a value; the classes only hold data
 * for serialization.
 */
namespace Shark
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::System.Text;
	
	/// <summary>
	/// SMDMaiDianSuit pairs two required integers with a list of SMDMaiDianPart entries, and is
	/// itself the element type of SMDMaiDianData.Suits.
	/// </summary>
	[global::MessageAttribute((ushort)2183)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDMaiDianSuit
	{
		/// <summary>
		/// The flag starts false and becomes true only through the Id setter, even when the
		/// assigned value is 0, so it separates an Id set to zero from one never set.
		/// </summary>
		private bool IdHasVal = false;
		/// <summary>
		/// Writing this public field directly changes the value but leaves IdHasVal untouched, so
		/// IdSpecified keeps its previous answer; assign through Id when the flag must follow the
		/// value.
		/// </summary>
		public int _Id;
		/// <summary>
		/// The ProtoMember attribute sits on the property, so the serializer reads and writes
		/// through the getter and setter, and a value decoded from a stream raises the flag as
		/// well.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return this._Id; }
			set
			{
				this._Id = value;
				this.IdHasVal = true;
			}
		}
		/// <summary>
		/// protobuf-net consults a public bool named after a member plus Specified when choosing
		/// whether to write that member. An int is never null, so the null test always passes and
		/// the result is the flag alone: a new instance gives false, and after Id = 0 it gives
		/// true.
		/// </summary>
		public bool IdSpecified { get { return this.Id != null && this.IdHasVal; } }
		
		private bool LevelHasVal = false;
		public int _Level;
		/// <summary>
		/// Level follows the same pattern as Id: assigning 5 stores 5 in _Level and makes
		/// LevelSpecified true, while writing _Level directly leaves LevelSpecified false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get { return this._Level; }
			set
			{
				this._Level = value;
				this.LevelHasVal = true;
			}
		}
		public bool LevelSpecified { get { return this.Level != null && this.LevelHasVal; } }
		
		/// <summary>
		/// Created empty with the object, so it is not null unless replaced through this public
		/// field; protobuf-net adds decoded repeated entries to the existing list rather than
		/// swapping in a new one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDMaiDianPart")]
		public List<SMDMaiDianPart> Parts = new List<SMDMaiDianPart>();
	}

	/// <summary>
	/// SMDMaiDianData groups one required MaiDian number, a list of integers in ActiveSuit and a
	/// list of SMDMaiDianSuit entries, each entry carrying its own set of flags.
	/// </summary>
	[global::MessageAttribute((ushort)2184)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDMaiDianData
	{
		
		private bool MaiDianHasVal = false;
		public int _MaiDian;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int MaiDian
		{
			get { return this._MaiDian; }
			set
			{
				this._MaiDian = value;
				this.MaiDianHasVal = true;
			}
		}
		/// <summary>
		/// As with every int member here, the null comparison always passes, so MaiDianSpecified
		/// equals MaiDianHasVal.
		/// </summary>
		public bool MaiDianSpecified { get { return this.MaiDian != null && this.MaiDianHasVal; } }
		
		/// <summary>
		/// ActiveSuit holds plain integers; the class does not check them against the Id values of
		/// the entries in Suits.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
		public List<int> ActiveSuit = new List<int>();

		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDMaiDianSuit")]
		public List<SMDMaiDianSuit> Suits = new List<SMDMaiDianSuit>();
	}

	/// <summary>
	/// SMDPrivilegeUnit holds five required scalars: an Id, two bool switches and two long values,
	/// with no lists.
	/// </summary>
	[global::MessageAttribute((ushort)2185)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDPrivilegeUnit
	{
		private bool IdHasVal = false;
		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return this._Id; }
			set
			{
				this._Id = value;
				this.IdHasVal = true;
			}
		}
		public bool IdSpecified { get { return this.Id != null && this.IdHasVal; } }
		
		/// <summary>
		/// For a bool the flag carries the information the value cannot: Enabled = false still sets
		/// EnabledHasVal, so EnabledSpecified is true for an explicit false and false only when the
		/// setter was never called.
		/// </summary>
		private bool EnabledHasVal = false;
		public bool _Enabled;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public bool Enabled
		{
			get { return this._Enabled; }
			set
			{
				this._Enabled = value;
				this.EnabledHasVal = true;
			}
		}
		public bool EnabledSpecified { get { return this.Enabled != null && this.EnabledHasVal; } }
		
		/// <summary>
		/// Forever has its own flag, independent of Enabled; setting one leaves the other's
		/// Specified state unchanged.
		/// </summary>
		private bool ForeverHasVal = false;
		public bool _Forever;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public bool Forever
		{
			get { return this._Forever; }
			set
			{
				this._Forever = value;
				this.ForeverHasVal = true;
			}
		}
		public bool ForeverSpecified { get { return this.Forever != null && this.ForeverHasVal; } }
		
		/// <summary>
		/// ExpiryTime is stored as given; the class does not compare it with RenewalTime or tie it
		/// to Forever.
		/// </summary>
		private bool ExpiryTimeHasVal = false;
		public long _ExpiryTime;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public long ExpiryTime
		{
			get { return this._ExpiryTime; }
			set
			{
				this._ExpiryTime = value;
				this.ExpiryTimeHasVal = true;
			}
		}
		public bool ExpiryTimeSpecified { get { return this.ExpiryTime != null && this.ExpiryTimeHasVal; } }
		
		private bool RenewalTimeHasVal = false;
		public long _RenewalTime;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public long RenewalTime
		{
			get { return this._RenewalTime; }
			set
			{
				this._RenewalTime = value;
				this.RenewalTimeHasVal = true;
			}
		}
		public bool RenewalTimeSpecified { get { return this.RenewalTime != null && this.RenewalTimeHasVal; } }
	}

	/// <summary>
	/// SMDDirectPurchaseDailyGift carries two required integers, Id and Days, and no lists.
	/// </summary>
	[global::MessageAttribute((ushort)2186)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDDirectPurchaseDailyGift
	{
		private bool IdHasVal = false;
		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return this._Id; }
			set
			{
				this._Id = value;
				this.IdHasVal = true;
			}
		}
		public bool IdSpecified { get { return this.Id != null && this.IdHasVal; } }
		
		private bool DaysHasVal = false;
		public int _Days;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Days
		{
			get { return this._Days; }
			set
			{
				this._Days = value;
				this.DaysHasVal = true;
			}
		}
		public bool DaysSpecified { get { return this.Days != null && this.DaysHasVal; } }
	}

	/// <summary>
	/// SMDOnceRebateData pairs RewardId with RewardCount and serves as the element type of
	/// SMDRebateUnit.OnceRewards.
	/// </summary>
	[global::MessageAttribute((ushort)2187)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDOnceRebateData
	{
		private bool RewardIdHasVal = false;
		public int _RewardId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int RewardId
		{
			get { return this._RewardId; }
			set
			{
				this._RewardId = value;
				this.RewardIdHasVal = true;
			}
		}
		public bool RewardIdSpecified { get { return this.RewardId != null && this.RewardIdHasVal; } }
		
		private bool RewardCountHasVal = false;
		public int _RewardCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int RewardCount
		{
			get { return this._RewardCount; }
			set
			{
				this._RewardCount = value;
				this.RewardCountHasVal = true;
			}
		}
		public bool RewardCountSpecified { get { return this.RewardCount != null && this.RewardCountHasVal; } }
	}

	/// <summary>
	/// SMDRebateUnit combines two required integers with two lists: plain integers in Rewards and
	/// SMDOnceRebateData pairs in OnceRewards.
	/// </summary>
	[global::MessageAttribute((ushort)2188)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDRebateUnit
	{
		private bool IdHasVal = false;
		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return this._Id; }
			set
			{
				this._Id = value;
				this.IdHasVal = true;
			}
		}
		public bool IdSpecified { get { return this.Id != null && this.IdHasVal; } }
		
		/// <summary>
		/// The member is spelled Yuanbao here but YuanBao in SMDRechargeActivityData and
		/// SMDJuBaoFuDaiUnit, so code copying between these classes must use each name as written.
		/// </summary>
		private bool YuanbaoHasVal = false;
		public int _Yuanbao;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Yuanbao
		{
			get { return this._Yuanbao; }
			set
			{
				this._Yuanbao = value;
				this.YuanbaoHasVal = true;
			}
		}
		public bool YuanbaoSpecified { get { return this.Yuanbao != null && this.YuanbaoHasVal; } }
		
		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.int")]
		public List<int> Rewards = new List<int>();

		/// <summary>
		/// Nothing here merges entries, so the list can hold several SMDOnceRebateData items with
		/// the same RewardId, each with its own flags.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, TypeName = "Shark.SMDOnceRebateData")]
		public List<SMDOnceRebateData> OnceRewards = new List<SMDOnceRebateData>();
	}

	/// <summary>
	/// SMDRebateActivityData holds a single required Trigger of type SMDActivityTrigger together
	/// with a list of integers.
	/// </summary>
	[global::MessageAttribute((ushort)2189)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDRebateActivityData
	{
		private bool TriggerHasVal = false;
		public SMDActivityTrigger _Trigger;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public SMDActivityTrigger Trigger
		{
			get { return this._Trigger; }
			set
			{
				this._Trigger = value;
				this.TriggerHasVal = true;
			}
		}
		public bool TriggerSpecified { get { return this.Trigger != null && this.TriggerHasVal; } }
		
		/// <summary>
		/// RewardList starts empty; the class keeps no link between its integers and the Trigger
		/// value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
		public List<int> RewardList = new List<int>();
	}

	/// <summary>
	/// SMDRechargeActivityData carries a required Id and YuanBao plus a list of integer Rewards.
	/// </summary>
	[global::MessageAttribute((ushort)2190)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDRechargeActivityData
	{
		private bool IdHasVal = false;
		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return this._Id; }
			set
			{
				this._Id = value;
				this.IdHasVal = true;
			}
		}
		public bool IdSpecified { get { return this.Id != null && this.IdHasVal; } }
		
		private bool YuanBaoHasVal = false;
		public int _YuanBao;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int YuanBao
		{
			get { return this._YuanBao; }
			set
			{
				this._YuanBao = value;
				this.YuanBaoHasVal = true;
			}
		}
		public bool YuanBaoSpecified { get { return this.YuanBao != null && this.YuanBaoHasVal; } }
		
		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.int")]
		public List<int> Rewards = new List<int>();
	}

	/// <summary>
	/// SMDRankActivityData holds one required ActivityId and a list of SMDRankUnit entries.
	/// </summary>
	[global::MessageAttribute((ushort)2191)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDRankActivityData
	{
		private bool ActivityIdHasVal = false;
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ActivityId
		{
			get { return this._ActivityId; }
			set
			{
				this._ActivityId = value;
				this.ActivityIdHasVal = true;
			}
		}
		public bool ActivityIdSpecified { get { return this.ActivityId != null && this.ActivityIdHasVal; } }
		
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDRankUnit")]
		public List<SMDRankUnit> RankList = new List<SMDRankUnit>();
	}

	/// <summary>
	/// SMDEggUnit has five required integers and is the element type of SMDZaDanData.EggList.
	/// </summary>
	[global::MessageAttribute((ushort)2192)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDEggUnit
	{
		/// <summary>
		/// Index is stored as given; nothing checks it against the entry's position in EggList, so
		/// an entry with Index 3 may sit anywhere in the list.
		/// </summary>
		private bool IndexHasVal = false;
		public int _Index;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Index
		{
			get { return this._Index; }
			set
			{
				this._Index = value;
				this.IndexHasVal = true;
			}
		}
		public bool IndexSpecified { get { return this.Index != null && this.IndexHasVal; } }
		
		private bool QualityHasVal = false;
		public int _Quality;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Quality
		{
			get { return this._Quality; }
			set
			{
				this._Quality = value;
				this.QualityHasVal = true;
			}
		}
		public bool QualitySpecified { get { return this.Quality != null && this.QualityHasVal; } }
		
		/// <summary>
		/// State is a plain int with no enum or range check; any integer is accepted and kept.
		/// </summary>
		private bool StateHasVal = false;
		public int _State;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int State
		{
			get { return this._State; }
			set
			{
				this._State = value;
				this.StateHasVal = true;
			}
		}
		public bool StateSpecified { get { return this.State != null && this.StateHasVal; } }
		
		private bool ItemIdHasVal = false;
		public int _ItemId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int ItemId
		{
			get { return this._ItemId; }
			set
			{
				this._ItemId = value;
				this.ItemIdHasVal = true;
			}
		}
		public bool ItemIdSpecified { get { return this.ItemId != null && this.ItemIdHasVal; } }
		
		private bool ItemNumHasVal = false;
		public int _ItemNum;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int ItemNum
		{
			get { return this._ItemNum; }
			set
			{
				this._ItemNum = value;
				this.ItemNumHasVal = true;
			}
		}
		public bool ItemNumSpecified { get { return this.ItemNum != null && this.ItemNumHasVal; } }
	}

	/// <summary>
	/// SMDZaDanData collects an ActivityId, the EggList entries, draw and reset counters, a long
	/// LastFreeReset and a list of integer Rewards.
	/// </summary>
	[global::MessageAttribute((ushort)2193)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDZaDanData
	{
		private bool ActivityIdHasVal = false;
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ActivityId
		{
			get { return this._ActivityId; }
			set
			{
				this._ActivityId = value;
				this.ActivityIdHasVal = true;
			}
		}
		public bool ActivityIdSpecified { get { return this.ActivityId != null && this.ActivityIdHasVal; } }
		
		/// <summary>
		/// EggList is field 2 between the ActivityId and DrawTimes scalars; field numbers, not
		/// positions in the class, identify members in encoded data, so renumbering breaks reading
		/// of data written with the old numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDEggUnit")]
		public List<SMDEggUnit> EggList = new List<SMDEggUnit>();

		private bool DrawTimesHasVal = false;
		public int _DrawTimes;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int DrawTimes
		{
			get { return this._DrawTimes; }
			set
			{
				this._DrawTimes = value;
				this.DrawTimesHasVal = true;
			}
		}
		public bool DrawTimesSpecified { get { return this.DrawTimes != null && this.DrawTimesHasVal; } }
		
		/// <summary>
		/// FreeResetTimes, TodayFreeReset and LastFreeReset each keep their own flag; setting one
		/// updates neither of the others, and the class holds no rule linking them.
		/// </summary>
		private bool FreeResetTimesHasVal = false;
		public int _FreeResetTimes;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int FreeResetTimes
		{
			get { return this._FreeResetTimes; }
			set
			{
				this._FreeResetTimes = value;
				this.FreeResetTimesHasVal = true;
			}
		}
		public bool FreeResetTimesSpecified { get { return this.FreeResetTimes != null && this.FreeResetTimesHasVal; } }
		
		private bool TodayFreeResetHasVal = false;
		public int _TodayFreeReset;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int TodayFreeReset
		{
			get { return this._TodayFreeReset; }
			set
			{
				this._TodayFreeReset = value;
				this.TodayFreeResetHasVal = true;
			}
		}
		public bool TodayFreeResetSpecified { get { return this.TodayFreeReset != null && this.TodayFreeResetHasVal; } }
		
		private bool LastFreeResetHasVal = false;
		public long _LastFreeReset;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public long LastFreeReset
		{
			get { return this._LastFreeReset; }
			set
			{
				this._LastFreeReset = value;
				this.LastFreeResetHasVal = true;
			}
		}
		public bool LastFreeResetSpecified { get { return this.LastFreeReset != null && this.LastFreeResetHasVal; } }
		
		[global::ProtoBuf.ProtoMember(7, TypeName = "Shark.int")]
		public List<int> Rewards = new List<int>();
	}

	/// <summary>
	/// SMDZaDanRecordUnit mixes three required members (Type, UserGuid, UserName), two optional
	/// integers and a list of integers in ItemList.
	/// </summary>
	[global::MessageAttribute((ushort)2194)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDZaDanRecordUnit
	{
		private bool TypeHasVal = false;
		public int _Type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get { return this._Type; }
			set
			{
				this._Type = value;
				this.TypeHasVal = true;
			}
		}
		public bool TypeSpecified { get { return this.Type != null && this.TypeHasVal; } }
		
		private bool UserGuidHasVal = false;
		public long _UserGuid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long UserGuid
		{
			get { return this._UserGuid; }
			set
			{
				this._UserGuid = value;
				this.UserGuidHasVal = true;
			}
		}
		public bool UserGuidSpecified { get { return this.UserGuid != null && this.UserGuidHasVal; } }
		
		private bool UserNameHasVal = false;
		public string _UserName;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public string UserName
		{
			get { return this._UserName; }
			set
			{
				this._UserName = value;
				this.UserNameHasVal = true;
			}
		}
		/// <summary>
		/// For the string both checks count: UserName = null raises the flag yet UserNameSpecified
		/// stays false, while any non-null string makes it true.
		/// </summary>
		public bool UserNameSpecified { get { return this.UserName != null && this.UserNameHasVal; } }
		
		private bool ItemIdHasVal = false;
		public int _ItemId;
		/// <summary>
		/// Not required, so the member may be absent from decoded data; the setter then never runs,
		/// the flag stays false and ItemId reads 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int ItemId
		{
			get { return this._ItemId; }
			set
			{
				this._ItemId = value;
				this.ItemIdHasVal = true;
			}
		}
		public bool ItemIdSpecified { get { return this.ItemId != null && this.ItemIdHasVal; } }
		
		private bool DrawTimesHasVal = false;
		public int _DrawTimes;
		/// <summary>
		/// DrawTimes is optional in the same way as ItemId: with no value decoded it reads 0 and
		/// DrawTimesSpecified is false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int DrawTimes
		{
			get { return this._DrawTimes; }
			set
			{
				this._DrawTimes = value;
				this.DrawTimesHasVal = true;
			}
		}
		public bool DrawTimesSpecified { get { return this.DrawTimes != null && this.DrawTimesHasVal; } }
		
		[global::ProtoBuf.ProtoMember(6, TypeName = "Shark.int")]
		public List<int> ItemList = new List<int>();
	}

	/// <summary>
	/// SMDZaDanRecordData pairs one required ActivityId with a list of SMDZaDanRecordUnit entries.
	/// </summary>
	[global::MessageAttribute((ushort)2195)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDZaDanRecordData
	{
		private bool ActivityIdHasVal = false;
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ActivityId
		{
			get { return this._ActivityId; }
			set
			{
				this._ActivityId = value;
				this.ActivityIdHasVal = true;
			}
		}
		public bool ActivityIdSpecified { get { return this.ActivityId != null && this.ActivityIdHasVal; } }
		
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDZaDanRecordUnit")]
		public List<SMDZaDanRecordUnit> RecordList = new List<SMDZaDanRecordUnit>();
	}

	/// <summary>
	/// SMDGoldenBadgeData has the same Id and Level shape as the first two members of
	/// SMDMaiDianSuit, without a list and under its own message number.
	/// </summary>
	[global::MessageAttribute((ushort)2196)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDGoldenBadgeData
	{
		private bool IdHasVal = false;
		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return this._Id; }
			set
			{
				this._Id = value;
				this.IdHasVal = true;
			}
		}
		public bool IdSpecified { get { return this.Id != null && this.IdHasVal; } }
		
		private bool LevelHasVal = false;
		public int _Level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get { return this._Level; }
			set
			{
				this._Level = value;
				this.LevelHasVal = true;
			}
		}
		public bool LevelSpecified { get { return this.Level != null && this.LevelHasVal; } }
	}

	/// <summary>
	/// SMDJuBaoFuDaiUnit is the element type of SMDJuBaoFuDaiData.UserList and mixes a long
	/// UserGuid, four required integers, two integer lists and a string UserName.
	/// </summary>
	[global::MessageAttribute((ushort)2197)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDJuBaoFuDaiUnit
	{
		private bool UserGuidHasVal = false;
		public long _UserGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long UserGuid
		{
			get { return this._UserGuid; }
			set
			{
				this._UserGuid = value;
				this.UserGuidHasVal = true;
			}
		}
		public bool UserGuidSpecified { get { return this.UserGuid != null && this.UserGuidHasVal; } }
		
		/// <summary>
		/// RechargeList sits between scalar members as field 2; its integers are not summed into
		/// YuanBao or any other member.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
		public List<int> RechargeList = new List<int>();

		private bool YuanBaoHasVal = false;
		public int _YuanBao;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int YuanBao
		{
			get { return this._YuanBao; }
			set
			{
				this._YuanBao = value;
				this.YuanBaoHasVal = true;
			}
		}
		public bool YuanBaoSpecified { get { return this.YuanBao != null && this.YuanBaoHasVal; } }
		
		private bool BonusHasVal = false;
		public int _Bonus;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int Bonus
		{
			get { return this._Bonus; }
			set
			{
				this._Bonus = value;
				this.BonusHasVal = true;
			}
		}
		public bool BonusSpecified { get { return this.Bonus != null && this.BonusHasVal; } }
		
		private bool RankHasVal = false;
		public int _Rank;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int Rank
		{
			get { return this._Rank; }
			set
			{
				this._Rank = value;
				this.RankHasVal = true;
			}
		}
		public bool RankSpecified { get { return this.Rank != null && this.RankHasVal; } }
		
		private bool PrizeHasVal = false;
		public int _Prize;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int Prize
		{
			get { return this._Prize; }
			set
			{
				this._Prize = value;
				this.PrizeHasVal = true;
			}
		}
		public bool PrizeSpecified { get { return this.Prize != null && this.PrizeHasVal; } }
		
		[global::ProtoBuf.ProtoMember(7, TypeName = "Shark.int")]
		public List<int> RewardList = new List<int>();

		private bool UserNameHasVal = false;
		public string _UserName;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true)]
		public string UserName
		{
			get { return this._UserName; }
			set
			{
				this._UserName = value;
				this.UserNameHasVal = true;
			}
		}
		/// <summary>
		/// As with other string members, an explicit null leaves UserNameSpecified false even
		/// though UserNameHasVal is true.
		/// </summary>
		public bool UserNameSpecified { get { return this.UserName != null && this.UserNameHasVal; } }
	}

	/// <summary>
	/// SMDJuBaoFuDaiBonus pairs a UserName with a Bonus and is the element type of
	/// SMDJuBaoFuDaiData.BonusList; unlike SMDJuBaoFuDaiUnit it has no UserGuid member.
	/// </summary>
	[global::MessageAttribute((ushort)2198)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDJuBaoFuDaiBonus
	{
		private bool UserNameHasVal = false;
		public string _UserName;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public string UserName
		{
			get { return this._UserName; }
			set
			{
				this._UserName = value;
				this.UserNameHasVal = true;
			}
		}
		public bool UserNameSpecified { get { return this.UserName != null && this.UserNameHasVal; } }
		
		private bool BonusHasVal = false;
		public int _Bonus;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Bonus
		{
			get { return this._Bonus; }
			set
			{
				this._Bonus = value;
				this.BonusHasVal = true;
			}
		}
		public bool BonusSpecified { get { return this.Bonus != null && this.BonusHasVal; } }
	}

	/// <summary>
	/// SMDJuBaoFuDaiData holds an ActivityId, a YuanBaoPool total, the UserList and BonusList
	/// entries and a bool Draw.
	/// </summary>
	[global::MessageAttribute((ushort)2199)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDJuBaoFuDaiData
	{
		
		private bool ActivityIdHasVal = false;
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ActivityId
		{
			get { return this._ActivityId; }
			set
			{
				this._ActivityId = value;
				this.ActivityIdHasVal = true;
			}
		}
		public bool ActivityIdSpecified { get { return this.ActivityId != null && this.ActivityIdHasVal; } }
		
		/// <summary>
		/// YuanBaoPool is stored independently; the class does not compute it from the YuanBao
		/// values of the UserList entries.
		/// </summary>
		private bool YuanBaoPoolHasVal = false;
		public int _YuanBaoPool;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int YuanBaoPool
		{
			get { return this._YuanBaoPool; }
			set
			{
				this._YuanBaoPool = value;
				this.YuanBaoPoolHasVal = true;
			}
		}
		public bool YuanBaoPoolSpecified { get { return this.YuanBaoPool != null && this.YuanBaoPoolHasVal; } }
		
		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDJuBaoFuDaiUnit")]
		public List<SMDJuBaoFuDaiUnit> UserList = new List<SMDJuBaoFuDaiUnit>();

		private bool DrawHasVal = false;
		public bool _Draw;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public bool Draw
		{
			get { return this._Draw; }
			set
			{
				this._Draw = value;
				this.DrawHasVal = true;
			}
		}
		/// <summary>
		/// Draw = false still raises DrawHasVal, so DrawSpecified is true for an explicit false.
		/// </summary>
		public bool DrawSpecified { get { return this.Draw != null && this.DrawHasVal; } }
		
		[global::ProtoBuf.ProtoMember(5, TypeName = "Shark.SMDJuBaoFuDaiBonus")]
		public List<SMDJuBaoFuDaiBonus> BonusList = new List<SMDJuBaoFuDaiBonus>();
	}

	/// <summary>
	/// SMDJuBaoFuDaiLotteryData carries an ActivityId, a Recharge value, a DrawTimes count, two
	/// integer lists and a Bag of SMDLotteryPrizeItem entries.
	/// </summary>
	[global::MessageAttribute((ushort)2200)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDJuBaoFuDaiLotteryData
	{
		private bool ActivityIdHasVal = false;
		public int _ActivityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ActivityId
		{
			get { return this._ActivityId; }
			set
			{
				this._ActivityId = value;
				this.ActivityIdHasVal = true;
			}
		}
		public bool ActivityIdSpecified { get { return this.ActivityId != null && this.ActivityIdHasVal; } }
		
		private bool RechargeHasVal = false;
		public int _Recharge;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Recharge
		{
			get { return this._Recharge; }
			set
			{
				this._Recharge = value;
				this.RechargeHasVal = true;
			}
		}
		public bool RechargeSpecified { get { return this.Recharge != null && this.RechargeHasVal; } }
		
		/// <summary>
		/// PrizePool and RewardList are separate integer lists; the class moves nothing between
		/// them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, TypeName = "Shark.int")]
		public List<int> PrizePool = new List<int>();

		[global::ProtoBuf.ProtoMember(5, TypeName = "Shark.int")]
		public List<int> RewardList = new List<int>();

		[global::ProtoBuf.ProtoMember(6, TypeName = "Shark.SMDLotteryPrizeItem")]
		public List<SMDLotteryPrizeItem> Bag = new List<SMDLotteryPrizeItem>();

		/// <summary>
		/// DrawTimes carries field number 3 though declared after fields 4 to 6; the encoded layout
		/// follows the numbers, so moving this declaration changes nothing on the wire, while
		/// changing the 3 would.
		/// </summary>
		private bool DrawTimesHasVal = false;
		public int _DrawTimes;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int DrawTimes
		{
			get { return this._DrawTimes; }
			set
			{
				this._DrawTimes = value;
				this.DrawTimesHasVal = true;
			}
		}
		public bool DrawTimesSpecified { get { return this.DrawTimes != null && this.DrawTimesHasVal; } }
	}

	/// <summary>
	/// SMDJuBaoFuDaiLotteryRecord holds a UserGuid, an ItemId and a UserName; no other class in
	/// this file uses it as a member type.
	/// </summary>
	[global::MessageAttribute((ushort)2201)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDJuBaoFuDaiLotteryRecord
	{
		private bool UserGuidHasVal = false;
		public long _UserGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long UserGuid
		{
			get { return this._UserGuid; }
			set
			{
				this._UserGuid = value;
				this.UserGuidHasVal = true;
			}
		}
		public bool UserGuidSpecified { get { return this.UserGuid != null && this.UserGuidHasVal; } }
		
		private bool ItemIdHasVal = false;
		public int _ItemId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ItemId
		{
			get { return this._ItemId; }
			set
			{
				this._ItemId = value;
				this.ItemIdHasVal = true;
			}
		}
		public bool ItemIdSpecified { get { return this.ItemId != null && this.ItemIdHasVal; } }
		
		private bool UserNameHasVal = false;
		public string _UserName;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public string UserName
		{
			get { return this._UserName; }
			set
			{
				this._UserName = value;
				this.UserNameHasVal = true;
			}
		}
		public bool UserNameSpecified { get { return this.UserName != null && this.UserNameHasVal; } }
	}

	/// <summary>
	/// SMDLotteryPrizeItem describes one prize with ItemId, ItemNum and a bool Bind, and is the
	/// element type of SMDJuBaoFuDaiLotteryData.Bag.
	/// </summary>
	[global::MessageAttribute((ushort)2202)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDLotteryPrizeItem
	{
		private bool ItemIdHasVal = false;
		public int _ItemId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ItemId
		{
			get { return this._ItemId; }
			set
			{
				this._ItemId = value;
				this.ItemIdHasVal = true;
			}
		}
		public bool ItemIdSpecified { get { return this.ItemId != null && this.ItemIdHasVal; } }
		
		private bool ItemNumHasVal = false;
		public int _ItemNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ItemNum
		{
			get { return this._ItemNum; }
			set
			{
				this._ItemNum = value;
				this.ItemNumHasVal = true;
			}
		}
		public bool ItemNumSpecified { get { return this.ItemNum != null && this.ItemNumHasVal; } }
		
		/// <summary>
		/// Bind = false still raises BindHasVal, so BindSpecified is true for an explicit false and
		/// false only when Bind was never assigned.
		/// </summary>
		private bool BindHasVal = false;
		public bool _Bind;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public bool Bind
		{
			get { return this._Bind; }
			set
			{
				this._Bind = value;
				this.BindHasVal = true;
			}
		}
		public bool BindSpecified { get { return this.Bind != null && this.BindHasVal; } }
	}

	/// <summary>
	/// SMDFanLiFuData holds one optional scalar and six lists; Suits and RongYaoSuits share the
	/// element type SMDWuShuangSuit but are separate fields.
	/// </summary>
	[global::MessageAttribute((ushort)2203)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDFanLiFuData
	{
		
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDWuShuangSuit")]
		public List<SMDWuShuangSuit> Suits = new List<SMDWuShuangSuit>();

		/// <summary>
		/// Not required, so when absent from decoded data BloodLongHunId reads 0 and
		/// BloodLongHunIdSpecified is false.
		/// </summary>
		private bool BloodLongHunIdHasVal = false;
		public int _BloodLongHunId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int BloodLongHunId
		{
			get { return this._BloodLongHunId; }
			set
			{
				this._BloodLongHunId = value;
				this.BloodLongHunIdHasVal = true;
			}
		}
		public bool BloodLongHunIdSpecified { get { return this.BloodLongHunId != null && this.BloodLongHunIdHasVal; } }
		
		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDWuShuangSuit")]
		public List<SMDWuShuangSuit> RongYaoSuits = new List<SMDWuShuangSuit>();

		[global::ProtoBuf.ProtoMember(4, TypeName = "Shark.int")]
		public List<int> BaiWanJiJieItems = new List<int>();

		[global::ProtoBuf.ProtoMember(5, TypeName = "Shark.int")]
		public List<int> TaoZhuangRecordItems = new List<int>();

		/// <summary>
		/// BaiWanJiJieItems2 is field 6 and independent of field 4 BaiWanJiJieItems; entries are
		/// never merged or copied between the two lists.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, TypeName = "Shark.int")]
		public List<int> BaiWanJiJieItems2 = new List<int>();

		/// <summary>
		/// RewardIndexList holds plain integers; the class does not check them against the length
		/// of any other list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, TypeName = "Shark.int")]
		public List<int> RewardIndexList = new List<int>();
	}

}
