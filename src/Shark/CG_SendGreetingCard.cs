/*
 * Serializes message 1416 with two required members, a long ReceiverGuid as field 1 and a string
 * Content as field 2. Each is paired with a set flag that a Specified property reports.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1416)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_SendGreetingCard
    {
        public long _ReceiverGuid;
        public string _Content;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ReceiverGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ReceiverGuid
        {
            get { return _ReceiverGuid; }
            set {
                _ReceiverGuid = value;
                this.ReceiverGuidHasVal = true;
            }
        }
        public bool ReceiverGuidSpecified{
            get{
                var v = this.ReceiverGuid;
                return this.ReceiverGuidHasVal;
            }
        }
        bool ReceiverGuidHasVal = false;
            
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Content
        {
            get { return _Content; }
            set {
                _Content = value;
                this.ContentHasVal = true;
            }
        }
        public bool ContentSpecified{
            get{
                var v = this.Content;
                // Unlike the numeric checks, this one also needs a non-null string. Assigning
                // Content = null sets the flag but still gives false, while an empty string gives
                // true.
                return v != null && this.ContentHasVal;
            }
        }
        bool ContentHasVal = false;
    }
}
