/*
 * Defines protobuf-net message contracts, each tagged with a distinct Message number from 2118 to
 * 2137, that carry a draw notice and per-feature player and world data as nested messages and
 * lists. Most scalar or nested members share one shape: a public backing field, a property whose
 * setter also raises a private HasVal flag, and an XxxSpecified getter that reports that flag.
 * protobuf-net consults the Specified getter to decide whether the member is written. Reference
 * members (strings and nested messages) must also be non-null before they count as specified. List
 * members have no flag; they start empty and are written element by element. Composite types such
 * as SMDJiLingData, SMDShenShiData, SMDShenZhiTelvarelData and SMDWorldServerData hold the smaller
 * unit types defined here, so serialising the outer object walks down into them.
 */
using System;
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// Carries a user name, a numeric user id, an amount and a multiplier, plus an optional
	/// timestamp. The first four members are marked IsRequired while NoticeTime is not, and each
	/// member gates on its own HasVal flag.
	/// </summary>
	[Message(2118)]
	[ProtoContract]
	public class BaoLunDrawNotice
	{
		/// <summary>
		/// The setter is the only path that raises UserNameHasVal. Because protobuf-net sets this
		/// property while reading field 1, a name present in the incoming data is marked as present
		/// after deserialisation too.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				this._UserName = value;
				this.UserNameHasVal = true;
			}
		}

		/// <summary>
		/// A string counts as specified only when the flag is raised and the value is non-null.
		/// Assigning null through the setter still raises the flag, yet this getter then returns
		/// false.
		/// </summary>
		public bool UserNameSpecified
		{
			get
			{
				return null != this.UserName && this.UserNameHasVal;
			}
		}

		/// <summary>
		/// This backing field is public, so writing it directly skips the setter and leaves
		/// UserNameHasVal false; the name is then reported as unspecified even if it holds text.
		/// Assign through UserName to have it counted.
		/// </summary>
		public string _UserName;

		[ProtoMember(2, IsRequired = true)]
		public long UserGuid
		{
			get
			{
				return this._UserGuid;
			}
			set
			{
				this._UserGuid = value;
				this.UserGuidHasVal = true;
			}
		}

		/// <summary>
		/// Value-type members depend only on the flag, so an explicit assignment of 0 counts as
		/// specified, while a never-assigned member holding the same 0 does not. For example, new
		/// BaoLunDrawNotice { UserGuid = 0 } reports true here, while a fresh instance reports
		/// false.
		/// </summary>
		public bool UserGuidSpecified
		{
			get
			{
				long UserGuid = this.UserGuid;
				return this.UserGuidHasVal;
			}
		}

		public long _UserGuid;

		[ProtoMember(3, IsRequired = true)]
		public int MoneyNum
		{
			get
			{
				return this._MoneyNum;
			}
			set
			{
				this._MoneyNum = value;
				this.MoneyNumHasVal = true;
			}
		}

		public bool MoneyNumSpecified
		{
			get
			{
				int MoneyNum = this.MoneyNum;
				return this.MoneyNumHasVal;
			}
		}

		public int _MoneyNum;

		[ProtoMember(4, IsRequired = true)]
		public int MulNum
		{
			get
			{
				return this._MulNum;
			}
			set
			{
				this._MulNum = value;
				this.MulNumHasVal = true;
			}
		}

		public bool MulNumSpecified
		{
			get
			{
				int MulNum = this.MulNum;
				return this.MulNumHasVal;
			}
		}

		public int _MulNum;

		/// <summary>
		/// Field 5 is the only member of this message marked IsRequired = false. Like the others,
		/// it is still governed by its Specified getter.
		/// </summary>
		[ProtoMember(5, IsRequired = false)]
		public long NoticeTime
		{
			get
			{
				return this._NoticeTime;
			}
			set
			{
				this._NoticeTime = value;
				this.NoticeTimeHasVal = true;
			}
		}

		public bool NoticeTimeSpecified
		{
			get
			{
				long NoticeTime = this.NoticeTime;
				return this.NoticeTimeHasVal;
			}
		}

		public long _NoticeTime;

		/// <summary>
		/// These flags start false and only the setters above ever change them, always to true.
		/// Nothing in the class clears them, so a member that was assigned once stays specified for
		/// the life of the instance, even if it is later set back to its default.
		/// </summary>
		private bool UserNameHasVal = false;

		private bool UserGuidHasVal = false;

		private bool MoneyNumHasVal = false;

		private bool MulNumHasVal = false;

		private bool NoticeTimeHasVal = false;
	}

	/// <summary>
	/// Pairs a list of integers with a single count; the count has a Specified gate and the list
	/// does not.
	/// </summary>
	[Message(2119)]
	[ProtoContract]
	public class SMDLingGangXuLing
	{
		/// <summary>
		/// Repeated field 1 starts as an empty list, so callers can Add without a null check. Each
		/// element is written separately, so an empty list writes nothing.
		/// </summary>
		[ProtoMember(1, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> XuLingList = new System.Collections.Generic.List<int>();

		[ProtoMember(2, IsRequired = true)]
		public int LingWuCount
		{
			get
			{
				return this._LingWuCount;
			}
			set
			{
				this._LingWuCount = value;
				this.LingWuCountHasVal = true;
			}
		}

		public bool LingWuCountSpecified
		{
			get
			{
				int LingWuCount = this.LingWuCount;
				return this.LingWuCountHasVal;
			}
		}

		public int _LingWuCount;

		private bool LingWuCountHasVal = false;
	}

	/// <summary>
	/// Aggregate record whose scalar and nested members are all marked IsRequired = false. It nests
	/// SMDWuHunJiLingData, lists of SMDQiLingLevelData and SMDJiLingBagUnit, and three integer
	/// lists, so serialising it also serialises those units.
	/// </summary>
	[Message(2120)]
	[ProtoContract]
	public class SMDJiLingData
	{
		/// <summary>
		/// Like every scalar in this message, this member is written only after its setter has been
		/// called.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public int JiLingAttrPercent
		{
			get
			{
				return this._JiLingAttrPercent;
			}
			set
			{
				this._JiLingAttrPercent = value;
				this.JiLingAttrPercentHasVal = true;
			}
		}

		public bool JiLingAttrPercentSpecified
		{
			get
			{
				int JiLingAttrPercent = this.JiLingAttrPercent;
				return this.JiLingAttrPercentHasVal;
			}
		}

		public int _JiLingAttrPercent;

		[ProtoMember(2, IsRequired = false)]
		public int CcurTreasureSceneId
		{
			get
			{
				return this._CcurTreasureSceneId;
			}
			set
			{
				this._CcurTreasureSceneId = value;
				this.CcurTreasureSceneIdHasVal = true;
			}
		}

		public bool CcurTreasureSceneIdSpecified
		{
			get
			{
				int CcurTreasureSceneId = this.CcurTreasureSceneId;
				return this.CcurTreasureSceneIdHasVal;
			}
		}

		public int _CcurTreasureSceneId;

		[ProtoMember(3, IsRequired = false)]
		public int NextTreasureSceneId
		{
			get
			{
				return this._NextTreasureSceneId;
			}
			set
			{
				this._NextTreasureSceneId = value;
				this.NextTreasureSceneIdHasVal = true;
			}
		}

		public bool NextTreasureSceneIdSpecified
		{
			get
			{
				int NextTreasureSceneId = this.NextTreasureSceneId;
				return this.NextTreasureSceneIdHasVal;
			}
		}

		public int _NextTreasureSceneId;

		/// <summary>
		/// Repeated integer field 4. Like every list here it has no HasVal flag, so its presence
		/// shows only in whether it has elements.
		/// </summary>
		[ProtoMember(4, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> TreasureRewardList = new System.Collections.Generic.List<int>();

		[ProtoMember(5, IsRequired = false)]
		public long LastRewTime
		{
			get
			{
				return this._LastRewTime;
			}
			set
			{
				this._LastRewTime = value;
				this.LastRewTimeHasVal = true;
			}
		}

		public bool LastRewTimeSpecified
		{
			get
			{
				long LastRewTime = this.LastRewTime;
				return this.LastRewTimeHasVal;
			}
		}

		public long _LastRewTime;

		/// <summary>
		/// Nested message field 6. When it holds a non-null SMDWuHunJiLingData, it is written as an
		/// embedded message built from that object's own specified members.
		/// </summary>
		[ProtoMember(6, IsRequired = false)]
		public SMDWuHunJiLingData WuHunJiLingData
		{
			get
			{
				return this._WuHunJiLingData;
			}
			set
			{
				this._WuHunJiLingData = value;
				this.WuHunJiLingDataHasVal = true;
			}
		}

		/// <summary>
		/// Counts as specified only when an object is attached and the setter was used. A non-null
		/// object written straight into _WuHunJiLingData is reported as unspecified.
		/// </summary>
		public bool WuHunJiLingDataSpecified
		{
			get
			{
				return null != this.WuHunJiLingData && this.WuHunJiLingDataHasVal;
			}
		}

		public SMDWuHunJiLingData _WuHunJiLingData;

		/// <summary>
		/// Repeated nested field 7: each SMDQiLingLevelData element is written as its own embedded
		/// message, in list order.
		/// </summary>
		[ProtoMember(7, TypeName = "Shark.SMDQiLingLevelData")]
		public System.Collections.Generic.List<SMDQiLingLevelData> QiLingDataList = new System.Collections.Generic.List<SMDQiLingLevelData>();

		[ProtoMember(8, IsRequired = false)]
		public int TelvarelJieLevel
		{
			get
			{
				return this._TelvarelJieLevel;
			}
			set
			{
				this._TelvarelJieLevel = value;
				this.TelvarelJieLevelHasVal = true;
			}
		}

		public bool TelvarelJieLevelSpecified
		{
			get
			{
				int TelvarelJieLevel = this.TelvarelJieLevel;
				return this.TelvarelJieLevelHasVal;
			}
		}

		public int _TelvarelJieLevel;

		[ProtoMember(9, IsRequired = false)]
		public int DestinyLevel
		{
			get
			{
				return this._DestinyLevel;
			}
			set
			{
				this._DestinyLevel = value;
				this.DestinyLevelHasVal = true;
			}
		}

		public bool DestinyLevelSpecified
		{
			get
			{
				int DestinyLevel = this.DestinyLevel;
				return this.DestinyLevelHasVal;
			}
		}

		public int _DestinyLevel;

		/// <summary>
		/// Repeated field 10 holding SMDJiLingBagUnit entries, each an Id and Num pair.
		/// </summary>
		[ProtoMember(10, TypeName = "Shark.SMDJiLingBagUnit")]
		public System.Collections.Generic.List<SMDJiLingBagUnit> JiLingBagList = new System.Collections.Generic.List<SMDJiLingBagUnit>();

		[ProtoMember(11, IsRequired = false)]
		public long GetRewardTime
		{
			get
			{
				return this._GetRewardTime;
			}
			set
			{
				this._GetRewardTime = value;
				this.GetRewardTimeHasVal = true;
			}
		}

		public bool GetRewardTimeSpecified
		{
			get
			{
				long GetRewardTime = this.GetRewardTime;
				return this.GetRewardTimeHasVal;
			}
		}

		public long _GetRewardTime;

		[ProtoMember(12, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> PlayList = new System.Collections.Generic.List<int>();

		private bool JiLingAttrPercentHasVal = false;

		private bool CcurTreasureSceneIdHasVal = false;

		private bool NextTreasureSceneIdHasVal = false;

		private bool LastRewTimeHasVal = false;

		private bool WuHunJiLingDataHasVal = false;

		private bool TelvarelJieLevelHasVal = false;

		private bool DestinyLevelHasVal = false;

		private bool GetRewardTimeHasVal = false;
	}

	/// <summary>
	/// Id and count pair held in SMDJiLingData.JiLingBagList. Both members are marked IsRequired
	/// and each gates on its own flag.
	/// </summary>
	[Message(2121)]
	[ProtoContract]
	public class SMDJiLingBagUnit
	{
		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				this._Id = value;
				this.IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				int Id = this.Id;
				return this.IdHasVal;
			}
		}

		public int _Id;

		[ProtoMember(2, IsRequired = true)]
		public int Num
		{
			get
			{
				return this._Num;
			}
			set
			{
				this._Num = value;
				this.NumHasVal = true;
			}
		}

		public bool NumSpecified
		{
			get
			{
				int Num = this.Num;
				return this.NumHasVal;
			}
		}

		public int _Num;

		private bool IdHasVal = false;

		private bool NumHasVal = false;
	}

	/// <summary>
	/// Nested inside SMDJiLingData as field 6. It holds a level and a list of integers, and only
	/// the level has a Specified gate.
	/// </summary>
	[Message(2122)]
	[ProtoContract]
	public class SMDWuHunJiLingData
	{
		[ProtoMember(1, IsRequired = false)]
		public int WuHunLevel
		{
			get
			{
				return this._WuHunLevel;
			}
			set
			{
				this._WuHunLevel = value;
				this.WuHunLevelHasVal = true;
			}
		}

		public bool WuHunLevelSpecified
		{
			get
			{
				int WuHunLevel = this.WuHunLevel;
				return this.WuHunLevelHasVal;
			}
		}

		public int _WuHunLevel;

		[ProtoMember(2, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> AttrRateList = new System.Collections.Generic.List<int>();

		private bool WuHunLevelHasVal = false;
	}

	/// <summary>
	/// Element type of SMDJiLingData.QiLingDataList: three integers, all marked IsRequired = false.
	/// </summary>
	[Message(2123)]
	[ProtoContract]
	public class SMDQiLingLevelData
	{
		[ProtoMember(1, IsRequired = false)]
		public int TabId
		{
			get
			{
				return this._TabId;
			}
			set
			{
				this._TabId = value;
				this.TabIdHasVal = true;
			}
		}

		public bool TabIdSpecified
		{
			get
			{
				int TabId = this.TabId;
				return this.TabIdHasVal;
			}
		}

		public int _TabId;

		[ProtoMember(2, IsRequired = false)]
		public int StrengthenLevel
		{
			get
			{
				return this._StrengthenLevel;
			}
			set
			{
				this._StrengthenLevel = value;
				this.StrengthenLevelHasVal = true;
			}
		}

		public bool StrengthenLevelSpecified
		{
			get
			{
				int StrengthenLevel = this.StrengthenLevel;
				return this.StrengthenLevelHasVal;
			}
		}

		public int _StrengthenLevel;

		[ProtoMember(3, IsRequired = false)]
		public int ResonanceLevel
		{
			get
			{
				return this._ResonanceLevel;
			}
			set
			{
				this._ResonanceLevel = value;
				this.ResonanceLevelHasVal = true;
			}
		}

		public bool ResonanceLevelSpecified
		{
			get
			{
				int ResonanceLevel = this.ResonanceLevel;
				return this.ResonanceLevelHasVal;
			}
		}

		public int _ResonanceLevel;

		private bool TabIdHasVal = false;

		private bool StrengthenLevelHasVal = false;

		private bool ResonanceLevelHasVal = false;
	}

	/// <summary>
	/// Two integers marked IsRequired, ActiveTime and Level, each with its own flag. No other type
	/// in this file refers to it.
	/// </summary>
	[Message(2124)]
	[ProtoContract]
	public class SMDShouHuanXiData
	{
		[ProtoMember(1, IsRequired = true)]
		public int ActiveTime
		{
			get
			{
				return this._ActiveTime;
			}
			set
			{
				this._ActiveTime = value;
				this.ActiveTimeHasVal = true;
			}
		}

		public bool ActiveTimeSpecified
		{
			get
			{
				int ActiveTime = this.ActiveTime;
				return this.ActiveTimeHasVal;
			}
		}

		public int _ActiveTime;

		[ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get
			{
				return this._Level;
			}
			set
			{
				this._Level = value;
				this.LevelHasVal = true;
			}
		}

		public bool LevelSpecified
		{
			get
			{
				int Level = this.Level;
				return this.LevelHasVal;
			}
		}

		public int _Level;

		private bool ActiveTimeHasVal = false;

		private bool LevelHasVal = false;
	}

	/// <summary>
	/// Element type of SMDShenZhiTelvarelData.ShenZhiTelvarelUnitList: an id, a level, a nested
	/// SMDShenZhiTelvarelSkillUnit and an unlock flag, all marked IsRequired.
	/// </summary>
	[Message(2125)]
	[ProtoContract]
	public class SMDShenZhiTelvarelUnit
	{
		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				this._Id = value;
				this.IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				int Id = this.Id;
				return this.IdHasVal;
			}
		}

		public int _Id;

		[ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get
			{
				return this._Level;
			}
			set
			{
				this._Level = value;
				this.LevelHasVal = true;
			}
		}

		public bool LevelSpecified
		{
			get
			{
				int Level = this.Level;
				return this.LevelHasVal;
			}
		}

		public int _Level;

		/// <summary>
		/// Nested message field 3 is marked IsRequired, but because it is a reference,
		/// ShenZhiTelvarelSkillSpecified returns false while it is null, even after an assignment.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public SMDShenZhiTelvarelSkillUnit ShenZhiTelvarelSkill
		{
			get
			{
				return this._ShenZhiTelvarelSkill;
			}
			set
			{
				this._ShenZhiTelvarelSkill = value;
				this.ShenZhiTelvarelSkillHasVal = true;
			}
		}

		public bool ShenZhiTelvarelSkillSpecified
		{
			get
			{
				return null != this.ShenZhiTelvarelSkill && this.ShenZhiTelvarelSkillHasVal;
			}
		}

		public SMDShenZhiTelvarelSkillUnit _ShenZhiTelvarelSkill;

		/// <summary>
		/// The flag is kept apart from the value, so assigning false still marks IsUnlock as
		/// specified. An explicit false can therefore be told apart from a value that was never
		/// assigned.
		/// </summary>
		[ProtoMember(4, IsRequired = true)]
		public bool IsUnlock
		{
			get
			{
				return this._IsUnlock;
			}
			set
			{
				this._IsUnlock = value;
				this.IsUnlockHasVal = true;
			}
		}

		public bool IsUnlockSpecified
		{
			get
			{
				bool IsUnlock = this.IsUnlock;
				return this.IsUnlockHasVal;
			}
		}

		public bool _IsUnlock;

		private bool IdHasVal = false;

		private bool LevelHasVal = false;

		private bool ShenZhiTelvarelSkillHasVal = false;

		private bool IsUnlockHasVal = false;
	}

	/// <summary>
	/// Wraps a string and a list of SMDItemCreatLimit entries.
	/// </summary>
	[Message(2126)]
	[ProtoContract]
	public class SMDItemCreatLimitList
	{
		/// <summary>
		/// Declared first but numbered 2. protobuf-net identifies members by these numbers, not by
		/// declaration order, so reordering the source leaves the wire layout unchanged while
		/// renumbering changes it.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public string getDate
		{
			get
			{
				return this._getDate;
			}
			set
			{
				this._getDate = value;
				this.getDateHasVal = true;
			}
		}

		public bool getDateSpecified
		{
			get
			{
				return null != this.getDate && this.getDateHasVal;
			}
		}

		public string _getDate;

		/// <summary>
		/// Repeated field 1 holding SMDItemCreatLimit entries, each an id and num pair.
		/// </summary>
		[ProtoMember(1, TypeName = "Shark.SMDItemCreatLimit")]
		public System.Collections.Generic.List<SMDItemCreatLimit> listitem = new System.Collections.Generic.List<SMDItemCreatLimit>();

		private bool getDateHasVal = false;
	}

	[Message(2127)]
	[ProtoContract]
	public class SMDShenZhiTelvarelSkillUnit
	{
		[ProtoMember(1, IsRequired = true)]
		public int SkillId
		{
			get
			{
				return this._SkillId;
			}
			set
			{
				this._SkillId = value;
				this.SkillIdHasVal = true;
			}
		}

		public bool SkillIdSpecified
		{
			get
			{
				int SkillId = this.SkillId;
				return this.SkillIdHasVal;
			}
		}

		public int _SkillId;

		[ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get
			{
				return this._Level;
			}
			set
			{
				this._Level = value;
				this.LevelHasVal = true;
			}
		}

		public bool LevelSpecified
		{
			get
			{
				int Level = this.Level;
				return this.LevelHasVal;
			}
		}

		public int _Level;

		private bool SkillIdHasVal = false;

		private bool LevelHasVal = false;
	}

	/// <summary>
	/// An id and num pair stored in SMDItemCreatLimitList.listitem; both members are marked
	/// IsRequired.
	/// </summary>
	[Message(2128)]
	[ProtoContract]
	public class SMDItemCreatLimit
	{
		[ProtoMember(1, IsRequired = true)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
				this.idHasVal = true;
			}
		}

		public bool idSpecified
		{
			get
			{
				int id = this.id;
				return this.idHasVal;
			}
		}

		public int _id;

		[ProtoMember(2, IsRequired = true)]
		public int num
		{
			get
			{
				return this._num;
			}
			set
			{
				this._num = value;
				this.numHasVal = true;
			}
		}

		/// <summary>
		/// Returns only the flag, so an explicitly assigned num of 0 is treated as present and an
		/// unassigned one is not.
		/// </summary>
		public bool numSpecified
		{
			get
			{
				return this.numHasVal;
			}
		}

		public int _num;

		private bool idHasVal = false;

		private bool numHasVal = false;
	}

	/// <summary>
	/// Holds only a list of SMDShenZhiTelvarelUnit. With no scalar members, it has no HasVal flags,
	/// and an empty list means the message carries no fields.
	/// </summary>
	[Message(2129)]
	[ProtoContract]
	public class SMDShenZhiTelvarelData
	{
		[ProtoMember(1, TypeName = "Shark.SMDShenZhiTelvarelUnit")]
		public System.Collections.Generic.List<SMDShenZhiTelvarelUnit> ShenZhiTelvarelUnitList = new System.Collections.Generic.List<SMDShenZhiTelvarelUnit>();
	}

	/// <summary>
	/// Four members marked IsRequired: an int level, a long experience value and two int rate
	/// values, each with its own flag.
	/// </summary>
	[Message(2130)]
	[ProtoContract]
	public class SMDYuanShenData
	{
		[ProtoMember(1, IsRequired = true)]
		public int YuanShenLevel
		{
			get
			{
				return this._YuanShenLevel;
			}
			set
			{
				this._YuanShenLevel = value;
				this.YuanShenLevelHasVal = true;
			}
		}

		public bool YuanShenLevelSpecified
		{
			get
			{
				int YuanShenLevel = this.YuanShenLevel;
				return this.YuanShenLevelHasVal;
			}
		}

		public int _YuanShenLevel;

		/// <summary>
		/// Stored as long, unlike the int members beside it, so values above Int32.MaxValue
		/// (2147483647) fit. Any caller copying it into an int must narrow it.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public long YuanShenExp
		{
			get
			{
				return this._YuanShenExp;
			}
			set
			{
				this._YuanShenExp = value;
				this.YuanShenExpHasVal = true;
			}
		}

		public bool YuanShenExpSpecified
		{
			get
			{
				long YuanShenExp = this.YuanShenExp;
				return this.YuanShenExpHasVal;
			}
		}

		public long _YuanShenExp;

		[ProtoMember(3, IsRequired = true)]
		public int ExpRate
		{
			get
			{
				return this._ExpRate;
			}
			set
			{
				this._ExpRate = value;
				this.ExpRateHasVal = true;
			}
		}

		public bool ExpRateSpecified
		{
			get
			{
				int ExpRate = this.ExpRate;
				return this.ExpRateHasVal;
			}
		}

		public int _ExpRate;

		[ProtoMember(4, IsRequired = true)]
		public int ExpRateSecs
		{
			get
			{
				return this._ExpRateSecs;
			}
			set
			{
				this._ExpRateSecs = value;
				this.ExpRateSecsHasVal = true;
			}
		}

		public bool ExpRateSecsSpecified
		{
			get
			{
				int ExpRateSecs = this.ExpRateSecs;
				return this.ExpRateSecsHasVal;
			}
		}

		public int _ExpRateSecs;

		private bool YuanShenLevelHasVal = false;

		private bool YuanShenExpHasVal = false;

		private bool ExpRateHasVal = false;

		private bool ExpRateSecsHasVal = false;
	}

	/// <summary>
	/// A used-point total plus two nested lists of SMDShenShiUnit and SMDShenShiSystemPoint
	/// entries.
	/// </summary>
	[Message(2131)]
	[ProtoContract]
	public class SMDShenShiData
	{
		[ProtoMember(1, IsRequired = true)]
		public int UsedPoint
		{
			get
			{
				return this._UsedPoint;
			}
			set
			{
				this._UsedPoint = value;
				this.UsedPointHasVal = true;
			}
		}

		public bool UsedPointSpecified
		{
			get
			{
				int UsedPoint = this.UsedPoint;
				return this.UsedPointHasVal;
			}
		}

		public int _UsedPoint;

		private bool UsedPointHasVal = false;

		/// <summary>
		/// Repeated fields 2 and 3 come after the private flag in the source. As elsewhere, their
		/// tag numbers, not their position, fix their order on the wire.
		/// </summary>
		[ProtoMember(2, TypeName = "Shark.SMDShenShiUnit")]
		public System.Collections.Generic.List<SMDShenShiUnit> ShenShiUnitList = new System.Collections.Generic.List<SMDShenShiUnit>();

		[ProtoMember(3, TypeName = "Shark.SMDShenShiSystemPoint")]
		public System.Collections.Generic.List<SMDShenShiSystemPoint> ShenShiSystemList = new System.Collections.Generic.List<SMDShenShiSystemPoint>();
	}

	/// <summary>
	/// Id and level pair used as the element type of SMDShenShiData.ShenShiUnitList.
	/// </summary>
	[Message(2132)]
	[ProtoContract]
	public class SMDShenShiUnit
	{
		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				this._Id = value;
				this.IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				int Id = this.Id;
				return this.IdHasVal;
			}
		}

		public int _Id;

		[ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get
			{
				return this._Level;
			}
			set
			{
				this._Level = value;
				this.LevelHasVal = true;
			}
		}

		public bool LevelSpecified
		{
			get
			{
				int Level = this.Level;
				return this.LevelHasVal;
			}
		}

		public int _Level;

		private bool IdHasVal = false;

		private bool LevelHasVal = false;
	}

	/// <summary>
	/// Id and point pair used as the element type of SMDShenShiData.ShenShiSystemList.
	/// </summary>
	[Message(2133)]
	[ProtoContract]
	public class SMDShenShiSystemPoint
	{
		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				this._Id = value;
				this.IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				int Id = this.Id;
				return this.IdHasVal;
			}
		}

		public int _Id;

		[ProtoMember(2, IsRequired = true)]
		public int Point
		{
			get
			{
				return this._Point;
			}
			set
			{
				this._Point = value;
				this.PointHasVal = true;
			}
		}

		public bool PointSpecified
		{
			get
			{
				int Point = this.Point;
				return this.PointHasVal;
			}
		}

		public int _Point;

		private bool IdHasVal = false;

		private bool PointHasVal = false;
	}

	/// <summary>
	/// A point total marked IsRequired and a list of integers that has no flag.
	/// </summary>
	[Message(2134)]
	[ProtoContract]
	public class SMDShenZhuangData
	{
		[ProtoMember(1, IsRequired = true)]
		public int ShenZhuangPoint
		{
			get
			{
				return this._ShenZhuangPoint;
			}
			set
			{
				this._ShenZhuangPoint = value;
				this.ShenZhuangPointHasVal = true;
			}
		}

		public bool ShenZhuangPointSpecified
		{
			get
			{
				int ShenZhuangPoint = this.ShenZhuangPoint;
				return this.ShenZhuangPointHasVal;
			}
		}

		public int _ShenZhuangPoint;

		private bool ShenZhuangPointHasVal = false;

		[ProtoMember(2, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> ShenZhuangLevelList = new System.Collections.Generic.List<int>();
	}

	/// <summary>
	/// Top-level container with two optional nested messages, SMDShenYuData and SMDStarCraftData;
	/// either one may be absent.
	/// </summary>
	[Message(2135)]
	[ProtoContract]
	public class SMDWorldServerData
	{
		[ProtoMember(1, IsRequired = false)]
		public SMDShenYuData ShenYuData
		{
			get
			{
				return this._ShenYuData;
			}
			set
			{
				this._ShenYuData = value;
				this.ShenYuDataHasVal = true;
			}
		}

		/// <summary>
		/// Checked for null like the other reference members, so leaving ShenYuData null, or
		/// assigning null, makes this getter return false.
		/// </summary>
		public bool ShenYuDataSpecified
		{
			get
			{
				return null != this.ShenYuData && this.ShenYuDataHasVal;
			}
		}

		public SMDShenYuData _ShenYuData;

		[ProtoMember(2, IsRequired = false)]
		public SMDStarCraftData StarCraftData
		{
			get
			{
				return this._StarCraftData;
			}
			set
			{
				this._StarCraftData = value;
				this.StarCraftDataHasVal = true;
			}
		}

		public bool StarCraftDataSpecified
		{
			get
			{
				return null != this.StarCraftData && this.StarCraftDataHasVal;
			}
		}

		public SMDStarCraftData _StarCraftData;

		private bool ShenYuDataHasVal = false;

		private bool StarCraftDataHasVal = false;
	}

	/// <summary>
	/// Holds three integer point values, a match time, a camp, an integer result list, a time
	/// value, a list of SMDShenYuFlagData and two optional nested rank messages.
	/// </summary>
	[Message(2136)]
	[ProtoContract]
	public class SMDShenYuData
	{
		[ProtoMember(1, IsRequired = true)]
		public int RedPoint
		{
			get
			{
				return this._RedPoint;
			}
			set
			{
				this._RedPoint = value;
				this.RedPointHasVal = true;
			}
		}

		public bool RedPointSpecified
		{
			get
			{
				int RedPoint = this.RedPoint;
				return this.RedPointHasVal;
			}
		}

		public int _RedPoint;

		[ProtoMember(2, IsRequired = true)]
		public int BluePoint
		{
			get
			{
				return this._BluePoint;
			}
			set
			{
				this._BluePoint = value;
				this.BluePointHasVal = true;
			}
		}

		public bool BluePointSpecified
		{
			get
			{
				int BluePoint = this.BluePoint;
				return this.BluePointHasVal;
			}
		}

		public int _BluePoint;

		[ProtoMember(3, IsRequired = true)]
		public int YellowPoint
		{
			get
			{
				return this._YellowPoint;
			}
			set
			{
				this._YellowPoint = value;
				this.YellowPointHasVal = true;
			}
		}

		public bool YellowPointSpecified
		{
			get
			{
				int YellowPoint = this.YellowPoint;
				return this.YellowPointHasVal;
			}
		}

		public int _YellowPoint;

		[ProtoMember(4, IsRequired = true)]
		public int MatchTime
		{
			get
			{
				return this._MatchTime;
			}
			set
			{
				this._MatchTime = value;
				this.MatchTimeHasVal = true;
			}
		}

		public bool MatchTimeSpecified
		{
			get
			{
				int MatchTime = this.MatchTime;
				return this.MatchTimeHasVal;
			}
		}

		public int _MatchTime;

		[ProtoMember(5, IsRequired = true)]
		public int Camp
		{
			get
			{
				return this._Camp;
			}
			set
			{
				this._Camp = value;
				this.CampHasVal = true;
			}
		}

		public bool CampSpecified
		{
			get
			{
				int Camp = this.Camp;
				return this.CampHasVal;
			}
		}

		public int _Camp;

		/// <summary>
		/// Repeated field 6 of integers; it has no flag, so an empty list writes nothing.
		/// </summary>
		[ProtoMember(6, TypeName = "Shark.int")]
		public System.Collections.Generic.List<int> LastWeekResult = new System.Collections.Generic.List<int>();

		[ProtoMember(7, IsRequired = true)]
		public int TakeLastWeekResultTime
		{
			get
			{
				return this._TakeLastWeekResultTime;
			}
			set
			{
				this._TakeLastWeekResultTime = value;
				this.TakeLastWeekResultTimeHasVal = true;
			}
		}

		public bool TakeLastWeekResultTimeSpecified
		{
			get
			{
				int TakeLastWeekResultTime = this.TakeLastWeekResultTime;
				return this.TakeLastWeekResultTimeHasVal;
			}
		}

		public int _TakeLastWeekResultTime;

		/// <summary>
		/// Repeated field 8: one embedded SMDShenYuFlagData message per element.
		/// </summary>
		[ProtoMember(8, TypeName = "Shark.SMDShenYuFlagData")]
		public System.Collections.Generic.List<SMDShenYuFlagData> FlagData = new System.Collections.Generic.List<SMDShenYuFlagData>();

		/// <summary>
		/// Fields 9 and 10 are the only members of this message marked IsRequired = false. Both are
		/// reference types, gated by a null check as well as by their flags.
		/// </summary>
		[ProtoMember(9, IsRequired = false)]
		public SMDShenYuRankData RankData
		{
			get
			{
				return this._RankData;
			}
			set
			{
				this._RankData = value;
				this.RankDataHasVal = true;
			}
		}

		public bool RankDataSpecified
		{
			get
			{
				return null != this.RankData && this.RankDataHasVal;
			}
		}

		public SMDShenYuRankData _RankData;

		[ProtoMember(10, IsRequired = false)]
		public SMDShenYuWeeklyRank WeeklyRankData
		{
			get
			{
				return this._WeeklyRankData;
			}
			set
			{
				this._WeeklyRankData = value;
				this.WeeklyRankDataHasVal = true;
			}
		}

		public bool WeeklyRankDataSpecified
		{
			get
			{
				return null != this.WeeklyRankData && this.WeeklyRankDataHasVal;
			}
		}

		public SMDShenYuWeeklyRank _WeeklyRankData;

		private bool RedPointHasVal = false;

		private bool BluePointHasVal = false;

		private bool YellowPointHasVal = false;

		private bool MatchTimeHasVal = false;

		private bool CampHasVal = false;

		private bool TakeLastWeekResultTimeHasVal = false;

		private bool RankDataHasVal = false;

		private bool WeeklyRankDataHasVal = false;
	}

	/// <summary>
	/// Element type of SMDShenYuData.FlagData: a camp, two long time values and an index.
	/// </summary>
	[Message(2137)]
	[ProtoContract]
	public class SMDShenYuFlagData
	{
		[ProtoMember(1, IsRequired = true)]
		public int Camp
		{
			get
			{
				return this._Camp;
			}
			set
			{
				this._Camp = value;
				this.CampHasVal = true;
			}
		}

		public bool CampSpecified
		{
			get
			{
				int Camp = this.Camp;
				return this.CampHasVal;
			}
		}

		public int _Camp;

		[ProtoMember(2, IsRequired = true)]
		public long CaptureTime
		{
			get
			{
				return this._CaptureTime;
			}
			set
			{
				this._CaptureTime = value;
				this.CaptureTimeHasVal = true;
			}
		}

		public bool CaptureTimeSpecified
		{
			get
			{
				long CaptureTime = this.CaptureTime;
				return this.CaptureTimeHasVal;
			}
		}

		public long _CaptureTime;

		[ProtoMember(3, IsRequired = true)]
		public long ChangeCampTime
		{
			get
			{
				return this._ChangeCampTime;
			}
			set
			{
				this._ChangeCampTime = value;
				this.ChangeCampTimeHasVal = true;
			}
		}

		public bool ChangeCampTimeSpecified
		{
			get
			{
				long ChangeCampTime = this.ChangeCampTime;
				return this.ChangeCampTimeHasVal;
			}
		}

		public long _ChangeCampTime;

		/// <summary>
		/// Field 4 is optional, unlike the three members before it. An entry that never had Index
		/// assigned reads 0 but reports IndexSpecified as false.
		/// </summary>
		[ProtoMember(4, IsRequired = false)]
		public int Index
		{
			get
			{
				return this._Index;
			}
			set
			{
				this._Index = value;
				this.IndexHasVal = true;
			}
		}

		public bool IndexSpecified
		{
			get
			{
				int Index = this.Index;
				return this.IndexHasVal;
			}
		}

		public int _Index;

		private bool CampHasVal = false;

		private bool CaptureTimeHasVal = false;

		private bool ChangeCampTimeHasVal = false;

		private bool IndexHasVal = false;
	}
}
