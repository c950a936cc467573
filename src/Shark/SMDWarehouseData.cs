/*
 * Holds a protobuf-net message whose only member is a repeated list of strings under tag 1,
 * initialized empty so it is never null after construction.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [global::MessageAttribute((ushort)1937)]
	[global::ProtoBuf.ProtoContract()]
	public  class SMDWarehouseData 
	{
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.string")]
		public  global::System.Collections.Generic.List<string> Name = new global::System.Collections.Generic.List<string>();
	}
}
