/*
 * Holds message 1429 with one required int, nTabId, in field 1.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1429)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_BuyMergeGiftBox
    {
        public int _nTabId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nTabId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTabId
        {
            get { return _nTabId; }
            set {
                _nTabId = value;
                this.nTabIdHasVal = true;
            }
        }
        public bool nTabIdSpecified{
            get{
                var v = this.nTabId;
                // Returns the flag alone, so nTabId = 0 set through the property still counts as
                // specified.
                return this.nTabIdHasVal;
            }
        }
        bool nTabIdHasVal = false;
    }
}
