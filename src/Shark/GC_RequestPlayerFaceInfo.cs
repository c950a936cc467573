/*
 * Serializes message 1409 with two required members, a long Guid as field 1 and an
 * SMDKneadFaceFinalData object as field 2, each with its own set flag.
 */
using System;
namespace Shark
{
    [global::MessageAttribute((ushort)1409)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_RequestPlayerFaceInfo
    {
        public long _Guid;
        public Shark.SMDKneadFaceFinalData _KneadFaceFinalData;
        /// <summary>
        /// Guid is a long here, as it is in message 1408, so both messages use the same id width.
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
            
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"KneadFaceFinalData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Shark.SMDKneadFaceFinalData KneadFaceFinalData
        {
            get { return _KneadFaceFinalData; }
            set {
                _KneadFaceFinalData = value;
                this.KneadFaceFinalDataHasVal = true;
            }
        }
        public bool KneadFaceFinalDataSpecified{
            get{
                var v = this.KneadFaceFinalData;
                // Needs a non-null object as well as the flag, so KneadFaceFinalData = null
                // reports false even though the setter ran.
                return v != null && this.KneadFaceFinalDataHasVal;
            }
        }
        bool KneadFaceFinalDataHasVal = false;
    }
}
