/*
 * Holds a two-field protobuf-net message, both fields required: a session string and an int
 * result, each with a flag its setter raises and a Specified property that reports it.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)873)]
	[global::ProtoBuf.ProtoContract()]
	public  class LG_ApplySoloMatch_Ret
	{
		public LG_ApplySoloMatch_Ret() {}
		
		private bool SessionHasVal = false;
		public string _Session;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public string Session
		{
			get { return _Session; }
			set { _Session = value; SessionHasVal = true;}
		}
		public bool SessionSpecified
		{
			// A null Session reads as unspecified even after it was assigned.
			get { object unused = this.Session; return (null!=Session) && SessionHasVal; }
		}
		private bool ResultHasVal = false;
		public int _Result;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int Result
		{
			get { return _Result; }
			set { _Result = value; ResultHasVal = true; }
		}
		public bool ResultSpecified
		{
			get { object unused = this.Result; return ResultHasVal; }
		}
	}
}
