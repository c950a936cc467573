/*
 * Protobuf message with two required ints, MissionID at field 1 and Ret at field 2, each paired
 * with a flag set by its setter and exposed through a Specified property.
 */
using ProtoBuf;

namespace Shark
{
	[Message(72)]
	[ProtoContract]
	public class GC_COMPLETEMISSION_RET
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
		
		private bool RetHasVal = false;
		/// <summary>
		/// Unset, Ret reads 0.
		/// </summary>
		public int _Ret;
		[ProtoMember(2, IsRequired = true)]
		public int Ret
		{
			get { return _Ret; }
			set { _Ret = value; RetHasVal = true; }
		}

		public bool RetSpecified
		{
			get { var val = this.Ret; return RetHasVal; }
		}
		

		public GC_COMPLETEMISSION_RET()
		{
		}
	}
}
