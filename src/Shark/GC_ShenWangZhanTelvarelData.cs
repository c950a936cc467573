/*
 * Wraps message 1431 around one optional SMDShenWangZhanTelvarelData object in field 1, with a
 * flag that records whether its setter ran.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1431)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ShenWangZhanTelvarelData
    {
        public Shark.SMDShenWangZhanTelvarelData _ShenWangZhanTelvarelData;
        /// <summary>
        /// As a nested message type with DataFormat.Default, this is written as a length-prefixed
        /// submessage.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ShenWangZhanTelvarelData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Shark.SMDShenWangZhanTelvarelData ShenWangZhanTelvarelData
        {
            get { return _ShenWangZhanTelvarelData; }
            set {
                _ShenWangZhanTelvarelData = value;
                this.ShenWangZhanTelvarelDataHasVal = true;
            }
        }
        /// <summary>
        /// Needs both a non-null value and the setter having run. If this is false,
        /// ShenWangZhanTelvarelData may be null.
        /// </summary>
        public bool ShenWangZhanTelvarelDataSpecified{
            get{
                var v = this.ShenWangZhanTelvarelData;
                return v != null && this.ShenWangZhanTelvarelDataHasVal;
            }
        }
        /// <summary>
        /// Only the setter raises this flag, so a direct _ShenWangZhanTelvarelData write leaves the
        /// Specified check false even when the object is non-null.
        /// </summary>
        bool ShenWangZhanTelvarelDataHasVal = false;
    }
}
