/*
 * Defines twenty protobuf-net message contracts, numbered by consecutive Message attributes from
 * 2004 to 2023, that hold plain data with no logic beyond property setters. Each scalar member has
 * three parts: a public backing field, a property carrying the protobuf tag whose setter also
 * raises a private HasVal flag, and a read-only Specified property built from that flag. Lists are
 * created empty in field initializers, so a fresh instance can be filled without null checks.
 * Containers reach their units by composition: SMDEquipFuLingData holds SMDEquipFuLingUnit,
 * SMDBenYuanData and SMDJieYuanData hold item-unit lists, SMDLingBaoData nests units that nest
 * attribute units, SMDMarryInfo nests SMDMarryPlayerInfo, and SMDGuildDuoMaoMaoData nests
 * SMDDuoMaoMaoInfo.
 */
using System;
using System.Collections.Generic;
using EInt = System.Int32;
using shark_int = System.Int32;
using shark_short = System.Int16;
using shark_ushort = System.UInt16;
using ProtoBuf;

namespace Shark 
{
	/// <summary>
	/// Level and point scalars use tags 2 to 5, and the SMDEquipFuLingUnit list uses tag 1. The
	/// list is declared last, but protobuf tags, not declaration order, identify members on the
	/// wire. Changing a tag number breaks agreement with any peer built on the old numbers.
	/// </summary>
	[Message(2004)]
	[ProtoContract]
	public class SMDEquipFuLingData
	{
		/// <summary>
		/// Starts false and only the HuLingGongLevel setter raises it, so it separates "never
		/// assigned" from "assigned 0", which the int alone cannot show.
		/// </summary>
		private bool HuLingGongLevelHasVal = false;
		/// <summary>
		/// Writing this public field directly changes the value but leaves the flag untouched. For
		/// example, setting _HuLingGongLevel = 5 on a new instance makes HuLingGongLevel read 5
		/// while HuLingGongLevelSpecified stays false. Assign through the property when the flag
		/// must follow the value.
		/// </summary>
		public int _HuLingGongLevel;
		/// <summary>
		/// With IsRequired = true, protobuf-net writes this member even when it holds 0. Because
		/// the attribute sits on the property, reading a message goes through the setter, which
		/// raises the flag for each tag present.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public int HuLingGongLevel
		{
			get { return _HuLingGongLevel; }
			set 
			{ 
				_HuLingGongLevel = value;
				HuLingGongLevelHasVal = true;
			}
		}
		/// <summary>
		/// An int compared with null is always unequal, so the result is exactly the flag. It is
		/// false on a new instance and true after any assignment through the property, including
		/// HuLingGongLevel = 0.
		/// </summary>
		public bool HuLingGongLevelSpecified
		{
			get { return (HuLingGongLevel != null) && HuLingGongLevelHasVal; }
		}
		
		private bool HuLingYuLevelHasVal = false;
		public int _HuLingYuLevel;
		[ProtoMember(3, IsRequired = true)]
		public int HuLingYuLevel
		{
			get { return _HuLingYuLevel; }
			set 
			{ 
				_HuLingYuLevel = value;
				HuLingYuLevelHasVal = true;
			}
		}
		public bool HuLingYuLevelSpecified
		{
			get { return (HuLingYuLevel != null) && HuLingYuLevelHasVal; }
		}
		
		private bool LingGongPointHasVal = false;
		/// <summary>
		/// The two point members are long, unlike the int levels, so they can hold values past
		/// int's 2,147,483,647 limit. They use the same setter-and-flag pattern.
		/// </summary>
		public long _LingGongPoint;
		[ProtoMember(4, IsRequired = true)]
		public long LingGongPoint
		{
			get { return _LingGongPoint; }
			set 
			{ 
				_LingGongPoint = value;
				LingGongPointHasVal = true;
			}
		}
		public bool LingGongPointSpecified
		{
			get { return (LingGongPoint != null) && LingGongPointHasVal; }
		}
		
		private bool LingYuPointHasVal = false;
		public long _LingYuPoint;
		[ProtoMember(5, IsRequired = true)]
		public long LingYuPoint
		{
			get { return _LingYuPoint; }
			set 
			{ 
				_LingYuPoint = value;
				LingYuPointHasVal = true;
			}
		}
		public bool LingYuPointSpecified
		{
			get { return (LingYuPoint != null) && LingYuPointHasVal; }
		}

