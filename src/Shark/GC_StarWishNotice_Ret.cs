/*
 * Carries message 1399 with GlobalList, a repeated list of StarWishNotice entries, in field 1.
 */
using System.Collections.Generic;
namespace Shark
{
    [global::MessageAttribute((ushort)1399)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_StarWishNotice_Ret
    {
        /// <summary>
        /// The list starts empty, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"GlobalList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Shark.StarWishNotice> GlobalList = new global::System.Collections.Generic.List<Shark.StarWishNotice>();
    }
}
