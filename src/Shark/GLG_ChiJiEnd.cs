/*
 * Carries four required numeric fields and one optional string, PlayerInternalIp, under protobuf
 * numbers 1 to 5. Each property's setter stores the value and raises a private flag. The Specified
 * properties read those flags and add a null test that only matters for the string.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1127)]
	[global::ProtoBuf.ProtoContract()]
	public class GLG_ChiJiEnd
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long PlayerGuid
		{
			get { return _PlayerGuid; }
			set{ _PlayerGuid = value; PlayerGuidHasVal = true;}
		}
		public bool PlayerGuidSpecified
		{
			get { return PlayerGuid != null && PlayerGuidHasVal; }
		}
		private bool PlayerGuidHasVal = false;
		/// <summary>
		/// Assigning _PlayerGuid directly leaves PlayerGuidHasVal false, so PlayerGuidSpecified
		/// reports false.
		/// </summary>
		public long _PlayerGuid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public string PlayerInternalIp
		{
			get { return _PlayerInternalIp; }
			set{ _PlayerInternalIp = value; PlayerInternalIpHasVal = true;}
		}
		public bool PlayerInternalIpSpecified
		{
			// A null string fails here even after assignment, so PlayerInternalIpSpecified needs
			// both a set and a non-null value.
			get { return PlayerInternalIp != null && PlayerInternalIpHasVal; }
		}
		private bool PlayerInternalIpHasVal = false;
		public string _PlayerInternalIp;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int KillCount
		{
			get { return _KillCount; }
			set{ _KillCount = value; KillCountHasVal = true;}
		}
		public bool KillCountSpecified
		{
			get { return KillCount != null && KillCountHasVal; }
		}
		private bool KillCountHasVal = false;
		public int _KillCount;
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
		public long Time
		{
			get { return _Time; }
			set{ _Time = value; TimeHasVal = true;}
		}
		public bool TimeSpecified
		{
			get { return Time != null && TimeHasVal; }
		}
		private bool TimeHasVal = false;
		public long _Time;
	}
}
