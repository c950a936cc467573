/*
 * Carries one required int, RoomId; RoomIdSpecified becomes true once the RoomId setter runs,
 * including for 0.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1136)]
	[global::ProtoBuf.ProtoContract()]
	public class GL_ChiJiGameStart
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int RoomId
		{
			get { return _RoomId; }
			set{ _RoomId = value; RoomIdHasVal = true;}
		}
		public bool RoomIdSpecified
		{
			get { return RoomId != null && RoomIdHasVal; }
		}
		private bool RoomIdHasVal = false;
		public int _RoomId;
	}
}
