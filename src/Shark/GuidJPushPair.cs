/*
 * Pairs a long Charguid with a string JPushId as a protobuf-net contract under tags 1 and 2. Each
 * setter flags its value as assigned for the matching Specified property.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)1923)]
	[global::ProtoBuf.ProtoContract()]
	public class GuidJPushPair
	{
		public long _Charguid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Charguid
		{
			get { return _Charguid; }
			set 
			{ 
				 _Charguid = value;
				 CharguidHasVal = true;
			}
		}
		public bool CharguidSpecified
		 {
			 get { var tmp = Charguid; return CharguidHasVal; }
		 }

		public string _JPushId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string JPushId
		{
			get { return _JPushId; }
			set 
			{ 
				 _JPushId = value;
				 JPushIdHasVal = true;
			}
		}
		public bool JPushIdSpecified
		 {
			 // Assigning null still sets the flag, but the null check keeps JPushIdSpecified false
			 // until a non-null string is stored.
			 get { return JPushId != null && JPushIdHasVal; }
		 }

		private bool CharguidHasVal = false;
		private bool JPushIdHasVal = false;
	}
}
