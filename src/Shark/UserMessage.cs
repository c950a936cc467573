/*
 * Defines protobuf-net message contracts in the Shark namespace, each tagged with its own
 * MessageAttribute number, from 98 for the first class to 117 for the last. Every scalar or object
 * field follows one pattern: a public backing field, a ProtoMember property whose setter also
 * raises a private HasVal flag, and a read-only Specified property that reports that flag.
 * Assigning through the property, including protobuf-net filling it during deserialization, is
 * what marks a value as present. The classes hold no other logic and share no state; each instance
 * only tracks which of its own fields have been assigned.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Shark
{
	/// <summary>
	/// Carries an object id, a level and a long remaining-experience value, all three members
	/// marked IsRequired, under message number 98.
	/// </summary>
	[MessageAttribute(98)][ProtoContract]public class GC_UserLevelUp
	{
			
			/// <summary>
			/// The backing field is public, so code that writes _ObjId directly leaves ObjIdHasVal
			/// false and ObjIdSpecified keeps returning false even though the value changed; assign
			/// through ObjId to have the value count as set.
			/// </summary>
			public int _ObjId;
	[ProtoMember(1, IsRequired = true)]public int ObjId
	{
		get {return _ObjId;}
		// Any assignment raises the flag, including the default, so setting ObjId = 0 still makes
		// ObjIdSpecified true while a never-assigned instance reads 0 with ObjIdSpecified false.
		set
		{
			_ObjId = value;
			ObjIdHasVal = true;
		}
	}
		
		/// <summary>
		/// Reports only whether the setter ran; the property value is read but has no effect on the
		/// result. protobuf-net recognises the Specified naming pattern when deciding whether a
		/// member is present.
		/// </summary>
		public bool ObjIdSpecified
		{
			get
			{
				var tmpObjIdValue = this.ObjId;
				return ObjIdHasVal;
			}
		}
		
		public int _Level;
	[ProtoMember(2, IsRequired = true)]public int Level
	{
		get {return _Level;}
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
				var tmpLevelValue = this.Level;
				return LevelHasVal;
			}
		}
		
		/// <summary>
		/// Declared long rather than int, so it holds values beyond the 2147483647 limit of the
		/// other two members.
		/// </summary>
		public long _ExpLeft;
	[ProtoMember(3, IsRequired = true)]public long ExpLeft
	{
		get {return _ExpLeft;}
		set
		{
			_ExpLeft = value;
			ExpLeftHasVal = true;
		}
	}
		
		public bool ExpLeftSpecified
		{
			get
			{
				var tmpExpLeftValue = this.ExpLeft;
				return ExpLeftHasVal;
			}
		}
		
	/// <summary>
	/// The three flags start false and only the matching setters ever change them; nothing in the
	/// class clears a flag once it is raised.
	/// </summary>
	private bool ObjIdHasVal = false;
	private bool LevelHasVal = false;
	private bool ExpLeftHasVal = false;
}


}



namespace Shark
{
	
	/// <summary>
	/// Message number 99; the first two members are IsRequired while members 3 to 6 are optional,
	/// so a receiver can tell from the Specified properties which of the optional ones the sender
	/// assigned.
	/// </summary>
	[MessageAttribute(99)][ProtoContract]public class GC_GainExp
	{
			
			public long _ExpGain;
	[ProtoMember(1, IsRequired = true)]public long ExpGain
	{
		get {return _ExpGain;}
		set
		{
			_ExpGain = value;
			ExpGainHasVal = true;
		}
	}
		
		public bool ExpGainSpecified
		{
			get
			{
				var tmpExpGainValue = this.ExpGain;
				return ExpGainHasVal;
			}
		}
		
		public int _ExpType;
	[ProtoMember(2, IsRequired = true)]public int ExpType
	{
		get {return _ExpType;}
		set
		{
			_ExpType = value;
			ExpTypeHasVal = true;
		}
	}
		
		public bool ExpTypeSpecified
		{
			get
			{
				var tmpExpTypeValue = this.ExpType;
				return ExpTypeHasVal;
			}
		}
		
		/// <summary>
		/// Declared int even though ExpGain and PlusExp are long, so values above 2147483647 cannot
		/// be stored here.
		/// </summary>
		public int _OffLineExp;
	[ProtoMember(3, IsRequired = false)]public int OffLineExp
	{
		get {return _OffLineExp;}
		set
		{
			_OffLineExp = value;
			OffLineExpHasVal = true;
		}
	}
		
		public bool OffLineExpSpecified
		{
			get
			{
				var tmpOffLineExpValue = this.OffLineExp;
				return OffLineExpHasVal;
			}
		}
		
		public int _Minute;
	[ProtoMember(4, IsRequired = false)]public int Minute
	{
		get {return _Minute;}
		set
		{
			_Minute = value;
			MinuteHasVal = true;
		}
	}
		
		public bool MinuteSpecified
		{
			get
			{
				var tmpMinuteValue = this.Minute;
				return MinuteHasVal;
			}
		}
		
		public long _PlusExp;
	[ProtoMember(5, IsRequired = false)]public long PlusExp
	{
		get {return _PlusExp;}
		set
		{
			_PlusExp = value;
			PlusExpHasVal = true;
		}
	}
		
		public bool PlusExpSpecified
		{
			get
			{
				var tmpPlusExpValue = this.PlusExp;
				return PlusExpHasVal;
			}
		}
		
		/// <summary>
		/// For a bool the flag is the only way to tell false-as-sent from never-assigned:
		/// IsLevelSeal = false sets IsLevelSealSpecified to true.
		/// </summary>
		public bool _IsLevelSeal;
	[ProtoMember(6, IsRequired = false)]public bool IsLevelSeal
	{
		get {return _IsLevelSeal;}
		set
		{
			_IsLevelSeal = value;
			IsLevelSealHasVal = true;
		}
	}
		
		public bool IsLevelSealSpecified
		{
			get
			{
				var tmpIsLevelSealValue = this.IsLevelSeal;
				return IsLevelSealHasVal;
			}
		}
		
	/// <summary>
	/// One flag per member, each raised only by its own setter.
	/// </summary>
	private bool ExpGainHasVal = false;
	private bool ExpTypeHasVal = false;
	private bool OffLineExpHasVal = false;
	private bool MinuteHasVal = false;
	private bool PlusExpHasVal = false;
	private bool IsLevelSealHasVal = false;
}


}



namespace Shark
{
	
	/// <summary>
	/// Message number 100; only the int under tag 1 is IsRequired, while the bool and the int under
	/// tags 2 and 3 are optional.
	/// </summary>
	[MessageAttribute(100)][ProtoContract]public class GC_OffLineExp
	{
			
			public int _OffLineExp;
	[ProtoMember(1, IsRequired = true)]public int OffLineExp
	{
		get {return _OffLineExp;}
		set
		{
			_OffLineExp = value;
			OffLineExpHasVal = true;
		}
	}
		
		public bool OffLineExpSpecified
		{
			get
			{
				var tmpOffLineExpValue = this.OffLineExp;
				return OffLineExpHasVal;
			}
		}
		
		/// <summary>
		/// As with any bool member here, assigning false still marks LevelLimit as specified.
		/// </summary>
		public bool _LevelLimit;
	[ProtoMember(2, IsRequired = false)]public bool LevelLimit
	{
		get {return _LevelLimit;}
		set
		{
			_LevelLimit = value;
			LevelLimitHasVal = true;
		}
	}
		
		public bool LevelLimitSpecified
		{
			get
			{
				var tmpLevelLimitValue = this.LevelLimit;
				return LevelLimitHasVal;
			}
		}
		
		public int _Minute;
	[ProtoMember(3, IsRequired = false)]public int Minute
	{
		get {return _Minute;}
		set
		{
			_Minute = value;
			MinuteHasVal = true;
		}
	}
		
		public bool MinuteSpecified
		{
			get
			{
				var tmpMinuteValue = this.Minute;
				return MinuteHasVal;
			}
		}
		
	private bool OffLineExpHasVal = false;
	private bool LevelLimitHasVal = false;
	private bool MinuteHasVal = false;
}


}



namespace Shark
{
	
	/// <summary>
	/// Message number 101; tags 1 and 4 are IsRequired while tags 2, 3, 5 and 6 are optional, so
	/// required members are not grouped by tag order.
	/// </summary>
	[MessageAttribute(101)][ProtoContract]public class GC_Impact_Hit
	{
			
			public int _ImpactId;
	[ProtoMember(1, IsRequired = true)]public int ImpactId
	{
		get {return _ImpactId;}
		set
		{
			_ImpactId = value;
			ImpactIdHasVal = true;
		}
	}
		
		public bool ImpactIdSpecified
		{
			get
			{
				var tmpImpactIdValue = this.ImpactId;
				return ImpactIdHasVal;
			}
		}
		
		public int _SkillId;
	[ProtoMember(2, IsRequired = false)]public int SkillId
	{
		get {return _SkillId;}
		set
		{
			_SkillId = value;
			SkillIdHasVal = true;
		}
	}
		
		public bool SkillIdSpecified
		{
			get
			{
				var tmpSkillIdValue = this.SkillId;
				return SkillIdHasVal;
			}
		}
		
		public int _SenderId;
	[ProtoMember(3, IsRequired = false)]public int SenderId
	{
		get {return _SenderId;}
		set
		{
			_SenderId = value;
			SenderIdHasVal = true;
		}
	}
		
		public bool SenderIdSpecified
		{
			get
			{
				var tmpSenderIdValue = this.SenderId;
				return SenderIdHasVal;
			}
		}
		
		public int _ReceiverId;
	/// <summary>
	/// Required even though the two members before it are optional; a message built without setting
	/// ReceiverId leaves ReceiverIdSpecified false.
	/// </summary>
	[ProtoMember(4, IsRequired = true)]public int ReceiverId
	{
		get {return _ReceiverId;}
		set
		{
			_ReceiverId = value;
			ReceiverIdHasVal = true;
		}
	}
		
		public bool ReceiverIdSpecified
		{
			get
			{
				var tmpReceiverIdValue = this.ReceiverId;
				return ReceiverIdHasVal;
			}
		}
		
		/// <summary>
		/// Unsigned, so it holds 0 to 4294967295 and cannot carry a negative count; Interval below
		/// has the same range.
		/// </summary>
		public uint _Count;
	[ProtoMember(5, IsRequired = false)]public uint Count
	{
		get {return _Count;}
		set
		{
			_Count = value;
			CountHasVal = true;
		}
	}
		
		public bool CountSpecified
		{
			get
			{
				var tmpCountValue = this.Count;
				return CountHasVal;
			}
		}
		
		public uint _Interval;
	[ProtoMember(6, IsRequired = false)]public uint Interval
	{
		get {return _Interval;}
		set
		{
			_Interval = value;
			IntervalHasVal = true;
		}
	}
		
		public bool IntervalSpecified
		{
			get
			{
				var tmpIntervalValue = this.Interval;
				return IntervalHasVal;
			}
		}
		
	private bool ImpactIdHasVal = false;
	private bool SkillIdHasVal = false;
	private bool SenderIdHasVal = false;
	private bool ReceiverIdHasVal = false;
	private bool CountHasVal = false;
	private bool IntervalHasVal = false;
}


}



namespace Shark
{
	
	/// <summary>
	/// Message number 102, wrapping a single SMDMission object under tag 1.
	/// </summary>
	[MessageAttribute(102)][ProtoContract]public class GC_Sync_MissionList
	{
			
			public SMDMission _missionData;
	[ProtoMember(1, IsRequired = true)]public SMDMission missionData
	{
		get {return _missionData;}
		set
		{
			_missionData = value;
			missionDataHasVal = true;
		}
	}
		
		/// <summary>
		/// Unlike the value-type members, this check also requires a non-null reference: assigning
		/// null raises missionDataHasVal but the result stays false.
		/// </summary>
		public bool missionDataSpecified
		{
			get
			{
				var tmpmissionDataValue = this.missionData;
				return tmpmissionDataValue !=null && missionDataHasVal;
			}
		}
		
	private bool missionDataHasVal = false;
}


}



namespace Shark
{
	
	/// <summary>
	/// Message number 103; a byte array under tag 1 plus an id and two bools, all four IsRequired.
	/// </summary>
	[MessageAttribute(103)][ProtoContract]public class GC_Sync_MissionCommitFlag
	{
			
			public byte[] _MissionCommitFlag;
	[ProtoMember(1, IsRequired = true)]public byte[] MissionCommitFlag
	{
		get {return _MissionCommitFlag;}
		set
		{
			_MissionCommitFlag = value;
			MissionCommitFlagHasVal = true;
		}
	}
		
		/// <summary>
		/// A null array gives false even after assignment, while an empty non-null array counts as
		/// specified.
		/// </summary>
		public bool MissionCommitFlagSpecified
		{
			get
			{
				var tmpMissionCommitFlagValue = this.MissionCommitFlag;
				return tmpMissionCommitFlagValue !=null && MissionCommitFlagHasVal;
			}
		}
		
		public int _MissionId;
	[ProtoMember(2, IsRequired = true)]public int MissionId
	{
		get {return _MissionId;}
		set
		{
			_MissionId = value;
			MissionIdHasVal = true;
		}
	}
		
		public bool MissionIdSpecified
		{
			get
			{
				var tmpMissionIdValue = this.MissionId;
				return MissionIdHasVal;
			}
		}
		
		/// <summary>
		/// Assigning false still marks commited as specified; the spelling of the name is
		/// irrelevant on the wire because protobuf encodes the tag number, not the property name.
		/// </summary>
		public bool _commited;
	[ProtoMember(3, IsRequired = true)]public bool commited
	{
		get {return _commited;}
		set
		{
			_commited = value;
			commitedHasVal = true;
		}
	}
		
		public bool commitedSpecified
		{
			get
			{
				var tmpcommitedValue = this.commited;
				return commitedHasVal;
			}
		}
		
		public bool _showDialogue;
	[ProtoMember(4, IsRequired = true)]public bool showDialogue
	{
		get {return _showDialogue;}
		set
		{
			_showDialogue = value;
			showDialogueHasVal = true;
		}
	}
		
		public bool showDialogueSpecified
		{
			get
			{
				var tmpshowDialogueValue = this.showDialogue;
				return showDialogueHasVal;
			}
		}
		
	private bool MissionCommitFlagHasVal = false;
	private bool MissionIdHasVal = false;
	private bool commitedHasVal = false;
	private bool showDialogueHasVal = false;
}


}



namespace Shark
{
	
	/// <summary>
	/// Message number 104, carrying one SMDMissionUnit under tag 1.
	/// </summary>
	[MessageAttribute(104)][ProtoContract]public class GC_AddMission
	{
			
			public SMDMissionUnit _missionUnit;
	[ProtoMember(1, IsRequired = true)]public SMDMissionUnit missionUnit
	{
		get {return _missionUnit;}
		set
		{
			_missionUnit = value;
			missionUnitHasVal = true;
		}
	}
		
		/// <summary>
		/// Requires both a non-null reference and a prior assignment, so assigning null yields
		/// false.
		/// </summary>
		public bool missionUnitSpecified
		{
			get
			{
				var tmpmissionUnitValue = this.missionUnit;
				return tmpmissionUnitValue !=null && missionUnitHasVal;
			}
		}
		
	private bool missionUnitHasVal = false;
}


}



namespace Shark
{
	
	/// <summary>
	/// Message number 105 with a single required id under tag 1.
	/// </summary>
	[MessageAttribute(105)][ProtoContract]public class GC_DelMission
	{
			
			public int _missionId;
	[ProtoMember(1, IsRequired = true)]public int missionId
	{
		get {return _missionId;}
		set
		{
			_missionId = value;
			missionIdHasVal = true;
		}
	}
		
		public bool missionIdSpecified
		{
			get
			{
				var tmpmissionIdValue = this.missionId;
				return missionIdHasVal;
			}
		}
		
	private bool missionIdHasVal = false;
}


}



namespace Shark
{
	
	/// <summary>
	/// Message number 106; three required ints under tags 1 to 3.
	/// </summary>
	[MessageAttribute(106)][ProtoContract]public class GC_SetMissionState
	{
			
			public int _MissionId;
	[ProtoMember(1, IsRequired = true)]public int MissionId
	{
		get {return _MissionId;}
		set
		{
			_MissionId = value;
			MissionIdHasVal = true;
		}
	}
		
		public bool MissionIdSpecified
		{
			get
			{
				var tmpMissionIdValue = this.MissionId;
				return MissionIdHasVal;
			}
		}
		
		public int _State;
	[ProtoMember(2, IsRequired = true)]public int State
	{
		get {return _State;}
		set
		{
			_State = value;
			StateHasVal = true;
		}
	}
		
		public bool StateSpecified
		{
			get
			{
				var tmpStateValue = this.State;
				return StateHasVal;
			}
		}
		
		public int _SelectNum;
	[ProtoMember(3, IsRequired = true)]public int SelectNum
	{
		get {return _SelectNum;}
		set
		{
			_SelectNum = value;
			SelectNumHasVal = true;
		}
	}
		
		public bool SelectNumSpecified
		{
			get
			{
				var tmpSelectNumValue = this.SelectNum;
				return SelectNumHasVal;
			}
		}
		
	private bool MissionIdHasVal = false;
	private bool StateHasVal = false;
	private bool SelectNumHasVal = false;
}


}



namespace Shark
{
	
	/// <summary>
	/// Message number 107; three required ints, an id, an index and a value, under tags 1 to 3.
	/// </summary>
	[MessageAttribute(107)][ProtoContract]public class GC_SetMissionParam
	{
			
			public int _MissionId;
	[ProtoMember(1, IsRequired = true)]public int MissionId
	{
		get {return _MissionId;}
		set
		{
			_MissionId = value;
			MissionIdHasVal = true;
		}
	}
		
		public bool MissionIdSpecified
		{
			get
			{
				var tmpMissionIdValue = this.MissionId;
				return MissionIdHasVal;
			}
		}
		
		public int _ParamIndex;
	[ProtoMember(2, IsRequired = true)]public int ParamIndex
	{
		get {return _ParamIndex;}
		set
		{
			_ParamIndex = value;
			ParamIndexHasVal = true;
		}
	}
		
		public bool ParamIndexSpecified
		{
			get
			{
				var tmpParamIndexValue = this.ParamIndex;
				return ParamIndexHasVal;
			}
		}
		
		public int _ParamValue;
	[ProtoMember(3, IsRequired = true)]public int ParamValue
	{
		get {return _ParamValue;}
		set
		{
			_ParamValue = value;
			ParamValueHasVal = true;
		}
	}
		
		public bool ParamValueSpecified
		{
			get
			{
				var tmpParamValueValue = this.ParamValue;
				return ParamValueHasVal;
			}
		}
		
	private bool MissionIdHasVal = false;
	private bool ParamIndexHasVal = false;
	private bool ParamValueHasVal = false;
}


}



namespace Shark
{
	
	/// <summary>
	/// Message number 108; three required ints under tags 1 to 3.
	/// </summary>
	[MessageAttribute(108)][ProtoContract]public class CG_MissionAccept
	{
			
			public int _missionId;
	[ProtoMember(1, IsRequired = true)]public int missionId
	{
		get {return _missionId;}
		set
		{
			_missionId = value;
			missionIdHasVal = true;
		}
	}
		
		public bool missionIdSpecified
		{
			get
			{
				var tmpmissionIdValue = this.missionId;
				return missionIdHasVal;
			}
		}
		
		public int _roundId;
	[ProtoMember(2, IsRequired = true)]public int roundId
	{
		get {return _roundId;}
		set
		{
			_roundId = value;
			roundIdHasVal = true;
		}
	}
		
		public bool roundIdSpecified
		{
			get
			{
				var tmproundIdValue = this.roundId;
				return roundIdHasVal;
			}
		}
		
		public int _selectNum;
	[ProtoMember(3, IsRequired = true)]public int selectNum
	{
		get {return _selectNum;}
		set
		{
			_selectNum = value;
			selectNumHasVal = true;
		}
	}
		
		public bool selectNumSpecified
		{
			get
			{
				var tmpselectNumValue = this.selectNum;
				return selectNumHasVal;
			}
		}
		
	private bool missionIdHasVal = false;
	private bool roundIdHasVal = false;
	private bool selectNumHasVal = false;
}


}



namespace Shark
{
	
	/// <summary>
	/// Message number 109; mixes an int, a long, a bool and an int, all IsRequired, under tags 1 to
	/// 4.
	/// </summary>
	[MessageAttribute(109)][ProtoContract]public class CG_MissionComplete
	{
			
			public int _missionId;
	[ProtoMember(1, IsRequired = true)]public int missionId
	{
		get {return _missionId;}
		set
		{
			_missionId = value;
			missionIdHasVal = true;
		}
	}
		
		public bool missionIdSpecified
		{
			get
			{
				var tmpmissionIdValue = this.missionId;
				return missionIdHasVal;
			}
		}
		
		public long _bindId;
	[ProtoMember(2, IsRequired = true)]public long bindId
	{
		get {return _bindId;}
		set
		{
			_bindId = value;
			bindIdHasVal = true;
		}
	}
		
		public bool bindIdSpecified
		{
			get
			{
				var tmpbindIdValue = this.bindId;
				return bindIdHasVal;
			}
		}
		
		/// <summary>
		/// Assigning false still marks doubleExp as specified, since only the setter call matters.
		/// </summary>
		public bool _doubleExp;
	[ProtoMember(3, IsRequired = true)]public bool doubleExp
	{
		get {return _doubleExp;}
		set
		{
			_doubleExp = value;
			doubleExpHasVal = true;
		}
	}
		
		public bool doubleExpSpecified
		{
			get
			{
				var tmpdoubleExpValue = this.doubleExp;
				return doubleExpHasVal;
			}
		}
		
		public int _selectNum;
	[ProtoMember(4, IsRequired = true)]public int selectNum
	{
		get {return _selectNum;}
		set
		{
			_selectNum = value;
			selectNumHasVal = true;
		}
	}
		
		public bool selectNumSpecified
		{
			get
			{
				var tmpselectNumValue = this.selectNum;
				return selectNumHasVal;
			}
		}
		
	private bool missionIdHasVal = false;
	private bool bindIdHasVal = false;
	private bool doubleExpHasVal = false;
	private bool selectNumHasVal = false;
}


}



namespace Shark
{
	
	/// <summary>
	/// Message number 110 with a single required id under tag 1.
	/// </summary>
	[MessageAttribute(110)][ProtoContract]public class CG_MissionAbandon
	{
			
			public int _missionId;
	[ProtoMember(1, IsRequired = true)]public int missionId
	{
		get {return _missionId;}
		set
		{
			_missionId = value;
			missionIdHasVal = true;
		}
	}
		
		public bool missionIdSpecified
		{
			get
			{
				var tmpmissionIdValue = this.missionId;
				return missionIdHasVal;
			}
		}
		
	private bool missionIdHasVal = false;
}


}



namespace Shark
{
	
	/// <summary>
	/// Message number 111; two required ints under tags 1 and 2.
	/// </summary>
	[MessageAttribute(111)][ProtoContract]public class CG_EnterArea_Ask
	{
			
			public int _missionId;
	[ProtoMember(1, IsRequired = true)]public int missionId
	{
		get {return _missionId;}
		set
		{
			_missionId = value;
			missionIdHasVal = true;
		}
	}
		
		public bool missionIdSpecified
		{
			get
			{
				var tmpmissionIdValue = this.missionId;
				return missionIdHasVal;
			}
		}
		
		public int _areaId;
	[ProtoMember(2, IsRequired = true)]public int areaId
	{
		get {return _areaId;}
		set
		{
			_areaId = value;
			areaIdHasVal = true;
		}
	}
		
		public bool areaIdSpecified
		{
			get
			{
				var tmpareaIdValue = this.areaId;
				return areaIdHasVal;
			}
		}
		
	private bool missionIdHasVal = false;
	private bool areaIdHasVal = false;
}


}



namespace Shark
{
	
	/// <summary>
	/// Message number 112; its SkillId sits under tag 1 as in the message numbered 113 below, which
	/// adds an int Ret under tag 2.
	/// </summary>
	[MessageAttribute(112)][ProtoContract]public class CG_UpgradeSkillLevel_Ask
	{
			
			public int _SkillId;
	[ProtoMember(1, IsRequired = true)]public int SkillId
	{
		get {return _SkillId;}
		set
		{
			_SkillId = value;
			SkillIdHasVal = true;
		}
	}
		
		public bool SkillIdSpecified
		{
			get
			{
				var tmpSkillIdValue = this.SkillId;
				return SkillIdHasVal;
			}
		}
		
	private bool SkillIdHasVal = false;
}


}



namespace Shark
{
	
	[MessageAttribute(113)][ProtoContract]public class GC_UpgradeSkillLevel_Ret
	{
			
			public int _SkillId;
	[ProtoMember(1, IsRequired = true)]public int SkillId
	{
		get {return _SkillId;}
		set
		{
			_SkillId = value;
			SkillIdHasVal = true;
		}
	}
		
		public bool SkillIdSpecified
		{
			get
			{
				var tmpSkillIdValue = this.SkillId;
				return SkillIdHasVal;
			}
		}
		
		/// <summary>
		/// A plain int with no enumeration attached; this class gives its values no meaning.
		/// </summary>
		public int _Ret;
	[ProtoMember(2, IsRequired = true)]public int Ret
	{
		get {return _Ret;}
		set
		{
			_Ret = value;
			RetHasVal = true;
		}
	}
		
		public bool RetSpecified
		{
			get
			{
				var tmpRetValue = this.Ret;
				return RetHasVal;
			}
		}
		
	private bool SkillIdHasVal = false;
	private bool RetHasVal = false;
}


}



namespace Shark
{
	
	/// <summary>
	/// Message number 114, same layout as the skill request above but with ShenTongId as the only
	/// member.
	/// </summary>
	[MessageAttribute(114)][ProtoContract]public class CG_UpgradeShenTongLevel_Ask
	{
			
			public int _ShenTongId;
	[ProtoMember(1, IsRequired = true)]public int ShenTongId
	{
		get {return _ShenTongId;}
		set
		{
			_ShenTongId = value;
			ShenTongIdHasVal = true;
		}
	}
		
		public bool ShenTongIdSpecified
		{
			get
			{
				var tmpShenTongIdValue = this.ShenTongId;
				return ShenTongIdHasVal;
			}
		}
		
	private bool ShenTongIdHasVal = false;
}


}



namespace Shark
{
	
	/// <summary>
	/// Message number 115; mirrors the skill result message with ShenTongId under tag 1 and Ret
	/// under tag 2.
	/// </summary>
	[MessageAttribute(115)][ProtoContract]public class GC_UpgradeShenTongLevel_Ret
	{
			
			public int _ShenTongId;
	[ProtoMember(1, IsRequired = true)]public int ShenTongId
	{
		get {return _ShenTongId;}
		set
		{
			_ShenTongId = value;
			ShenTongIdHasVal = true;
		}
	}
		
		public bool ShenTongIdSpecified
		{
			get
			{
				var tmpShenTongIdValue = this.ShenTongId;
				return ShenTongIdHasVal;
			}
		}
		
		public int _Ret;
	[ProtoMember(2, IsRequired = true)]public int Ret
	{
		get {return _Ret;}
		set
		{
			_Ret = value;
			RetHasVal = true;
		}
	}
		
		public bool RetSpecified
		{
			get
			{
				var tmpRetValue = this.Ret;
				return RetHasVal;
			}
		}
		
	private bool ShenTongIdHasVal = false;
	private bool RetHasVal = false;
}


}



namespace Shark
{
	
	/// <summary>
	/// Message number 116; two required ints under tags 1 and 2.
	/// </summary>
	[MessageAttribute(116)][ProtoContract]public class GC_Skill_Finish
	{
			
			public int _ObjId;
	[ProtoMember(1, IsRequired = true)]public int ObjId
	{
		get {return _ObjId;}
		set
		{
			_ObjId = value;
			ObjIdHasVal = true;
		}
	}
		
		public bool ObjIdSpecified
		{
			get
			{
				var tmpObjIdValue = this.ObjId;
				return ObjIdHasVal;
			}
		}
		
		/// <summary>
		/// The name is used as spelled; renaming it would change code that references the property
		/// but not the encoded bytes, which depend only on tag 2.
		/// </summary>
		public int _FininshType;
	[ProtoMember(2, IsRequired = true)]public int FininshType
	{
		get {return _FininshType;}
		set
		{
			_FininshType = value;
			FininshTypeHasVal = true;
		}
	}
		
		public bool FininshTypeSpecified
		{
			get
			{
				var tmpFininshTypeValue = this.FininshType;
				return FininshTypeHasVal;
			}
		}
		
	private bool ObjIdHasVal = false;
	private bool FininshTypeHasVal = false;
}


}



namespace Shark
{
	
	/// <summary>
	/// Message number 117; holds a repeated list plus one optional int, and is the only class here
	/// with a member that has no HasVal flag.
	/// </summary>
	[MessageAttribute(117)][ProtoContract]public class GC_UpdateCoolDown
	{
			
		/// <summary>
		/// The list is created empty at construction so callers can add to it without a null check;
		/// it has no Specified property, and an empty list contributes no entries to the encoded
		/// message.
		/// </summary>
		[ProtoMember(1, TypeName = "Shark.SMDCoolDownUnit")] public List<SMDCoolDownUnit> m_CdData = new List<SMDCoolDownUnit>();

			
			/// <summary>
			/// Optional under tag 2 and tracked by AutomaticStatuHasVal in the same way as every
			/// other scalar member.
			/// </summary>
			public int _AutomaticStatu;
	[ProtoMember(2, IsRequired = false)]public int AutomaticStatu
	{
		get {return _AutomaticStatu;}
		set
		{
			_AutomaticStatu = value;
			AutomaticStatuHasVal = true;
		}
	}
		
		public bool AutomaticStatuSpecified
		{
			get
			{
				var tmpAutomaticStatuValue = this.AutomaticStatu;
				return AutomaticStatuHasVal;
			}
		}
		
	private bool AutomaticStatuHasVal = false;
}


}
