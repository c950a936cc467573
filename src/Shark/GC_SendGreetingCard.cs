/*
 * Defines message 1417 with one optional int, RetType, in field 1.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1417)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SendGreetingCard
    {
        public int _RetType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"RetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RetType
        {
            get { return _RetType; }
            set {
                _RetType = value;
                // RetType = 0 still raises the flag, so RetTypeSpecified shows that a value was
                // assigned even when that value equals 0.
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
    }
}
