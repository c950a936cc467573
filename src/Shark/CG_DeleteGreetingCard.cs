/*
 * Defines message 1419 for protobuf-net, holding one required int, Guid, in field 1.
 */
using System;
namespace Shark
{
    [global::MessageAttribute((ushort)1419)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_DeleteGreetingCard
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
                return this.GuidHasVal;
            }
        }
        /// <summary>
        /// Starts false and only the Guid setter turns it on. Nothing here resets it, so once set
        /// the flag stays set.
        /// </summary>
        bool GuidHasVal = false;
    }
}
