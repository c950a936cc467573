/*
 * Delivers ShenYuPoint at tag 1, a repeated list of ShenYuFengHaoReward integers at tag 2 and
 * LastWeekPoint at tag 3.
 */
using System.Collections.Generic;

namespace Shark
{
    [global::MessageAttribute(1656)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ShenYuDataOnLogin
    {
        public int _ShenYuPoint = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ShenYuPoint
        {
            get { return _ShenYuPoint; }
            set { _ShenYuPoint = value; ShenYuPointHasVal = true; }
        }
        public bool ShenYuPointSpecified
        {
            get { _ = ShenYuPoint; return ShenYuPointHasVal; }
        }
        /// <summary>
        /// Tag 2 belongs to the list, so LastWeekPoint takes tag 3 even though it is declared
        /// before the list.
        /// </summary>
        public int _LastWeekPoint = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int LastWeekPoint
        {
            get { return _LastWeekPoint; }
            set { _LastWeekPoint = value; LastWeekPointHasVal = true; }
        }
        public bool LastWeekPointSpecified
        {
            get { _ = LastWeekPoint; return LastWeekPointHasVal; }
        }
        private bool ShenYuPointHasVal = false;

        /// <summary>
        /// The list starts empty rather than null and has no Specified flag, so an empty list and a
        /// missing tag 2 read the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        public List<int> ShenYuFengHaoReward = new List<int>();
        private bool LastWeekPointHasVal = false;
    
    }
}
