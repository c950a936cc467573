/*
 * Protobuf message carrying one required int, MissionID; assigning through the property sets the
 * flag that MissionIDSpecified returns, even when the value is zero.
 */
using ProtoBuf;

namespace Shark
{
	[Message(70)]
	[ProtoContract]
	public class CG_COMPLETEMISSION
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
		

		public CG_COMPLETEMISSION()
		{
		}
	}
}
