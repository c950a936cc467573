/*
 * Carries message 1421 as a protobuf-net contract with a single required int, Guid, encoded as a
 * varint in field 1.
 */
using System;
namespace Shark
{
    [global::MessageAttribute((ushort)1421)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_CheckGreetingCard
    {
        public int _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Guid
        {
            get { return _Guid; }
            set {
                _Guid = value;
                this.GuidHasVal = true;
            }
        }
        public bool GuidSpecified{
            get{
                var v = this.Guid;
                // Returns only the set flag and ignores the value read into v, so Guid = 0 still
                // counts as specified.
                return this.GuidHasVal;
            }
        }
        bool GuidHasVal = false;
    }
}
