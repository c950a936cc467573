/*
 * Carries message 1402 with one optional int, TipsID, in field 1.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1402)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_HotFixTipsTest
    {
        public int _TipsID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TipsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TipsID
        {
            get { return _TipsID; }
            set {
                _TipsID = value;
                this.TipsIDHasVal = true;
            }
        }
        public bool TipsIDSpecified{
            get{
                var v = this.TipsID;
                // Reports only whether the setter has run, so a TipsID assigned as 0 still returns
                // true here.
                return this.TipsIDHasVal;
            }
        }
        bool TipsIDHasVal = false;
    }
}
