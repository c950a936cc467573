/*
 * Defines message 1412 for protobuf-net, carrying one required int, ChooseType, in field 1.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1412)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ChooseGoldMoney
    {
        public int _ChooseType;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it holds 0, so a zero
        /// ChooseType still appears on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ChooseType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ChooseType
        {
            get { return _ChooseType; }
            set {
                _ChooseType = value;
                this.ChooseTypeHasVal = true;
            }
        }
        public bool ChooseTypeSpecified{
            get{
                var v = this.ChooseType;
                return this.ChooseTypeHasVal;
            }
        }
        bool ChooseTypeHasVal = false;
    }
}
