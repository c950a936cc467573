/*
 * Serializes message 1397 with repeated int lists ItemId and ItemCount (fields 1 and 2), a
 * required int RetType (field 3), and repeated lists of SMDEquipItem and SMDStarWishBottleData
 * (fields 4 and 5). Only RetType has a set flag and a Specified property. The lists are public
 * fields that start empty.
 */
using System.Collections.Generic;
namespace Shark
{
    [global::MessageAttribute((ushort)1397)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_StarWish_Ret
    {
        /// <summary>
        /// ItemId and ItemCount are separate repeated fields, and nothing here checks that they
        /// have the same length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> ItemId = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// This list is not packed, so each count goes on the wire as its own tagged varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"ItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> ItemCount = new global::System.Collections.Generic.List<int>();
        public int _RetType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RetType
        {
            get { return _RetType; }
            set {
                _RetType = value;
                this.RetTypeHasVal = true;
            }
        }
        public bool RetTypeSpecified{
            get{
                var v = this.RetType;
                return this.RetTypeHasVal;
            }
        }
        bool RetTypeHasVal = false;
            
        [global::ProtoBuf.ProtoMember(4, Name=@"EquipItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Shark.SMDEquipItem> EquipItem = new global::System.Collections.Generic.List<Shark.SMDEquipItem>();
        [global::ProtoBuf.ProtoMember(5, Name=@"StarWishBottleData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Shark.SMDStarWishBottleData> StarWishBottleData = new global::System.Collections.Generic.List<Shark.SMDStarWishBottleData>();
    }
}
