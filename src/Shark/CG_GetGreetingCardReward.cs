/*
 * Carries message 1423 with one required int named type, in lower case, as field 1.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1423)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_GetGreetingCardReward
    {
        public int _type;
        /// <summary>
        /// The Name string gives protobuf-net the field name "type", but the wire itself carries
        /// only tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set {
                _type = value;
                this.typeHasVal = true;
            }
        }
        public bool typeSpecified{
            get{
                var v = this.type;
                return this.typeHasVal;
            }
        }
        bool typeHasVal = false;
    }
}
