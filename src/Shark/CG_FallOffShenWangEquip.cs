/*
 * Serializes message 1435 with two optional members: an int SeasonId as field 1 and a long Guid as
 * field 2. Each member is tracked by its own set flag.
 */
using System;
namespace Shark
{
    [global::MessageAttribute((ushort)1435)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_FallOffShenWangEquip
    {
        /// <summary>
        /// These public fields can be written directly, which skips the setters and leaves the
        /// matching Specified properties false.
        /// </summary>
        public int _SeasonId;
        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"SeasonId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SeasonId
        {
            get { return _SeasonId; }
            set {
                _SeasonId = value;
                this.SeasonIdHasVal = true;
            }
        }
        public bool SeasonIdSpecified{
            get{
                var v = this.SeasonId;
                return this.SeasonIdHasVal;
            }
        }
        bool SeasonIdHasVal = false;
            
        /// <summary>
        /// Guid is a long, so TwosComplement encodes it as a varint of up to 10 bytes, and a
        /// negative value always takes all 10.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
