/*
 * Protobuf message with three required ints, MissionID, QualityType and Ret, at fields 1 to 3.
 * Each uses the same pattern: a public backing field, a property whose setter also sets a private
 * HasVal flag, and a Specified property that reports that flag.
 */
using ProtoBuf;

namespace Shark
{
	[Message(69)]
	[ProtoContract]
	public class GC_ACCEPTMISSION_RET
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
		
		private bool QualityTypeHasVal = false;
		public int _QualityType;
		[ProtoMember(2, IsRequired = true)]
		public int QualityType
		{
			get { return _QualityType; }
			set { _QualityType = value; QualityTypeHasVal = true; }
		}

		public bool QualityTypeSpecified
		{
			get { var val = this.QualityType; return QualityTypeHasVal; }
		}
		
		private bool RetHasVal = false;
		/// <summary>
		/// A fresh instance has Ret 0 with RetSpecified false.
		/// </summary>
		public int _Ret;
		[ProtoMember(3, IsRequired = true)]
		public int Ret
		{
			get { return _Ret; }
			set { _Ret = value; RetHasVal = true; }
		}

		public bool RetSpecified
		{
			get { var val = this.Ret; return RetHasVal; }
		}
		

		public GC_ACCEPTMISSION_RET()
		{
		}
	}
}
