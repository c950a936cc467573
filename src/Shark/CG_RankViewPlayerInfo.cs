/*
 * Holds two optional protobuf fields, a long and an int, each behind a property whose setter also
 * raises a private flag, so a zero set on purpose can be told apart from one never set.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1145)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_RankViewPlayerInfo
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public long guid
		{
			get { return _guid; }
			set{ _guid = value; guidHasVal = true;}
		}
		public bool guidSpecified
		{
			// For a long the null test always passes, so this result equals guidHasVal.
			get { return guid != null && guidHasVal; }
		}
		private bool guidHasVal = false;
		public long _guid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int rankId
		{
			get { return _rankId; }
			set{ _rankId = value; rankIdHasVal = true;}
		}
		public bool rankIdSpecified
		{
			get { return rankId != null && rankIdHasVal; }
		}
		private bool rankIdHasVal = false;
		public int _rankId;
	}
}
