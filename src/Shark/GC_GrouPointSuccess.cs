/*
 * Holds message 1415 with one required int, GrouPointId, in field 1.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1415)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GrouPointSuccess
    {
        public int _GrouPointId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"GrouPointId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GrouPointId
        {
            get { return _GrouPointId; }
            set {
                _GrouPointId = value;
                // The flag goes true on any assignment, including 0, and no member clears it, so
                // GrouPointIdSpecified stays true from then on.
                this.GrouPointIdHasVal = true;
            }
        }
        public bool GrouPointIdSpecified{
            get{
                var v = this.GrouPointId;
                return this.GrouPointIdHasVal;
            }
        }
        bool GrouPointIdHasVal = false;
    }
}
