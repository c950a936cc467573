/*
 * Carries message 1403 with one optional int, TipsID, in field 1, the same shape as message 1402.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1403)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_HotFixTipsTest
    {
        public int _TipsID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TipsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TipsID
        {
            get { return _TipsID; }
            set {
                _TipsID = value;
                // Only this setter raises the flag, so a direct _TipsID write leaves
                // TipsIDSpecified false.
                this.TipsIDHasVal = true;
            }
        }
        public bool TipsIDSpecified{
            get{
                var v = this.TipsID;
                return this.TipsIDHasVal;
            }
        }
        bool TipsIDHasVal = false;
    }
}
