/*
 * Pairs an int Id with a long ExpireTime as a protobuf-net contract under tags 1 and 2. Setters
 * flag assignment, so an ExpireTime of 0 set explicitly reads as specified while one never set
 * does not.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)1913)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDPetExpireData
	{
		public int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set 
			{ 
				 _Id = value;
				 IdHasVal = true;
			}
		}
		public bool IdSpecified
		 {
			 get { var tmp = Id; return IdHasVal; }
		 }

		public long _ExpireTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long ExpireTime
		{
			get { return _ExpireTime; }
			set 
			{ 
				 _ExpireTime = value;
				 ExpireTimeHasVal = true;
			}
		}
		public bool ExpireTimeSpecified
		 {
			 get { var tmp = ExpireTime; return ExpireTimeHasVal; }
		 }

		private bool IdHasVal = false;
		private bool ExpireTimeHasVal = false;
	}
}
