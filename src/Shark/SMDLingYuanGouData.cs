/*
 * Wraps a list of SMDLingYuanGou entries, empty on construction, as a single protobuf-net message.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
	[MessageAttribute(2048)] 
		[ProtoBuf.ProtoContract()]
	public  class SMDLingYuanGouData
	{
        [global::ProtoBuf.ProtoMember(1, Name=@"data", TypeName="Shark.SMDLingYuanGou")]
        public  List<global::Shark.SMDLingYuanGou> data = new List<global::Shark.SMDLingYuanGou>();
        
	}
}