		/// <summary>
		/// Tag 1 repeated list, initialized empty so callers can Add to it at once.
		/// </summary>
		[ProtoMember(1, TypeName = "Shark.SMDEquipFuLingUnit")]
		public List<SMDEquipFuLingUnit> UnitList = new List<SMDEquipFuLingUnit>();
	}
	
	/// <summary>
	/// Unit carried inside SMDEquipFuLingData.UnitList. It is a Component and Level pair, each with
	/// its own HasVal flag, so a reader can tell an assigned 0 from an unassigned member.
	/// </summary>
	[Message(2005)]
	[ProtoContract]
	public class SMDEquipFuLingUnit
	{
		private bool ComponentHasVal = false;
		public int _Component;
		[ProtoMember(1, IsRequired = true)]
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
			get { return (Component != null) && ComponentHasVal; }
		}
		
		private bool LevelHasVal = false;
		public int _Level;
		[ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get { return _Level; }
			set 
			{ 
				_Level = value;
				LevelHasVal = true;
			}
		}
		public bool LevelSpecified
		{
			get { return (Level != null) && LevelHasVal; }
		}
	}
	
	/// <summary>
	/// Item unit shared by both lists of SMDBenYuanData. Id is int and Guid is long. Tags 1 to 7
	/// follow declaration order, with the repeated AttrAndValue list at tag 6 between the scalar
	/// members.
	/// </summary>
	[Message(2006)]
	[ProtoContract]
	public class SMDBenYuanItemUnit
	{
		private bool IdHasVal = false;
		public int _Id;
		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set 
			{ 
				_Id = value;
				IdHasVal = true;
			}
		}
		public bool IdSpecified
		{
			get { return (Id != null) && IdHasVal; }
		}
		
		private bool GuidHasVal = false;
		public long _Guid;
		[ProtoMember(2, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set 
			{ 
				_Guid = value;
				GuidHasVal = true;
			}
		}
		public bool GuidSpecified
		{
			// Because Guid is long, 0 is a valid assigned value. Use GuidSpecified, not a zero
			// check, to tell whether one was set.
			get { return (Guid != null) && GuidHasVal; }
		}
		
		private bool StarCountHasVal = false;
		public int _StarCount;
		[ProtoMember(3, IsRequired = true)]
		public int StarCount
		{
			get { return _StarCount; }
			set 
			{ 
				_StarCount = value;
				StarCountHasVal = true;
			}
		}
		public bool StarCountSpecified
		{
			get { return (StarCount != null) && StarCountHasVal; }
		}
		
		private bool LevelHasVal = false;
		public int _Level;
		[ProtoMember(4, IsRequired = true)]
		public int Level
		{
			get { return _Level; }
			set 
			{ 
				_Level = value;
				LevelHasVal = true;
			}
		}
		public bool LevelSpecified
		{
			get { return (Level != null) && LevelHasVal; }
		}
		
		private bool ExpHasVal = false;
		public int _Exp;
		[ProtoMember(5, IsRequired = true)]
		public int Exp
		{
			get { return _Exp; }
			set 
			{ 
				_Exp = value;
				ExpHasVal = true;
			}
		}
		public bool ExpSpecified
		{
			get { return (Exp != null) && ExpHasVal; }
		}

		/// <summary>
		/// A flat list of ints. Nothing in this class checks its length or how entries group, so
		/// any pairing is up to the code that fills and reads it.
		/// </summary>
		[ProtoMember(6, TypeName = "Shark.int")]
		public List<int> AttrAndValue = new List<int>();
		private bool IsBindHasVal = false;
		/// <summary>
		/// For a bool, IsBindSpecified tells "set to false" from "never set", since _IsBind holds
		/// false in both cases.
		/// </summary>
		public bool _IsBind;
		[ProtoMember(7, IsRequired = true)]
		public bool IsBind
		{
			get { return _IsBind; }
			set 
			{ 
				_IsBind = value;
				IsBindHasVal = true;
			}
		}
		public bool IsBindSpecified
		{
			get { return (IsBind != null) && IsBindHasVal; }
		}
	}
	
	/// <summary>
	/// Two lists of the same SMDBenYuanItemUnit type, under tags 1 and 2. Which list an item sits
	/// in is the only record of its placement, since the unit has no field for it.
	/// </summary>
	[Message(2007)]
	[ProtoContract]
	public class SMDBenYuanData
	{
		[ProtoMember(1, TypeName = "Shark.SMDBenYuanItemUnit")]
		public List<SMDBenYuanItemUnit> BagList = new List<SMDBenYuanItemUnit>();
		[ProtoMember(2, TypeName = "Shark.SMDBenYuanItemUnit")]
		public List<SMDBenYuanItemUnit> EquipList = new List<SMDBenYuanItemUnit>();
	}
	
	/// <summary>
	/// Pairs a single int Time with a repeated GiftId list. SMDMarryCDInfo.Time is long, so moving
	/// a value from there into this Time can overflow int.
	/// </summary>
	[Message(2008)]
	[ProtoContract]
	public class SMDUCGiftInfo
	{
		private bool TimeHasVal = false;
		public int _Time;
		[ProtoMember(1, IsRequired = true)]
		public int Time
		{
			get { return _Time; }
			set 
			{ 
				_Time = value;
				TimeHasVal = true;
			}
		}
		public bool TimeSpecified
		{
			get { return (Time != null) && TimeHasVal; }
		}

		[ProtoMember(2, TypeName = "Shark.int")]
		public List<int> GiftId = new List<int>();
	}
	
	/// <summary>
	/// Four int point totals use tags 2 to 5, and the SMDLingBaoUnit list uses tag 1, declared
	/// last. Serialization nests three message levels: LingBaoList, then SMDLingBaoUnit.AttrList,
	/// then SMDLingBaoAttrUnit.
	/// </summary>
	[Message(2009)]
	[ProtoContract]
	public class SMDLingBaoData
	{
		private bool LingBaoPointPurpleHasVal = false;
		public int _LingBaoPointPurple;
		[ProtoMember(2, IsRequired = true)]
		public int LingBaoPointPurple
		{
			get { return _LingBaoPointPurple; }
			set 
			{ 
				_LingBaoPointPurple = value;
				LingBaoPointPurpleHasVal = true;
			}
		}
		public bool LingBaoPointPurpleSpecified
		{
			get { return (LingBaoPointPurple != null) && LingBaoPointPurpleHasVal; }
		}
		
		private bool LingBaoPointOrangeHasVal = false;
		public int _LingBaoPointOrange;
		[ProtoMember(3, IsRequired = true)]
		public int LingBaoPointOrange
		{
			get { return _LingBaoPointOrange; }
			set 
			{ 
				_LingBaoPointOrange = value;
				LingBaoPointOrangeHasVal = true;
			}
		}
		public bool LingBaoPointOrangeSpecified
		{
			get { return (LingBaoPointOrange != null) && LingBaoPointOrangeHasVal; }
		}
		
		private bool LingBaoPointRedHasVal = false;
		public int _LingBaoPointRed;
		[ProtoMember(4, IsRequired = true)]
		public int LingBaoPointRed
		{
			get { return _LingBaoPointRed; }
			set 
			{ 
				_LingBaoPointRed = value;
				LingBaoPointRedHasVal = true;
			}
		}
		public bool LingBaoPointRedSpecified
		{
			get { return (LingBaoPointRed != null) && LingBaoPointRedHasVal; }
		}
		
		private bool LingBaoPointGoldHasVal = false;
		public int _LingBaoPointGold;
		[ProtoMember(5, IsRequired = true)]
		public int LingBaoPointGold
		{
			get { return _LingBaoPointGold; }
			set 
			{ 
				_LingBaoPointGold = value;
				LingBaoPointGoldHasVal = true;
			}
		}
		public bool LingBaoPointGoldSpecified
		{
			get { return (LingBaoPointGold != null) && LingBaoPointGoldHasVal; }
		}

		[ProtoMember(1, TypeName = "Shark.SMDLingBaoUnit")]
		public List<SMDLingBaoUnit> LingBaoList = new List<SMDLingBaoUnit>();
	}
	
	/// <summary>
	/// AttrList (tag 3) is declared between Id (tag 1) and Level (tag 2). Declaration order does
	/// not affect tag identity, so moving members is harmless, while renumbering them is not.
	/// </summary>
	[Message(2010)]
	[ProtoContract]
	public class SMDLingBaoUnit
	{
		private bool IdHasVal = false;
		public int _Id;
		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set 
			{ 
				_Id = value;
				IdHasVal = true;
			}
		}
		public bool IdSpecified
		{
			get { return (Id != null) && IdHasVal; }
		}

		[ProtoMember(3, TypeName = "Shark.SMDLingBaoAttrUnit")]
		public List<SMDLingBaoAttrUnit> AttrList = new List<SMDLingBaoAttrUnit>();
		private bool LevelHasVal = false;
		public int _Level;
		[ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get { return _Level; }
			set 
			{ 
				_Level = value;
				LevelHasVal = true;
			}
		}
		public bool LevelSpecified
		{
			get { return (Level != null) && LevelHasVal; }
		}
	}
	
	/// <summary>
	/// Innermost level of the SMDLingBaoData nesting, holding one int AttrId and one int Rate.
	/// Nothing here limits Rate to any range.
	/// </summary>
	[Message(2011)]
	[ProtoContract]
	public class SMDLingBaoAttrUnit
	{
		private bool AttrIdHasVal = false;
		public int _AttrId;
		[ProtoMember(1, IsRequired = true)]
		public int AttrId
		{
			get { return _AttrId; }
			set 
			{ 
				_AttrId = value;
				AttrIdHasVal = true;
			}
		}
		public bool AttrIdSpecified
		{
			get { return (AttrId != null) && AttrIdHasVal; }
		}
		
		private bool RateHasVal = false;
		public int _Rate;
		[ProtoMember(2, IsRequired = true)]
		public int Rate
		{
			get { return _Rate; }
			set 
			{ 
				_Rate = value;
				RateHasVal = true;
			}
		}
		public bool RateSpecified
		{
			get { return (Rate != null) && RateHasVal; }
		}
	}
	
	/// <summary>
	/// Holds two single SMDMarryPlayerInfo members (tags 3 and 4), two lists of the same type (tags
	/// 1 and 2), and three ints. UpdateTime is the only member in this document marked IsRequired =
	/// false.
	/// </summary>
	[Message(2012)]
	[ProtoContract]
	public class SMDMarryInfo
	{
		/// <summary>
		/// Assigning XinRen_1 = null still raises this flag, because the setter does not look at
		/// the value.
		/// </summary>
		private bool XinRen_1HasVal = false;
		public SMDMarryPlayerInfo _XinRen_1;
		[ProtoMember(3, IsRequired = true)]
		public SMDMarryPlayerInfo XinRen_1
		{
			get { return _XinRen_1; }
			set 
			{ 
				_XinRen_1 = value;
				XinRen_1HasVal = true;
			}
		}
		/// <summary>
		/// True only when the setter has run and the stored reference is non-null. A fresh instance
		/// gives false, since _XinRen_1 starts null and the flag starts false.
		/// </summary>
		public bool XinRen_1Specified
		{
			get { return (XinRen_1 != null) && XinRen_1HasVal; }
		}
		
		private bool XinRen_2HasVal = false;
		public SMDMarryPlayerInfo _XinRen_2;
		[ProtoMember(4, IsRequired = true)]
		public SMDMarryPlayerInfo XinRen_2
		{
			get { return _XinRen_2; }
			set 
			{ 
				_XinRen_2 = value;
				XinRen_2HasVal = true;
			}
		}
		public bool XinRen_2Specified
		{
			get { return (XinRen_2 != null) && XinRen_2HasVal; }
		}

		/// <summary>
		/// Both lists start empty and are separate from XinRen_1 and XinRen_2. Nothing here stops
		/// the same player info from appearing in a list and in a single member at once.
		/// </summary>
		[ProtoMember(1, TypeName = "Shark.SMDMarryPlayerInfo")]
		public List<SMDMarryPlayerInfo> BinKeList = new List<SMDMarryPlayerInfo>();
		[ProtoMember(2, TypeName = "Shark.SMDMarryPlayerInfo")]
		public List<SMDMarryPlayerInfo> ApplyList = new List<SMDMarryPlayerInfo>();
		private bool StageHasVal = false;
		public int _Stage;
		[ProtoMember(5, IsRequired = true)]
		public int Stage
		{
			get { return _Stage; }
			set 
			{ 
				_Stage = value;
				StageHasVal = true;
			}
		}
		public bool StageSpecified
		{
			get { return (Stage != null) && StageHasVal; }
		}
		
		private bool MaxNumHasVal = false;
		public int _MaxNum;
		[ProtoMember(6, IsRequired = true)]
		public int MaxNum
		{
			get { return _MaxNum; }
			set 
			{ 
				_MaxNum = value;
				MaxNumHasVal = true;
			}
		}
		public bool MaxNumSpecified
		{
			get { return (MaxNum != null) && MaxNumHasVal; }
		}
		
		private bool UpdateTimeHasVal = false;
		public int _UpdateTime;
		/// <summary>
		/// IsRequired = false allows protobuf-net to leave UpdateTime out when it equals the
		/// default 0. If it is left out, the receiver's setter never runs, so UpdateTimeSpecified
		/// reads false there even though the sender assigned 0.
		/// </summary>
		[ProtoMember(7, IsRequired = false)]
		public int UpdateTime
		{
			get { return _UpdateTime; }
			set 
			{ 
				_UpdateTime = value;
				UpdateTimeHasVal = true;
			}
		}
		public bool UpdateTimeSpecified
		{
			get { return (UpdateTime != null) && UpdateTimeHasVal; }
		}
	}
	
	/// <summary>
	/// Player record that SMDMarryInfo uses both as single members and in lists. Guid is long,
	/// MenPai and Sex are int, and Name is the only string.
	/// </summary>
	[Message(2013)]
	[ProtoContract]
	public class SMDMarryPlayerInfo
	{
		private bool GuidHasVal = false;
		public long _Guid;
		[ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set 
			{ 
				_Guid = value;
				GuidHasVal = true;
			}
		}
		public bool GuidSpecified
		{
			get { return (Guid != null) && GuidHasVal; }
		}
		
		private bool NameHasVal = false;
		public string _Name;
		[ProtoMember(2, IsRequired = true)]
		public string Name
		{
			get { return _Name; }
			set 
			{ 
				_Name = value;
				NameHasVal = true;
			}
		}
		public bool NameSpecified
		{
			// As with the reference members of SMDMarryInfo, a null Name makes this false even
			// after assignment through the property.
			get { return (Name != null) && NameHasVal; }
		}
		
		private bool MenPaiHasVal = false;
		public int _MenPai;
		[ProtoMember(3, IsRequired = true)]
		public int MenPai
		{
			get { return _MenPai; }
			set 
			{ 
				_MenPai = value;
				MenPaiHasVal = true;
			}
		}
		public bool MenPaiSpecified
		{
			get { return (MenPai != null) && MenPaiHasVal; }
		}
		
		private bool SexHasVal = false;
		public int _Sex;
		[ProtoMember(4, IsRequired = true)]
		public int Sex
		{
			get { return _Sex; }
			set 
			{ 
				_Sex = value;
				SexHasVal = true;
			}
		}
		public bool SexSpecified
		{
			get { return (Sex != null) && SexHasVal; }
		}
	}
	
	/// <summary>
	/// A long Guid and a long Time, each tracked by its own HasVal flag.
	/// </summary>
	[Message(2014)]
	[ProtoContract]
	public class SMDMarryCDInfo
	{
		private bool GuidHasVal = false;
		public long _Guid;
		[ProtoMember(1, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set 
			{ 
				_Guid = value;
				GuidHasVal = true;
			}
		}
		public bool GuidSpecified
		{
			get { return (Guid != null) && GuidHasVal; }
		}
		
		private bool TimeHasVal = false;
		public long _Time;
		[ProtoMember(2, IsRequired = true)]
		public long Time
		{
			get { return _Time; }
			set 
			{ 
				_Time = value;
				TimeHasVal = true;
			}
		}
		public bool TimeSpecified
		{
			get { return (Time != null) && TimeHasVal; }
		}
	}
	
	/// <summary>
	/// Holds a level, an experience value, a bool status and a step level. XinWuStatusSpecified is
	/// the only way to tell an explicit false from an unset status, since both read back false.
	/// </summary>
	[Message(2015)]
	[ProtoContract]
	public class SMDMarryXinWuInfo
	{
		private bool XinWuLevelHasVal = false;
		public int _XinWuLevel;
		[ProtoMember(1, IsRequired = true)]
		public int XinWuLevel
		{
			get { return _XinWuLevel; }
			set 
			{ 
				_XinWuLevel = value;
				XinWuLevelHasVal = true;
			}
		}
		public bool XinWuLevelSpecified
		{
			get { return (XinWuLevel != null) && XinWuLevelHasVal; }
		}
		
		private bool XinWuExpHasVal = false;
		public int _XinWuExp;
		[ProtoMember(2, IsRequired = true)]
		public int XinWuExp
		{
			get { return _XinWuExp; }
			set 
			{ 
				_XinWuExp = value;
				XinWuExpHasVal = true;
			}
		}
		public bool XinWuExpSpecified
		{
			get { return (XinWuExp != null) && XinWuExpHasVal; }
		}
		
		private bool XinWuStatusHasVal = false;
		public bool _XinWuStatus;
		[ProtoMember(3, IsRequired = true)]
		public bool XinWuStatus
		{
			get { return _XinWuStatus; }
			set 
			{ 
				_XinWuStatus = value;
				XinWuStatusHasVal = true;
			}
		}
		public bool XinWuStatusSpecified
		{
			get { return (XinWuStatus != null) && XinWuStatusHasVal; }
		}
		
		private bool XinWuStepLevelHasVal = false;
		public int _XinWuStepLevel;
		[ProtoMember(4, IsRequired = true)]
		public int XinWuStepLevel
		{
			get { return _XinWuStepLevel; }
			set 
			{ 
				_XinWuStepLevel = value;
				XinWuStepLevelHasVal = true;
			}
		}
		public bool XinWuStepLevelSpecified
		{
			get { return (XinWuStepLevel != null) && XinWuStepLevelHasVal; }
		}
	}
	
	/// <summary>
	/// ActiveTime is long and the other three members are bools. For each bool, the matching
	/// Specified property is the only way to tell an assigned false from one never set.
	/// </summary>
	[Message(2016)]
	[ProtoContract]
	public class SMDMarryGiftInfo
	{
		private bool ActiveTimeHasVal = false;
		public long _ActiveTime;
		[ProtoMember(1, IsRequired = true)]
		public long ActiveTime
		{
			get { return _ActiveTime; }
			set 
			{ 
				_ActiveTime = value;
				ActiveTimeHasVal = true;
			}
		}
		public bool ActiveTimeSpecified
		{
			get { return (ActiveTime != null) && ActiveTimeHasVal; }
		}
		
		private bool AwardDayStatusHasVal = false;
		public bool _AwardDayStatus;
		[ProtoMember(2, IsRequired = true)]
		public bool AwardDayStatus
		{
			get { return _AwardDayStatus; }
			set 
			{ 
				_AwardDayStatus = value;
				AwardDayStatusHasVal = true;
			}
		}
		public bool AwardDayStatusSpecified
		{
			get { return (AwardDayStatus != null) && AwardDayStatusHasVal; }
		}
		
		private bool ActiveStatusHasVal = false;
		public bool _ActiveStatus;
		[ProtoMember(3, IsRequired = true)]
		public bool ActiveStatus
		{
			get { return _ActiveStatus; }
			set 
			{ 
				_ActiveStatus = value;
				ActiveStatusHasVal = true;
			}
		}
		public bool ActiveStatusSpecified
		{
			get { return (ActiveStatus != null) && ActiveStatusHasVal; }
		}
		
		private bool FastAwardStatusHasVal = false;
		public bool _FastAwardStatus;
		[ProtoMember(4, IsRequired = true)]
		public bool FastAwardStatus
		{
			get { return _FastAwardStatus; }
			set 
			{ 
				_FastAwardStatus = value;
				FastAwardStatusHasVal = true;
			}
		}
		public bool FastAwardStatusSpecified
		{
			get { return (FastAwardStatus != null) && FastAwardStatusHasVal; }
		}
	}
	
	/// <summary>
	/// Item unit for both lists of SMDJieYuanData, with int Id, long Guid and bool IsNew. It has no
	/// level, star or attribute members, unlike SMDBenYuanItemUnit.
	/// </summary>
	[Message(2017)]
	[ProtoContract]
	public class SMDJieYuanItemUnit
	{
		private bool IdHasVal = false;
		public int _Id;
		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set 
			{ 
				_Id = value;
				IdHasVal = true;
			}
		}
		public bool IdSpecified
		{
			get { return (Id != null) && IdHasVal; }
		}
		
		private bool GuidHasVal = false;
		public long _Guid;
		[ProtoMember(2, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set 
			{ 
				_Guid = value;
				GuidHasVal = true;
			}
		}
		public bool GuidSpecified
		{
			get { return (Guid != null) && GuidHasVal; }
		}
		
		private bool IsNewHasVal = false;
		public bool _IsNew;
		[ProtoMember(3, IsRequired = true)]
		public bool IsNew
		{
			get { return _IsNew; }
			set 
			{ 
				_IsNew = value;
				IsNewHasVal = true;
			}
		}
		public bool IsNewSpecified
		{
			get { return (IsNew != null) && IsNewHasVal; }
		}
	}
	
	/// <summary>
	/// JieYuanPoint uses tag 3 but is declared first. Tags 1 and 2 are the two item lists, and tags
	/// 4 and 5 are int lists whose lengths this class does not tie together.
	/// </summary>
	[Message(2018)]
	[ProtoContract]
	public class SMDJieYuanData
	{
		private bool JieYuanPointHasVal = false;
		public int _JieYuanPoint;
		[ProtoMember(3, IsRequired = true)]
		public int JieYuanPoint
		{
			get { return _JieYuanPoint; }
			set 
			{ 
				_JieYuanPoint = value;
				JieYuanPointHasVal = true;
			}
		}
		public bool JieYuanPointSpecified
		{
			get { return (JieYuanPoint != null) && JieYuanPointHasVal; }
		}

		[ProtoMember(1, TypeName = "Shark.SMDJieYuanItemUnit")]
		public List<SMDJieYuanItemUnit> BagList = new List<SMDJieYuanItemUnit>();
		[ProtoMember(2, TypeName = "Shark.SMDJieYuanItemUnit")]
		public List<SMDJieYuanItemUnit> EquipList = new List<SMDJieYuanItemUnit>();
		[ProtoMember(4, TypeName = "Shark.int")]
		public List<int> JieYuanStrengthenLevel = new List<int>();
		[ProtoMember(5, TypeName = "Shark.int")]
		public List<int> JieYuanStrengthenExp = new List<int>();
	}
	
	/// <summary>
	/// The same two-int Id and Level shape as SMDEquipFuLingUnit, but a separate class with its own
	/// Message number.
	/// </summary>
	[Message(2019)]
	[ProtoContract]
	public class SMDJieSoulStoneUnit
	{
		private bool IdHasVal = false;
		public int _Id;
		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set 
			{ 
				_Id = value;
				IdHasVal = true;
			}
		}
		public bool IdSpecified
		{
			get { return (Id != null) && IdHasVal; }
		}
		
		private bool LevelHasVal = false;
		public int _Level;
		[ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get { return _Level; }
			set 
			{ 
				_Level = value;
				LevelHasVal = true;
			}
		}
		public bool LevelSpecified
		{
			get { return (Level != null) && LevelHasVal; }
		}
	}
	
	/// <summary>
	/// Adds an int Step at tag 3 to the Id and Level pair that SMDJieSoulStoneUnit also has.
	/// </summary>
	[Message(2020)]
	[ProtoContract]
	public class SMDShengLingUnit
	{
		private bool IdHasVal = false;
		public int _Id;
		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set 
			{ 
				_Id = value;
				IdHasVal = true;
			}
		}
		public bool IdSpecified
		{
			get { return (Id != null) && IdHasVal; }
		}
		
		private bool LevelHasVal = false;
		public int _Level;
		[ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get { return _Level; }
			set 
			{ 
				_Level = value;
				LevelHasVal = true;
			}
		}
		public bool LevelSpecified
		{
			get { return (Level != null) && LevelHasVal; }
		}
		
		private bool StepHasVal = false;
		public int _Step;
		[ProtoMember(3, IsRequired = true)]
		public int Step
		{
			get { return _Step; }
			set 
			{ 
				_Step = value;
				StepHasVal = true;
			}
		}
		public bool StepSpecified
		{
			get { return (Step != null) && StepHasVal; }
		}
	}
	
	/// <summary>
	/// Tags run 1, 2, 5, 3, 4, 6 in declaration order, with the SMDDuoMaoMaoInfo list (tag 5)
	/// sitting between the counts and Point. The counts and Point are int, while the two freshen
	/// times are long.
	/// </summary>
	[Message(2021)]
	[ProtoContract]
	public class SMDGuildDuoMaoMaoData
	{
		private bool HighGroupPointNumHasVal = false;
		public int _HighGroupPointNum;
		[ProtoMember(1, IsRequired = true)]
		public int HighGroupPointNum
		{
			get { return _HighGroupPointNum; }
			set 
			{ 
				_HighGroupPointNum = value;
				HighGroupPointNumHasVal = true;
			}
		}
		public bool HighGroupPointNumSpecified
		{
			get { return (HighGroupPointNum != null) && HighGroupPointNumHasVal; }
		}
		
		private bool LowGroupPointNumHasVal = false;
		public int _LowGroupPointNum;
		[ProtoMember(2, IsRequired = true)]
		public int LowGroupPointNum
		{
			get { return _LowGroupPointNum; }
			set 
			{ 
				_LowGroupPointNum = value;
				LowGroupPointNumHasVal = true;
			}
		}
		public bool LowGroupPointNumSpecified
		{
			get { return (LowGroupPointNum != null) && LowGroupPointNumHasVal; }
		}

		/// <summary>
		/// A new member here needs an unused tag. The next free one is 7, because tags 1 to 6 are
		/// taken.
		/// </summary>
		[ProtoMember(5, TypeName = "Shark.SMDDuoMaoMaoInfo")]
		public List<SMDDuoMaoMaoInfo> GroupPointList = new List<SMDDuoMaoMaoInfo>();
		private bool PointHasVal = false;
		public int _Point;
		[ProtoMember(3, IsRequired = true)]
		public int Point
		{
			get { return _Point; }
			set 
			{ 
				_Point = value;
				PointHasVal = true;
			}
		}
		public bool PointSpecified
		{
			get { return (Point != null) && PointHasVal; }
		}
		
		private bool LowFreshenTimeHasVal = false;
		public long _LowFreshenTime;
		[ProtoMember(4, IsRequired = true)]
		public long LowFreshenTime
		{
			get { return _LowFreshenTime; }
			set 
			{ 
				_LowFreshenTime = value;
				LowFreshenTimeHasVal = true;
			}
		}
		public bool LowFreshenTimeSpecified
		{
			get { return (LowFreshenTime != null) && LowFreshenTimeHasVal; }
		}
		
		private bool HighFreshenTimeHasVal = false;
		public long _HighFreshenTime;
		[ProtoMember(6, IsRequired = true)]
		public long HighFreshenTime
		{
			get { return _HighFreshenTime; }
			set 
			{ 
				_HighFreshenTime = value;
				HighFreshenTimeHasVal = true;
			}
		}
		public bool HighFreshenTimeSpecified
		{
			get { return (HighFreshenTime != null) && HighFreshenTimeHasVal; }
		}
	}
	
	/// <summary>
	/// Three int identifiers for one entry of SMDGuildDuoMaoMaoData.GroupPointList. Nothing here
	/// requires IndexId to match the entry's position in that list.
	/// </summary>
	[Message(2022)]
	[ProtoContract]
	public class SMDDuoMaoMaoInfo
	{
		private bool GroupPointIdHasVal = false;
		public int _GroupPointId;
		[ProtoMember(1, IsRequired = true)]
		public int GroupPointId
		{
			get { return _GroupPointId; }
			set 
			{ 
				_GroupPointId = value;
				GroupPointIdHasVal = true;
			}
		}
		public bool GroupPointIdSpecified
		{
			get { return (GroupPointId != null) && GroupPointIdHasVal; }
		}
		
		private bool GroupPointObjIdHasVal = false;
		public int _GroupPointObjId;
		[ProtoMember(2, IsRequired = true)]
		public int GroupPointObjId
		{
			get { return _GroupPointObjId; }
			set 
			{ 
				_GroupPointObjId = value;
				GroupPointObjIdHasVal = true;
			}
		}
		public bool GroupPointObjIdSpecified
		{
			get { return (GroupPointObjId != null) && GroupPointObjIdHasVal; }
		}
		
		private bool IndexIdHasVal = false;
		public int _IndexId;
		[ProtoMember(3, IsRequired = true)]
		public int IndexId
		{
			get { return _IndexId; }
			set 
			{ 
				_IndexId = value;
				IndexIdHasVal = true;
			}
		}
		public bool IndexIdSpecified
		{
			get { return (IndexId != null) && IndexIdHasVal; }
		}
	}
	
	/// <summary>
	/// Holds Id (int), EndTime (long) and State (int). EndTimeSpecified is what separates an
	/// EndTime of 0 that was assigned from one never set.
	/// </summary>
	[Message(2023)]
	[ProtoContract]
	public class SMDGlobalLevelSealData
	{
		private bool IdHasVal = false;
		public int _Id;
		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set 
			{ 
				_Id = value;
				IdHasVal = true;
			}
		}
		public bool IdSpecified
		{
			get { return (Id != null) && IdHasVal; }
		}
		
		private bool EndTimeHasVal = false;
		public long _EndTime;
		[ProtoMember(2, IsRequired = true)]
		public long EndTime
		{
			get { return _EndTime; }
			set 
			{ 
				_EndTime = value;
				EndTimeHasVal = true;
			}
		}
		public bool EndTimeSpecified
		{
			get { return (EndTime != null) && EndTimeHasVal; }
		}
		
		private bool StateHasVal = false;
		public int _State;
		[ProtoMember(3, IsRequired = true)]
		public int State
		{
			get { return _State; }
			set 
			{ 
				_State = value;
				StateHasVal = true;
			}
		}
		public bool StateSpecified
		{
			get { return (State != null) && StateHasVal; }
		}
	}
}
