/*
 * Defines message 1394 for protobuf-net, holding one optional int, RedPackageIndex, in field 1.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1394)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_GetRedPackage
    {
        public int _RedPackageIndex;
        /// <summary>
        /// GC_GetRedPackage also carries a RedPackageIndex, but there it is field 4 rather than 1,
        /// because each message numbers its own tags.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"RedPackageIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RedPackageIndex
        {
            get { return _RedPackageIndex; }
            set {
                _RedPackageIndex = value;
                this.RedPackageIndexHasVal = true;
            }
        }
        public bool RedPackageIndexSpecified{
            get{
                var v = this.RedPackageIndex;
                return this.RedPackageIndexHasVal;
            }
        }
        bool RedPackageIndexHasVal = false;
    }
}
