/*
 * Holds a protobuf-net message with a required long character id and an optional int room number,
 * numbered 1 and 2 just as the same names are in GL_CreateBattle_Ret.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)875)]
	[global::ProtoBuf.ProtoContract()]
	public  class LG_CreateBattle
	{
		public LG_CreateBattle() {}
		
		private bool CharguidHasVal = false;
		public long _Charguid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long Charguid
		{
			get { return _Charguid; }
			set { _Charguid = value; CharguidHasVal = true; }
		}
		public bool CharguidSpecified
		{
			get { object unused = this.Charguid; return CharguidHasVal; }
		}
		private bool RoomIdHasVal = false;
		public int _RoomId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int RoomId
		{
			get { return _RoomId; }
			set { _RoomId = value; RoomIdHasVal = true; }
		}
		public bool RoomIdSpecified
		{
			// Assigning RoomId = 0 makes this true; it is false only before any assignment.
			get { object unused = this.RoomId; return RoomIdHasVal; }
		}
	}
}
