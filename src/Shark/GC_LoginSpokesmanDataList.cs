/*
 * Defines message 1411, whose one member is a repeated list of ints in field 1.
 */
using System.Collections.Generic;
namespace Shark
{
    [global::MessageAttribute((ushort)1411)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_LoginSpokesmanDataList
    {
        /// <summary>
        /// The list is not marked packed, so each int is written as its own tagged varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"SpokesmanDataList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> SpokesmanDataList = new global::System.Collections.Generic.List<int>();
    }
}
