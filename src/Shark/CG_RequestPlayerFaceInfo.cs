/*
 * Defines message 1408 for protobuf-net, holding one required long, Guid, in field 1.
 */
using System;
namespace Shark
{
    [global::MessageAttribute((ushort)1408)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestPlayerFaceInfo
    {
        public long _Guid;
        /// <summary>
        /// As a long with TwosComplement, this is written as a varint: small positive ids take few
        /// bytes and negatives take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Guid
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
                return this.GuidHasVal;
            }
        }
        bool GuidHasVal = false;
    }
}
