/*
 * Reports four required long values in protobuf fields 1 to 4, each behind a property that stores
 * the value and sets a private flag read by its Specified counterpart. A newly built instance
 * reports all four as unspecified until each setter has been called.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1130)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_ChiJiPlayerDie
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long DiePlayerGuild
		{
			get { return _DiePlayerGuild; }
			set{ _DiePlayerGuild = value; DiePlayerGuildHasVal = true;}
		}
		public bool DiePlayerGuildSpecified
		{
			// Because long is a value type, the null check always passes, and only
			// DiePlayerGuildHasVal decides the result.
			get { return DiePlayerGuild != null && DiePlayerGuildHasVal; }
		}
		private bool DiePlayerGuildHasVal = false;
		public long _DiePlayerGuild;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long KillPlayerGuid
		{
			get { return _KillPlayerGuid; }
			set{ _KillPlayerGuid = value; KillPlayerGuidHasVal = true;}
		}
		public bool KillPlayerGuidSpecified
		{
			get { return KillPlayerGuid != null && KillPlayerGuidHasVal; }
		}
		private bool KillPlayerGuidHasVal = false;
		/// <summary>
		/// Public backing fields like this one can be written without touching their flag.
		/// </summary>
		public long _KillPlayerGuid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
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
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public long FirstKillGuid
		{
			get { return _FirstKillGuid; }
			set{ _FirstKillGuid = value; FirstKillGuidHasVal = true;}
		}
		public bool FirstKillGuidSpecified
		{
			get { return FirstKillGuid != null && FirstKillGuidHasVal; }
		}
		private bool FirstKillGuidHasVal = false;
		public long _FirstKillGuid;
	}
}
