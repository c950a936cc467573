/*
 * Pairs a list of SMDSevenStartLevelUpData submessages with a plain integer list as one
 * protobuf-net message. Both lists start empty, and neither length is checked against the other.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
	[MessageAttribute(2059)] 
		[ProtoBuf.ProtoContract()]
	public  class SMDSevenStartData
	{
        [global::ProtoBuf.ProtoMember(1, Name=@"SevenStartLevelData", TypeName="Shark.SMDSevenStartLevelUpData")]
        public  List<global::Shark.SMDSevenStartLevelUpData> SevenStartLevelData = new List<global::Shark.SMDSevenStartLevelUpData>();
        [global::ProtoBuf.ProtoMember(2, Name=@"SevenStartList", TypeName="Shark.int")]
        public  List<global::System.Int32> SevenStartList = new List<int>();
        
	}
}
