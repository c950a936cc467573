/*
 * Holds five required protobuf fields, four numeric and one bool, each behind a property whose
 * setter also raises a private has-value flag. The Specified properties expose these flags. A
 * field whose setter was never called therefore reports as unspecified, even though its backing
 * field holds the default 0 or false.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1137)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_ShowChiJiEndPanel
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Stage
		{
			get { return _Stage; }
			set{ _Stage = value; StageHasVal = true;}
		}
		public bool StageSpecified
		{
			get { return Stage != null && StageHasVal; }
		}
		private bool StageHasVal = false;
		public int _Stage;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long StartTime
		{
			get { return _StartTime; }
			set{ _StartTime = value; StartTimeHasVal = true;}
		}
		public bool StartTimeSpecified
		{
			get { return StartTime != null && StartTimeHasVal; }
		}
		private bool StartTimeHasVal = false;
		public long _StartTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int KillNum
		{
			get { return _KillNum; }
			set{ _KillNum = value; KillNumHasVal = true;}
		}
		public bool KillNumSpecified
		{
			get { return KillNum != null && KillNumHasVal; }
		}
		private bool KillNumHasVal = false;
		public int _KillNum;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int Rank
		{
			get { return _Rank; }
			set{ _Rank = value; RankHasVal = true;}
		}
		public bool RankSpecified
		{
			get { return Rank != null && RankHasVal; }
		}
		private bool RankHasVal = false;
		public int _Rank;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public bool bFlag
		{
			get { return _bFlag; }
			set{ _bFlag = value; bFlagHasVal = true;}
		}
		public bool bFlagSpecified
		{
			// For a bool the null check never fails, so this equals bFlagHasVal, and setting false
			// still yields true.
			get { return bFlag != null && bFlagHasVal; }
		}
		private bool bFlagHasVal = false;
		public bool _bFlag;
	}
}
