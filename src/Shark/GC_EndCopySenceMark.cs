/*
 * Defines message 1303 with one required 64-bit CharGuid at field 1; its setter flags assignment
 * in the same way as the int members in the other messages.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1303)]
	[global::ProtoBuf.ProtoContract]
	public class GC_EndCopySenceMark
	{
		private bool CharGuidHasVal = false;

		public long _CharGuid;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long CharGuid
		{
			get
			{
				return _CharGuid;
			}
			set
			{
				_CharGuid = value;
				CharGuidHasVal = true;
			}
		}

		public bool CharGuidSpecified
		{
			get
			{
				_ = CharGuid;
				return CharGuidHasVal;
			}
		}
	}
}
