/*
 * Protobuf message with one required int, MissionID; its setter records that a value was assigned,
 * and MissionIDSpecified reports that flag.
 */
using ProtoBuf;

namespace Shark
{
	[Message(68)]
	[ProtoContract]
	public class CG_ACCEPTMISSION
	{
		
		private bool MissionIDHasVal = false;
		public int _MissionID;
		[ProtoMember(1, IsRequired = true)]
		public int MissionID
		{
			get { return _MissionID; }
			set { _MissionID = value; MissionIDHasVal = true; }
		}

		public bool MissionIDSpecified
		{
			get { var val = this.MissionID; return MissionIDHasVal; }
		}
		

		public CG_ACCEPTMISSION()
		{
		}
	}
}
