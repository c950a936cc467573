/*
 * Holds two long identifiers, MyGuid and FriendGuid, as a protobuf-net contract under tags 1 and
 * 2. Each setter records that its value was assigned, and the matching Specified property reports
 * that record.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)1924)]
	[global::ProtoBuf.ProtoContract()]
	public class FriendPushPair
	{
		/// <summary>
		/// Writing this public field directly skips the setter, so MyGuidSpecified stays false; the
		/// same holds for _FriendGuid.
		/// </summary>
		public long _MyGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long MyGuid
		{
			get { return _MyGuid; }
			set 
			{ 
				 _MyGuid = value;
				 MyGuidHasVal = true;
			}
		}
		public bool MyGuidSpecified
		 {
			 get { var tmp = MyGuid; return MyGuidHasVal; }
		 }

		public long _FriendGuid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long FriendGuid
		{
			get { return _FriendGuid; }
			set 
			{ 
				 _FriendGuid = value;
				 FriendGuidHasVal = true;
			}
		}
		public bool FriendGuidSpecified
		 {
			 get { var tmp = FriendGuid; return FriendGuidHasVal; }
		 }

		private bool MyGuidHasVal = false;
		private bool FriendGuidHasVal = false;
	}
}
