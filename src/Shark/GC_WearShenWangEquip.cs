/*
 * Carries message 1434, mirroring message 1433: an optional int SeasonId as field 1 and an
 * optional long Guid as field 2.
 */
using System;
namespace Shark
{
    [global::MessageAttribute((ushort)1434)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_WearShenWangEquip
    {
        public int _SeasonId;
        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"SeasonId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SeasonId
        {
            get { return _SeasonId; }
            set {
                _SeasonId = value;
                // Raises only SeasonId's flag, so GuidSpecified stays false until Guid is also
                // assigned.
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
        /// <summary>
        /// Like every flag in this class, this starts false, and no member sets it back to false
        /// once it is raised.
        /// </summary>
        bool GuidHasVal = false;
    }
}
