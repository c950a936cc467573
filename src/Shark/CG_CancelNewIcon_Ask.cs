/*
 * Defines request message 1289 with one required int, MFId at field 1, tracked by a set-flag that
 * MFIdSpecified exposes to protobuf-net.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1289)]
	[global::ProtoBuf.ProtoContract]
	public class CG_CancelNewIcon_Ask
	{
		private bool MFIdHasVal = false;

		public int _MFId;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int MFId
		{
			get
			{
				return _MFId;
			}
			set
			{
				_MFId = value;
				MFIdHasVal = true;
			}
		}

		public bool MFIdSpecified
		{
			get
			{
				_ = MFId;
				return MFIdHasVal;
			}
		}
	}
}
