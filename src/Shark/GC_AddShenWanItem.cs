/*
 * Defines message 1432, whose only member is a repeated field 1 of SMDShenWangEquip entries.
 */
using System.Collections.Generic;
namespace Shark
{
    [global::MessageAttribute((ushort)1432)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_AddShenWanItem
    {
        /// <summary>
        /// The list starts empty rather than null, so callers can Add to it without a check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"ShenWangEquipList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Shark.SMDShenWangEquip> ShenWangEquipList = new global::System.Collections.Generic.List<Shark.SMDShenWangEquip>();
    }
}
