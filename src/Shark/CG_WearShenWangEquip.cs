/*
 * Carries message 1433 with the same two optional members as message 1435: an int SeasonId as
 * field 1 and a long Guid as field 2.
 */
using System;
namespace Shark
{
    [global::MessageAttribute((ushort)1433)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_WearShenWangEquip
    {
        public int _SeasonId;
        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"SeasonId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SeasonId
        {
            get { return _SeasonId; }
            set {
                _SeasonId = value;
                // Each setter raises only its own flag, so setting SeasonId alone leaves
                // GuidSpecified false.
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
        /// This long id is encoded with TwosComplement as a varint, and values below zero always
        /// take ten bytes.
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
