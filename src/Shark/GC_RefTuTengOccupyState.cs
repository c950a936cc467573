/*
 * Holds message 1427 with a repeated list of TuTengOccupyStateData entries in field 1, each
 * written as a nested message.
 */
using System.Collections.Generic;
namespace Shark
{
    [global::MessageAttribute((ushort)1427)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_RefTuTengOccupyState
    {
        /// <summary>
        /// The list starts empty, and entries keep their list order on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"TuTengDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Shark.TuTengOccupyStateData> TuTengDataList = new global::System.Collections.Generic.List<Shark.TuTengOccupyStateData>();
    }
}
