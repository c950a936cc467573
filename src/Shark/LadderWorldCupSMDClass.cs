/*
 * Declares plain serializable records for ShenShou bag and equipment data, ladder progress and
 * records, monitor entries, and world cup match, bet, rank, user and shop data, each tagged with a
 * Message number and ProtoMember tags. Every scalar member pairs a public backing field, a
 * property whose setter also raises a private HasVal flag, and a Specified property returning that
 * flag, so an explicit zero differs from a value never assigned. Reference-typed scalars also read
 * unspecified while null. Lists start empty and carry no flag, and nested types form trees.
 * Nothing beyond field access happens, so no call order is required.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// Root of the ShenShou data. BagList and EquipedList hold items and units, and SelectList
	/// holds plain ints. MaxSelectCount and ShenShouGuid are its only flagged scalars. Each unit in
	/// EquipedList holds SMDShenShouItem entries again, so the same item type appears both loose in
	/// the bag and under a unit.
	/// </summary>
	[Message((ushort)1983)]
	[ProtoContract]
	public class SMDShenShouData
	{
		/// <summary>
		/// Created at construction, so a fresh instance always has an empty, non-null list. Lists
		/// have no HasVal flag, so an empty list is the only way they express absence.
		/// </summary>
		[ProtoMember(1, TypeName = "Shark.SMDShenShouItem")]
		public List<SMDShenShouItem> BagList = new List<SMDShenShouItem>();

		[ProtoMember(2, TypeName = "Shark.SMDShenShouUnit")]
		public List<SMDShenShouUnit> EquipedList = new List<SMDShenShouUnit>();

		/// <summary>
		/// Public backing field. Writing it directly skips the setter, so MaxSelectCountSpecified
		/// stays false even though MaxSelectCount returns the new value. For example, setting
		/// _MaxSelectCount = 3 on a fresh instance still leaves Specified reporting false.
		/// </summary>
		public int _MaxSelectCount;

		/// <summary>
		/// The setter is the only place that raises MaxSelectCountHasVal, and assigning 0 still
		/// counts. So MaxSelectCount = 0 makes MaxSelectCountSpecified true, while a never-set
		/// instance holding the same value 0 reports false.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public int MaxSelectCount
		{
			get
			{
				return _MaxSelectCount;
			}
			set
			{
				_MaxSelectCount = value;
				MaxSelectCountHasVal = true;
			}
		}

		/// <summary>
		/// Reports whether the setter has run at least once. Nothing in this class clears the flag
		/// back to false after an assignment.
		/// </summary>
		public bool MaxSelectCountSpecified
		{
			get
			{
				_ = MaxSelectCount;
				return MaxSelectCountHasVal;
			}
		}

		/// <summary>
		/// Plain int list tagged 4, with no per-element flags.
		/// </summary>
		[ProtoMember(4, TypeName = "Shark.int")]
		public List<int> SelectList = new List<int>();

		/// <summary>
		/// The same bypass rule applies: direct writes to _ShenShouGuid leave ShenShouGuidSpecified
		/// false.
		/// </summary>
		public long _ShenShouGuid;

		[ProtoMember(5, IsRequired = true)]
		public long ShenShouGuid
		{
			get
			{
				return _ShenShouGuid;
			}
			set
			{
				_ShenShouGuid = value;
				ShenShouGuidHasVal = true;
			}
		}

		public bool ShenShouGuidSpecified
		{
			get
			{
				_ = ShenShouGuid;
				return ShenShouGuidHasVal;
			}
		}

		/// <summary>
		/// Flags start false, so every scalar of a new instance reads as unspecified until its
		/// setter runs.
		/// </summary>
		private bool MaxSelectCountHasVal = false;

		private bool ShenShouGuidHasVal = false;
	}
	/// <summary>
	/// A unit identified by Id that owns its own Equipment list of SMDShenShouItem, the same item
	/// type held in the bag.
	/// </summary>
	[Message((ushort)1984)]
	[ProtoContract]
	public class SMDShenShouUnit
	{
		public int _Id;

		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return _Id;
			}
			set
			{
				_Id = value;
				IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				_ = Id;
				return IdHasVal;
			}
		}

		private bool IdHasVal = false;

		/// <summary>
		/// Tag 2 follows Id's tag 1 even though IdHasVal is declared between them. The order of
		/// field declarations does not affect tags.
		/// </summary>
		[ProtoMember(2, TypeName = "Shark.SMDShenShouItem")]
		public List<SMDShenShouItem> Equipment = new List<SMDShenShouItem>();
	}
	/// <summary>
	/// An item record with five flagged scalars tagged 1 to 5, plus an int list tagged 6 that is
	/// declared first. The tag number, not the position in the class, identifies each member.
	/// Changing a number breaks agreement with data encoded under the old one.
	/// </summary>
	[Message((ushort)1985)]
	[ProtoContract]
	public class SMDShenShouItem
	{
		[ProtoMember(6, TypeName = "Shark.int")]
		public List<int> AttrAndValue = new List<int>();

		public int _Id;

		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return _Id;
			}
			set
			{
				_Id = value;
				IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				_ = Id;
				return IdHasVal;
			}
		}

		/// <summary>
		/// Guid is a 64-bit long while Id is an int. The two are independent members, each with its
		/// own flag.
		/// </summary>
		public long _Guid;

		[ProtoMember(2, IsRequired = true)]
		public long Guid
		{
			get
			{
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
				_ = Guid;
				return GuidHasVal;
			}
		}

		public int _StarCount;

		[ProtoMember(3, IsRequired = true)]
		public int StarCount
		{
			get
			{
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
				_ = StarCount;
				return StarCountHasVal;
			}
		}

		public int _Level;

		[ProtoMember(4, IsRequired = true)]
		public int Level
		{
			get
			{
				return _Level;
			}
			set
			{
				_Level = value;
				LevelHasVal = true;
			}
		}

		public bool LevelSpecified
		{
			get
			{
				_ = Level;
				return LevelHasVal;
			}
		}

		public int _Exp;

		[ProtoMember(5, IsRequired = true)]
		public int Exp
		{
			get
			{
				return _Exp;
			}
			set
			{
				_Exp = value;
				ExpHasVal = true;
			}
		}

		public bool ExpSpecified
		{
			get
			{
				_ = Exp;
				return ExpHasVal;
			}
		}

		/// <summary>
		/// Five flags, one for each scalar. AttrAndValue is a list and has no flag.
		/// </summary>
		private bool IdHasVal = false;

		private bool GuidHasVal = false;

		private bool StarCountHasVal = false;

		private bool LevelHasVal = false;

		private bool ExpHasVal = false;
	}
}
namespace Shark
{
	/// <summary>
	/// A record pairing a long PlayerId with a string PlayerName.
	/// </summary>
	[ProtoContract]
	[Message(1986)]
	public class SMDTianXingBaoGeRecord
	{
		public long _PlayerId;

		[ProtoMember(1, IsRequired = true)]
		public long PlayerId
		{
			get
			{
				return _PlayerId;
			}
			set
			{
				_PlayerId = value;
				PlayerIdHasVal = true;
			}
		}

		public bool PlayerIdSpecified
		{
			get
			{
				_ = PlayerId;
				return PlayerIdHasVal;
			}
		}

		/// <summary>
		/// Backing field for the name. Direct writes here bypass PlayerNameHasVal.
		/// </summary>
		public string _PlayerName;

		[ProtoMember(2, IsRequired = true)]
		public string PlayerName
		{
			get
			{
				return _PlayerName;
			}
			set
			{
				_PlayerName = value;
				PlayerNameHasVal = true;
			}
		}

		/// <summary>
		/// Unlike the int and long members, this one also checks for null. PlayerName = null sets
		/// the flag yet still yields false, so a name counts as specified only when it is both
		/// assigned and non-null. The cast to object makes the null test a reference comparison.
		/// </summary>
		public bool PlayerNameSpecified => (object)PlayerName != null && PlayerNameHasVal;

		private bool PlayerIdHasVal = false;

		private bool PlayerNameHasVal = false;
	}
	/// <summary>
	/// Ladder state: nine flagged int scalars plus the LadderMission and MySeasonRankData lists.
	/// Tags are declared out of order (1, 2, 3, 4, 6, 5, 9, 7, 8, 10, 11) and none repeats. A new
	/// member needs a number not already used, such as 12.
	/// </summary>
	[ProtoContract]
	[Message(1987)]
	public class SMDLadderData
	{
		public int _Score;

		[ProtoMember(1, IsRequired = true)]
		public int Score
		{
			get
			{
				return _Score;
			}
			set
			{
				_Score = value;
				ScoreHasVal = true;
			}
		}

		public bool ScoreSpecified
		{
			get
			{
				_ = Score;
				return ScoreHasVal;
			}
		}

		public int _Honor;

		[ProtoMember(2, IsRequired = true)]
		public int Honor
		{
			get
			{
				return _Honor;
			}
			set
			{
				_Honor = value;
				HonorHasVal = true;
			}
		}

		public bool HonorSpecified
		{
			get
			{
				_ = Honor;
				return HonorHasVal;
			}
		}

		public int _HonorBonusFlag;

		[ProtoMember(3, IsRequired = true)]
		public int HonorBonusFlag
		{
			get
			{
				return _HonorBonusFlag;
			}
			set
			{
				_HonorBonusFlag = value;
				HonorBonusFlagHasVal = true;
			}
		}

		public bool HonorBonusFlagSpecified
		{
			get
			{
				_ = HonorBonusFlag;
				return HonorBonusFlagHasVal;
			}
		}

		public int _DateInfo;

		[ProtoMember(4, IsRequired = true)]
		public int DateInfo
		{
			get
			{
				return _DateInfo;
			}
			set
			{
				_DateInfo = value;
				DateInfoHasVal = true;
			}
		}

		public bool DateInfoSpecified
		{
			get
			{
				_ = DateInfo;
				return DateInfoHasVal;
			}
		}

		/// <summary>
		/// Tag 6 sits between DateInfo (tag 4) and WinCount (tag 5) in the source.
		/// </summary>
		[ProtoMember(6, TypeName = "Shark.SMDLadderMissionUnit")]
		public List<SMDLadderMissionUnit> LadderMission = new List<SMDLadderMissionUnit>();

		public int _WinCount;

		[ProtoMember(5, IsRequired = true)]
		public int WinCount
		{
			get
			{
				return _WinCount;
			}
			set
			{
				_WinCount = value;
				WinCountHasVal = true;
			}
		}

		public bool WinCountSpecified
		{
			get
			{
				_ = WinCount;
				return WinCountHasVal;
			}
		}

		/// <summary>
		/// Per-season entries, each with a SeasonId and a Score. Nothing in this class prevents two
		/// entries from sharing a SeasonId.
		/// </summary>
		[ProtoMember(9, TypeName = "Shark.SMDMySeasonRankData")]
		public List<SMDMySeasonRankData> MySeasonRankData = new List<SMDMySeasonRankData>();

		public int _CombatCount;

		[ProtoMember(7, IsRequired = true)]
		public int CombatCount
		{
			get
			{
				return _CombatCount;
			}
			set
			{
				_CombatCount = value;
				CombatCountHasVal = true;
			}
		}

		public bool CombatCountSpecified
		{
			get
			{
				_ = CombatCount;
				return CombatCountHasVal;
			}
		}

		public int _CombatWinCount;

		[ProtoMember(8, IsRequired = true)]
		public int CombatWinCount
		{
			get
			{
				return _CombatWinCount;
			}
			set
			{
				_CombatWinCount = value;
				CombatWinCountHasVal = true;
			}
		}

		public bool CombatWinCountSpecified
		{
			get
			{
				_ = CombatWinCount;
				return CombatWinCountHasVal;
			}
		}

		public int _WinningStreak;

		[ProtoMember(10, IsRequired = true)]
		public int WinningStreak
		{
			get
			{
				return _WinningStreak;
			}
			set
			{
				_WinningStreak = value;
				WinningStreakHasVal = true;
			}
		}

		public bool WinningStreakSpecified
		{
			get
			{
				_ = WinningStreak;
				return WinningStreakHasVal;
			}
		}

		public int _SeasonMatch;

		[ProtoMember(11, IsRequired = true)]
		public int SeasonMatch
		{
			get
			{
				return _SeasonMatch;
			}
			set
			{
				_SeasonMatch = value;
				SeasonMatchHasVal = true;
			}
		}

		public bool SeasonMatchSpecified
		{
			get
			{
				_ = SeasonMatch;
				return SeasonMatchHasVal;
			}
		}

		/// <summary>
		/// Nine flags match the nine int properties; the two lists need none.
		/// </summary>
		private bool ScoreHasVal = false;

		private bool HonorHasVal = false;

		private bool HonorBonusFlagHasVal = false;

		private bool DateInfoHasVal = false;

		private bool WinCountHasVal = false;

		private bool CombatCountHasVal = false;

		private bool CombatWinCountHasVal = false;

		private bool WinningStreakHasVal = false;

		private bool SeasonMatchHasVal = false;
	}
	/// <summary>
	/// One season entry: an int SeasonId with its int Score, tagged 1 and 2.
	/// </summary>
	[ProtoContract]
	[Message(1988)]
	public class SMDMySeasonRankData
	{
		public int _SeasonId;

		[ProtoMember(1, IsRequired = true)]
		public int SeasonId
		{
			get
			{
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
				_ = SeasonId;
				return SeasonIdHasVal;
			}
		}

		public int _Score;

		[ProtoMember(2, IsRequired = true)]
		public int Score
		{
			get
			{
				return _Score;
			}
			set
			{
				_Score = value;
				ScoreHasVal = true;
			}
		}

		public bool ScoreSpecified
		{
			get
			{
				_ = Score;
				return ScoreHasVal;
			}
		}

		private bool SeasonIdHasVal = false;

		private bool ScoreHasVal = false;
	}
	/// <summary>
	/// A mission entry holding a type, current progress, a target and an award flag. This class
	/// stores them independently and never compares CurProgress with MissionTarget.
	/// </summary>
	[Message(1989)]
	[ProtoContract]
	public class SMDLadderMissionUnit
	{
		public int _MissionType;

		[ProtoMember(1, IsRequired = true)]
		public int MissionType
		{
			get
			{
				return _MissionType;
			}
			set
			{
				_MissionType = value;
				MissionTypeHasVal = true;
			}
		}

		public bool MissionTypeSpecified
		{
			get
			{
				_ = this.MissionType;
				return MissionTypeHasVal;
			}
		}

		public int _CurProgress;

		[ProtoMember(2, IsRequired = true)]
		public int CurProgress
		{
			get
			{
				return _CurProgress;
			}
			set
			{
				_CurProgress = value;
				CurProgressHasVal = true;
			}
		}

		public bool CurProgressSpecified
		{
			get
			{
				_ = CurProgress;
				return CurProgressHasVal;
			}
		}

		public int _MissionTarget;

		[ProtoMember(3, IsRequired = true)]
		public int MissionTarget
		{
			get
			{
				return _MissionTarget;
			}
			set
			{
				_MissionTarget = value;
				MissionTargetHasVal = true;
			}
		}

		public bool MissionTargetSpecified
		{
			get
			{
				_ = MissionTarget;
				return MissionTargetHasVal;
			}
		}

		/// <summary>
		/// A bool property follows the same pattern. IsAward = false still sets IsAwardHasVal, so
		/// IsAwardSpecified can separate an explicit false from a value never assigned.
		/// </summary>
		public bool _IsAward;

		[ProtoMember(4, IsRequired = true)]
		public bool IsAward
		{
			get
			{
				return _IsAward;
			}
			set
			{
				_IsAward = value;
				IsAwardHasVal = true;
			}
		}

		public bool IsAwardSpecified
		{
			get
			{
				_ = IsAward;
				return IsAwardHasVal;
			}
		}

		private bool MissionTypeHasVal = false;

		private bool CurProgressHasVal = false;

		private bool MissionTargetHasVal = false;

		private bool IsAwardHasVal = false;
	}
	/// <summary>
	/// A ladder record keyed by a long PlayerGuid, with an int AwardTableId and an int Score.
	/// </summary>
	[ProtoContract]
	[Message(1990)]
	public class SMDUserLadderRecord
	{
		public long _PlayerGuid;

		[ProtoMember(1, IsRequired = true)]
		public long PlayerGuid
		{
			get
			{
				return _PlayerGuid;
			}
			set
			{
				_PlayerGuid = value;
				PlayerGuidHasVal = true;
			}
		}

		public bool PlayerGuidSpecified
		{
			get
			{
				_ = PlayerGuid;
				return PlayerGuidHasVal;
			}
		}

		public int _AwardTableId;

		[ProtoMember(2, IsRequired = true)]
		public int AwardTableId
		{
			get
			{
				return _AwardTableId;
			}
			set
			{
				_AwardTableId = value;
				AwardTableIdHasVal = true;
			}
		}

		public bool AwardTableIdSpecified
		{
			get
			{
				_ = AwardTableId;
				return AwardTableIdHasVal;
			}
		}

		public int _Score;

		[ProtoMember(3, IsRequired = true)]
		public int Score
		{
			get
			{
				return _Score;
			}
			set
			{
				_Score = value;
				ScoreHasVal = true;
			}
		}

		public bool ScoreSpecified
		{
			get
			{
				_ = Score;
				return ScoreHasVal;
			}
		}

		private bool PlayerGuidHasVal = false;

		private bool AwardTableIdHasVal = false;

		private bool ScoreHasVal = false;
	}
	/// <summary>
	/// Monitor snapshot: a list of SMDMonitorUnit entries plus int Time and Level scalars tagged 2
	/// and 3.
	/// </summary>
	[ProtoContract]
	[Message(1991)]
	public class SMDMonitorData
	{
		[ProtoMember(1, TypeName = "Shark.SMDMonitorUnit")]
		public List<SMDMonitorUnit> MonitorList = new List<SMDMonitorUnit>();

		public int _Time;

		[ProtoMember(2, IsRequired = true)]
		public int Time
		{
			get
			{
				return _Time;
			}
			set
			{
				_Time = value;
				TimeHasVal = true;
			}
		}

		public bool TimeSpecified
		{
			get
			{
				_ = Time;
				return TimeHasVal;
			}
		}

		public int _Level;

		[ProtoMember(3, IsRequired = true)]
		public int Level
		{
			get
			{
				return _Level;
			}
			set
			{
				_Level = value;
				LevelHasVal = true;
			}
		}

		public bool LevelSpecified
		{
			get
			{
				_ = Level;
				return LevelHasVal;
			}
		}

		private bool TimeHasVal = false;

		private bool LevelHasVal = false;
	}
	/// <summary>
	/// An int Id with a long Value and a long DelValue, each flagged separately.
	/// </summary>
	[ProtoContract]
	[Message(1992)]
	public class SMDMonitorUnit
	{
		public int _Id;

		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return _Id;
			}
			set
			{
				_Id = value;
				IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				_ = Id;
				return IdHasVal;
			}
		}

		public long _Value;

		[ProtoMember(2, IsRequired = true)]
		public long Value
		{
			get
			{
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
				_ = Value;
				return ValueHasVal;
			}
		}

		public long _DelValue;

		/// <summary>
		/// One of only two members in these types marked IsRequired = false; the other is
		/// SMDTelvarelXiXianGouUnit.Type. Its flag and Specified property work the same way as
		/// those of the required members.
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
		public long DelValue
		{
			get
			{
				return _DelValue;
			}
			set
			{
				_DelValue = value;
				DelValueHasVal = true;
			}
		}

		public bool DelValueSpecified
		{
			get
			{
				_ = DelValue;
				return DelValueHasVal;
			}
		}

		private bool IdHasVal = false;

		private bool ValueHasVal = false;

		private bool DelValueHasVal = false;
	}
	/// <summary>
	/// An int Id, a long DelTime and an int Type. Type is tagged 3 with IsRequired = false.
	/// </summary>
	[ProtoContract]
	[Message(1993)]
	public class SMDTelvarelXiXianGouUnit
	{
		public int _Id;

		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return _Id;
			}
			set
			{
				_Id = value;
				IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				_ = Id;
				return IdHasVal;
			}
		}

		public long _DelTime;

		[ProtoMember(2, IsRequired = true)]
		public long DelTime
		{
			get
			{
				return _DelTime;
			}
			set
			{
				_DelTime = value;
				DelTimeHasVal = true;
			}
		}

		public bool DelTimeSpecified
		{
			get
			{
				_ = DelTime;
				return DelTimeHasVal;
			}
		}

		public int _Type;

		[ProtoMember(3, IsRequired = false)]
		public int Type
		{
			get
			{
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
				_ = Type;
				return TypeHasVal;
			}
		}

		private bool IdHasVal = false;

		private bool DelTimeHasVal = false;

		private bool TypeHasVal = false;
	}
}
namespace Shark
{
	/// <summary>
	/// World cup root: the current match, the last match and a rank list. RankList carries tag 3
	/// but is declared before tags 1 and 2.
	/// </summary>
	[Message((ushort)1994)]
	[ProtoContract]
	public class SMDWorldCupData
	{
		[ProtoMember(3, TypeName = "Shark.SMDWorldCupRankUnit")]
		public List<SMDWorldCupRankUnit> RankList = new List<SMDWorldCupRankUnit>();

		/// <summary>
		/// Public backing field for a nested object. Assigning it directly leaves
		/// CurMatchDataSpecified false even when the value is non-null.
		/// </summary>
		public SMDWorldCupMatchData _CurMatchData;

		[ProtoMember(1, IsRequired = true)]
		public SMDWorldCupMatchData CurMatchData
		{
			get
			{
				return _CurMatchData;
			}
			set
			{
				_CurMatchData = value;
				CurMatchDataHasVal = true;
			}
		}

		/// <summary>
		/// Because this member is reference-typed, the check is false both when it was never set
		/// and when it was set to null. After CurMatchData = null the check reads false even though
		/// CurMatchDataHasVal is true.
		/// </summary>
		public bool CurMatchDataSpecified => CurMatchData != null && CurMatchDataHasVal;

		public SMDWorldCupLastMatchData _LastMatchData;

		[ProtoMember(2, IsRequired = true)]
		public SMDWorldCupLastMatchData LastMatchData
		{
			get
			{
				return _LastMatchData;
			}
			set
			{
				_LastMatchData = value;
				LastMatchDataHasVal = true;
			}
		}

		/// <summary>
		/// The same null rule as CurMatchDataSpecified applies to the last-match object.
		/// </summary>
		public bool LastMatchDataSpecified => LastMatchData != null && LastMatchDataHasVal;

		private bool CurMatchDataHasVal = false;

		private bool LastMatchDataHasVal = false;
	}
	/// <summary>
	/// Two parallel lists with no scalars or flags. Nothing in this class keeps PlayerGuid and
	/// PlayerName the same length, so any pairing by index depends on the code that fills them.
	/// </summary>
	[Message((ushort)1995)]
	[ProtoContract]
	public class SMDTianDaoShengYuanRank
	{
		[ProtoMember(1, TypeName = "Shark.long")]
		public List<long> PlayerGuid = new List<long>();

		[ProtoMember(2, TypeName = "Shark.string")]
		public List<string> PlayerName = new List<string>();
	}
	/// <summary>
	/// Bets for one match, split by outcome into three lists of SMDWorldCupBetUnit (CharGuid and
	/// WorldCupPoint). No check spans the lists, so the same CharGuid can appear in more than one.
	/// </summary>
	[Message((ushort)1996)]
	[ProtoContract]
	public class SMDWorldCupMatchData
	{
		[ProtoMember(2, TypeName = "Shark.SMDWorldCupBetUnit")]
		public List<SMDWorldCupBetUnit> Team1WinList = new List<SMDWorldCupBetUnit>();

		[ProtoMember(3, TypeName = "Shark.SMDWorldCupBetUnit")]
		public List<SMDWorldCupBetUnit> Team2WinList = new List<SMDWorldCupBetUnit>();

		[ProtoMember(4, TypeName = "Shark.SMDWorldCupBetUnit")]
		public List<SMDWorldCupBetUnit> DrawList = new List<SMDWorldCupBetUnit>();

		/// <summary>
		/// MatchId is tag 1, even though the three lists tagged 2 to 4 are declared above it.
		/// </summary>
		public int _MatchId;

		[ProtoMember(1, IsRequired = true)]
		public int MatchId
		{
			get
			{
				return _MatchId;
			}
			set
			{
				_MatchId = value;
				MatchIdHasVal = true;
			}
		}

		public bool MatchIdSpecified
		{
			get
			{
				_ = MatchId;
				return MatchIdHasVal;
			}
		}

		private bool MatchIdHasVal = false;
	}
	/// <summary>
	/// Result rows for the previous match. MatchId (tag 1) is declared after ResultData (tag 2).
	/// </summary>
	[Message((ushort)1997)]
	[ProtoContract]
	public class SMDWorldCupLastMatchData
	{
		[ProtoMember(2, TypeName = "Shark.SMDWorldCupBetLastUnit")]
		public List<SMDWorldCupBetLastUnit> ResultData = new List<SMDWorldCupBetLastUnit>();

		public int _MatchId;

		[ProtoMember(1, IsRequired = true)]
		public int MatchId
		{
			get
			{
				return _MatchId;
			}
			set
			{
				_MatchId = value;
				MatchIdHasVal = true;
			}
		}

		public bool MatchIdSpecified
		{
			get
			{
				_ = MatchId;
				return MatchIdHasVal;
			}
		}

		private bool MatchIdHasVal = false;
	}
	/// <summary>
	/// One bet entry: a long CharGuid and an int WorldCupPoint, each flagged separately.
	/// </summary>
	[Message((ushort)1998)]
	[ProtoContract]
	public class SMDWorldCupBetUnit
	{
		public long _CharGuid;

		[ProtoMember(1, IsRequired = true)]
		public long CharGuid
		{
			get
			{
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
				_ = CharGuid;
				return CharGuidHasVal;
			}
		}

		public int _WorldCupPoint;

		[ProtoMember(2, IsRequired = true)]
		public int WorldCupPoint
		{
			get
			{
				return _WorldCupPoint;
			}
			set
			{
				_WorldCupPoint = value;
				WorldCupPointHasVal = true;
			}
		}

		public bool WorldCupPointSpecified
		{
			get
			{
				_ = WorldCupPoint;
				return WorldCupPointHasVal;
			}
		}

		private bool CharGuidHasVal = false;

		private bool WorldCupPointHasVal = false;
	}
	/// <summary>
	/// Same shape and tags as SMDWorldCupBetUnit, but a separate type with its own Message number.
	/// C# will not accept one where the other is declared.
	/// </summary>
	[ProtoContract]
	[Message((ushort)1999)]
	public class SMDWorldCupBetLastUnit
	{
		public long _CharGuid;

		[ProtoMember(1, IsRequired = true)]
		public long CharGuid
		{
			get
			{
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
				_ = CharGuid;
				return CharGuidHasVal;
			}
		}

		public int _WorldCupPoint;

		[ProtoMember(2, IsRequired = true)]
		public int WorldCupPoint
		{
			get
			{
				return _WorldCupPoint;
			}
			set
			{
				_WorldCupPoint = value;
				WorldCupPointHasVal = true;
			}
		}

		public bool WorldCupPointSpecified
		{
			get
			{
				_ = WorldCupPoint;
				return WorldCupPointHasVal;
			}
		}

		private bool CharGuidHasVal = false;

		private bool WorldCupPointHasVal = false;
	}
	/// <summary>
	/// Rank row: CharGuid, CharName and WorldCupPoint, tagged 1 to 3. Nothing here sorts the rows
	/// held in SMDWorldCupData.RankList.
	/// </summary>
	[Message((ushort)2000)]
	[ProtoContract]
	public class SMDWorldCupRankUnit
	{
		public long _CharGuid;

		[ProtoMember(1, IsRequired = true)]
		public long CharGuid
		{
			get
			{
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
				_ = CharGuid;
				return CharGuidHasVal;
			}
		}

		public string _CharName;

		[ProtoMember(2, IsRequired = true)]
		public string CharName
		{
			get
			{
				return _CharName;
			}
			set
			{
				_CharName = value;
				CharNameHasVal = true;
			}
		}

		/// <summary>
		/// Same null rule as the other string members: a null CharName reads unspecified whatever
		/// the flag says.
		/// </summary>
		public bool CharNameSpecified => (object)CharName != null && CharNameHasVal;

		public int _WorldCupPoint;

		[ProtoMember(3, IsRequired = true)]
		public int WorldCupPoint
		{
			get
			{
				return _WorldCupPoint;
			}
			set
			{
				_WorldCupPoint = value;
				WorldCupPointHasVal = true;
			}
		}

		public bool WorldCupPointSpecified
		{
			get
			{
				_ = WorldCupPoint;
				return WorldCupPointHasVal;
			}
		}

		private bool CharGuidHasVal = false;

		private bool CharNameHasVal = false;

		private bool WorldCupPointHasVal = false;
	}
	/// <summary>
	/// Per-user world cup state: a point total, the current match record, CheckTime, shop entries
	/// and GetWorldCupPoint. ShopList is the only member without a flag.
	/// </summary>
	[Message((ushort)2001)]
	[ProtoContract]
	public class SMDWorldCupUserData
	{
		public int _WorldCupPoint;

		[ProtoMember(1, IsRequired = true)]
		public int WorldCupPoint
		{
			get
			{
				return _WorldCupPoint;
			}
			set
			{
				_WorldCupPoint = value;
				WorldCupPointHasVal = true;
			}
		}

		public bool WorldCupPointSpecified
		{
			get
			{
				_ = WorldCupPoint;
				return WorldCupPointHasVal;
			}
		}

		public SMDWorldCupBetUserUnit _CurMatch;

		[ProtoMember(2, IsRequired = true)]
		public SMDWorldCupBetUserUnit CurMatch
		{
			get
			{
				return _CurMatch;
			}
			set
			{
				_CurMatch = value;
				CurMatchHasVal = true;
			}
		}

		/// <summary>
		/// A null CurMatch reports false even after it has been assigned.
		/// </summary>
		public bool CurMatchSpecified => CurMatch != null && CurMatchHasVal;

		public int _CheckTime;

		[ProtoMember(3, IsRequired = true)]
		public int CheckTime
		{
			get
			{
				return _CheckTime;
			}
			set
			{
				_CheckTime = value;
				CheckTimeHasVal = true;
			}
		}

		public bool CheckTimeSpecified
		{
			get
			{
				_ = CheckTime;
				return CheckTimeHasVal;
			}
		}

		[ProtoMember(4, TypeName = "Shark.SMDWorldCupShopUnit")]
		public List<SMDWorldCupShopUnit> ShopList = new List<SMDWorldCupShopUnit>();

		/// <summary>
		/// An int separate from WorldCupPoint, with its own tag 5 and flag. No code here links the
		/// two.
		/// </summary>
		public int _GetWorldCupPoint;

		[ProtoMember(5, IsRequired = true)]
		public int GetWorldCupPoint
		{
			get
			{
				return _GetWorldCupPoint;
			}
			set
			{
				_GetWorldCupPoint = value;
				GetWorldCupPointHasVal = true;
			}
		}

		public bool GetWorldCupPointSpecified
		{
			get
			{
				_ = GetWorldCupPoint;
				return GetWorldCupPointHasVal;
			}
		}

		private bool WorldCupPointHasVal = false;

		private bool CurMatchHasVal = false;

		private bool CheckTimeHasVal = false;

		private bool GetWorldCupPointHasVal = false;
	}
	/// <summary>
	/// A per-user record for one match holding one int point value per outcome: team 1 win, team 2
	/// win and draw. Each has its own flag, so an outcome never assigned differs from one set to
	/// zero.
	/// </summary>
	[Message((ushort)2002)]
	[ProtoContract]
	public class SMDWorldCupBetUserUnit
	{
		public int _MatchId;

		[ProtoMember(1, IsRequired = true)]
		public int MatchId
		{
			get
			{
				return _MatchId;
			}
			set
			{
				_MatchId = value;
				MatchIdHasVal = true;
			}
		}

		public bool MatchIdSpecified
		{
			get
			{
				_ = MatchId;
				return MatchIdHasVal;
			}
		}

		public int _Team1WinWorldCupPoint;

		[ProtoMember(2, IsRequired = true)]
		public int Team1WinWorldCupPoint
		{
			get
			{
				return _Team1WinWorldCupPoint;
			}
			set
			{
				_Team1WinWorldCupPoint = value;
				Team1WinWorldCupPointHasVal = true;
			}
		}

		public bool Team1WinWorldCupPointSpecified
		{
			get
			{
				_ = Team1WinWorldCupPoint;
				return Team1WinWorldCupPointHasVal;
			}
		}

		public int _Team2WinWorldCupPoint;

		[ProtoMember(3, IsRequired = true)]
		public int Team2WinWorldCupPoint
		{
			get
			{
				return _Team2WinWorldCupPoint;
			}
			set
			{
				_Team2WinWorldCupPoint = value;
				Team2WinWorldCupPointHasVal = true;
			}
		}

		public bool Team2WinWorldCupPointSpecified
		{
			get
			{
				_ = Team2WinWorldCupPoint;
				return Team2WinWorldCupPointHasVal;
			}
		}

		public int _DrawWinWorldCupPoint;

		[ProtoMember(4, IsRequired = true)]
		public int DrawWinWorldCupPoint
		{
			get
			{
				return _DrawWinWorldCupPoint;
			}
			set
			{
				_DrawWinWorldCupPoint = value;
				DrawWinWorldCupPointHasVal = true;
			}
		}

		public bool DrawWinWorldCupPointSpecified
		{
			get
			{
				_ = DrawWinWorldCupPoint;
				return DrawWinWorldCupPointHasVal;
			}
		}

		private bool MatchIdHasVal = false;

		private bool Team1WinWorldCupPointHasVal = false;

		private bool Team2WinWorldCupPointHasVal = false;

		private bool DrawWinWorldCupPointHasVal = false;
	}
	/// <summary>
	/// A buy count per ShopId. Nothing here limits BuyCount or stops two entries in ShopList from
	/// sharing a ShopId.
	/// </summary>
	[ProtoContract]
	[Message((ushort)2003)]
	public class SMDWorldCupShopUnit
	{
		public int _ShopId;

		[ProtoMember(1, IsRequired = true)]
		public int ShopId
		{
			get
			{
				return _ShopId;
			}
			set
			{
				_ShopId = value;
				ShopIdHasVal = true;
			}
		}

		public bool ShopIdSpecified
		{
			get
			{
				_ = ShopId;
				return ShopIdHasVal;
			}
		}

		public int _BuyCount;

		[ProtoMember(2, IsRequired = true)]
		public int BuyCount
		{
			get
			{
				return _BuyCount;
			}
			set
			{
				_BuyCount = value;
				BuyCountHasVal = true;
			}
		}

		public bool BuyCountSpecified
		{
			get
			{
				_ = BuyCount;
				return BuyCountHasVal;
			}
		}

		/// <summary>
		/// Both flags are false on a new instance, so ShopIdSpecified and BuyCountSpecified read
		/// false until their setters run.
		/// </summary>
		private bool ShopIdHasVal = false;

		private bool BuyCountHasVal = false;
	}
}
