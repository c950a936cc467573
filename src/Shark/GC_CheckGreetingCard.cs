/*
 * Carries message 1422 with one required int, Guid, in field 1, the same layout as message 1421.
 */
using System;
namespace Shark
{
    [global::MessageAttribute((ushort)1422)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_CheckGreetingCard
    {
        public int _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Guid
        {
            get { return _Guid; }
            set {
                _Guid = value;
                // Only the property raises this flag, so the public _Guid field can change without
                // touching it.
                this.GuidHasVal = true;
            }
        }
        public bool GuidSpecified{
            get{
                var v = this.Guid;
                return this.GuidHasVal;
            }
        }
        bool GuidHasVal = false;
    }
}
