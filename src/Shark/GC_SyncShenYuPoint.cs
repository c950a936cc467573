/*
 * Holds only ShenYuPoint at tag 1.
 */
namespace Shark
{
    [global::MessageAttribute(1657)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SyncShenYuPoint
    {
        public int _ShenYuPoint = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ShenYuPoint
        {
            get { return _ShenYuPoint; }
            // Assigning ShenYuPoint, including 0, sets the flag, so ShenYuPointSpecified tells an
            // assigned 0 apart from an untouched instance.
            set { _ShenYuPoint = value; ShenYuPointHasVal = true; }
        }
        public bool ShenYuPointSpecified
        {
            get { _ = ShenYuPoint; return ShenYuPointHasVal; }
        }
        private bool ShenYuPointHasVal = false;
    
    }
}
