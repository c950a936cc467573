/*
 * Protobuf message with two required ints, Kind at field 1 and MissionID at field 2; each property
 * setter flips its own private flag, which the matching Specified property reads back.
 */
using ProtoBuf;

namespace Shark
{
	[Message(71)]
	[ProtoContract]
	public class CG_COMPLETE_DAILYMISSION
	{
		
		private bool KindHasVal = false;
		public int _Kind;
		[ProtoMember(1, IsRequired = true)]
		public int Kind
		{
			get { return _Kind; }
			set { _Kind = value; KindHasVal = true; }
		}

		public bool KindSpecified
		{
			get { var val = this.Kind; return KindHasVal; }
		}
		
		private bool MissionIDHasVal = false;
		/// <summary>
		/// Writing _MissionID directly skips the flag.
		/// </summary>
		public int _MissionID;
		[ProtoMember(2, IsRequired = true)]
		public int MissionID
		{
			get { return _MissionID; }
			set { _MissionID = value; MissionIDHasVal = true; }
		}

		public bool MissionIDSpecified
		{
			get { var val = this.MissionID; return MissionIDHasVal; }
		}
		

		public CG_COMPLETE_DAILYMISSION()
		{
		}
	}
}
