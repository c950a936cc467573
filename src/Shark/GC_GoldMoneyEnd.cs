/*
 * Defines message 1414 with two required ints, ItemId as field 1 and ItemNum as field 2, each with
 * its own set flag.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1414)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GoldMoneyEnd
    {
        public int _ItemId;
        public int _ItemNum;
        /// <summary>
        /// protobuf-net writes required members even when they are zero, so both tags appear in
        /// every serialized message.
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
            
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemNum
        {
            get { return _ItemNum; }
            set {
                _ItemNum = value;
                this.ItemNumHasVal = true;
            }
        }
        /// <summary>
        /// Like ItemIdSpecified, this shows only whether the setter ran, not whether ItemNum is
        /// nonzero.
        /// </summary>
        public bool ItemNumSpecified{
            get{
                var v = this.ItemNum;
                return this.ItemNumHasVal;
            }
        }
        bool ItemNumHasVal = false;
    }
}
