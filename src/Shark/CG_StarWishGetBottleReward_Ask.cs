/*
 * Defines message 1400 for protobuf-net with three required ints: ItemId as field 1, ItemCount as
 * field 2 and BottleID as field 3. Each has a public backing field, a property whose setter raises
 * a private flag, and a Specified property that reports that flag. The flags are independent, so
 * setting ItemId and BottleID leaves ItemCountSpecified false.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1400)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_StarWishGetBottleReward_Ask
    {
        public int _ItemId;
        public int _ItemCount;
        public int _BottleID;
        /// <summary>
        /// IsRequired applies to each member, so protobuf-net writes all three tags even when their
        /// values are 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemId
        {
            get { return _ItemId; }
            set {
                _ItemId = value;
                this.ItemIdHasVal = true;
            }
        }
        public bool ItemIdSpecified{
            get{
                var v = this.ItemId;
                return this.ItemIdHasVal;
            }
        }
        bool ItemIdHasVal = false;
            
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemCount
        {
            get { return _ItemCount; }
            set {
                // No range check is made here, so a negative count is kept and sent as a ten-byte
                // varint.
                _ItemCount = value;
                this.ItemCountHasVal = true;
            }
        }
        public bool ItemCountSpecified{
            get{
                var v = this.ItemCount;
                return this.ItemCountHasVal;
            }
        }
        bool ItemCountHasVal = false;
            
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"BottleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BottleID
        {
            get { return _BottleID; }
            set {
                _BottleID = value;
                this.BottleIDHasVal = true;
            }
        }
        public bool BottleIDSpecified{
            get{
                var v = this.BottleID;
                return this.BottleIDHasVal;
            }
        }
        bool BottleIDHasVal = false;
    }
}
