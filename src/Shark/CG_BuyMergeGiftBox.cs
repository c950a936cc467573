/*
 * Holds the protobuf-net contract for message 1430: one required int, nRetType, written as field
 * 1.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1430)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_BuyMergeGiftBox
    {
        public int _nRetType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nRetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRetType
        {
            get { return _nRetType; }
            set {
                _nRetType = value;
                // Marks the field as set. Assigning 0 still makes nRetTypeSpecified true, but
                // writing _nRetType directly leaves it false.
                this.nRetTypeHasVal = true;
            }
        }
        public bool nRetTypeSpecified{
            get{
                var v = this.nRetType;
                return this.nRetTypeHasVal;
            }
        }
        bool nRetTypeHasVal = false;
    }
}
