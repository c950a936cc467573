/*
 * Protobuf-net message 94 carrying an object id and a float MoveSpeed, both required. Each setter
 * stores the value and marks a private flag, and the Specified getters return those flags, so a
 * value written to _ObjId or _MoveSpeed directly stays unmarked.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)94)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_MoveSpeedChange
	{

		public GC_MoveSpeedChange() {}
	
		public int _ObjId = default(int);
		private bool ObjIdHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ObjId
		{
			get {return _ObjId;}
			set 
			{
				_ObjId = value;
				ObjIdHasVal = true;
			}
		}
		public bool ObjIdSpecified
		{
			get { _ = ObjId; return ObjIdHasVal;}
		} 
	
	
		public float _MoveSpeed = default(float);
		private bool MoveSpeedHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public float MoveSpeed
		{
			get {return _MoveSpeed;}
			set 
			{
				_MoveSpeed = value;
				MoveSpeedHasVal = true;
			}
		}
		public bool MoveSpeedSpecified
		{
			get { _ = MoveSpeed; return MoveSpeedHasVal;}
		} 
	
	}
}
