/*
 * Bundles fifteen required integers and one repeated integer list into a single reply. The
 * integers group by name into Camp, per-colour points and flag counts, ShenYuPoint with daily and
 * capture and kill counters, last-week figures, and MaxDayCount. Every scalar uses a public
 * backing field, a setter that raises a private flag and a Specified property that reports the
 * flag.
 */
using System.Collections.Generic;

namespace Shark
{
    [global::MessageAttribute(1653)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ShenYuDataRet
    {
        /// <summary>
        /// Camp is a plain int; nothing in this message limits it to the three colours named by the
        /// point fields.
        /// </summary>
        public int _Camp = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Camp
        {
            get { return _Camp; }
            set { _Camp = value; CampHasVal = true; }
        }
        public bool CampSpecified
        {
            get { _ = Camp; return CampHasVal; }
        }
        /// <summary>
        /// RedPoint, BluePoint and YellowPoint are stored independently; nothing here ties them to
        /// Camp or to each other.
        /// </summary>
        public int _RedPoint = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int RedPoint
        {
            get { return _RedPoint; }
            set { _RedPoint = value; RedPointHasVal = true; }
        }
        public bool RedPointSpecified
        {
            get { _ = RedPoint; return RedPointHasVal; }
        }
        public int _BluePoint = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int BluePoint
        {
            get { return _BluePoint; }
            set { _BluePoint = value; BluePointHasVal = true; }
        }
        public bool BluePointSpecified
        {
            get { _ = BluePoint; return BluePointHasVal; }
        }
        public int _YellowPoint = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int YellowPoint
        {
            get { return _YellowPoint; }
            set { _YellowPoint = value; YellowPointHasVal = true; }
        }
        public bool YellowPointSpecified
        {
            get { _ = YellowPoint; return YellowPointHasVal; }
        }
        /// <summary>
        /// The four flag counts at tags 5 to 8 are separate ints, one per colour plus
        /// NeutralFlagCount, with no check that they sum to any fixed total.
        /// </summary>
        public int _RedFlagCount = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int RedFlagCount
        {
            get { return _RedFlagCount; }
            set { _RedFlagCount = value; RedFlagCountHasVal = true; }
        }
        public bool RedFlagCountSpecified
        {
            get { _ = RedFlagCount; return RedFlagCountHasVal; }
        }
        public int _BlueFlagCount = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int BlueFlagCount
        {
            get { return _BlueFlagCount; }
            set { _BlueFlagCount = value; BlueFlagCountHasVal = true; }
        }
        public bool BlueFlagCountSpecified
        {
            get { _ = BlueFlagCount; return BlueFlagCountHasVal; }
        }
        public int _YellowFlagCount = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int YellowFlagCount
        {
            get { return _YellowFlagCount; }
            set { _YellowFlagCount = value; YellowFlagCountHasVal = true; }
        }
        public bool YellowFlagCountSpecified
        {
            get { _ = YellowFlagCount; return YellowFlagCountHasVal; }
        }
        public int _NeutralFlagCount = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int NeutralFlagCount
        {
            get { return _NeutralFlagCount; }
            set { _NeutralFlagCount = value; NeutralFlagCountHasVal = true; }
        }
        public bool NeutralFlagCountSpecified
        {
            get { _ = NeutralFlagCount; return NeutralFlagCountHasVal; }
        }
        /// <summary>
        /// This ShenYuPoint uses tag 9, whereas GC_ShenYuDataOnLogin and GC_SyncShenYuPoint carry
        /// their own ShenYuPoint at tag 1.
        /// </summary>
        public int _ShenYuPoint = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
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
        /// DailyGetPoint and MaxDayCount are carried side by side, but no code here compares them
        /// or bounds either value.
        /// </summary>
        public int _DailyGetPoint = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public int DailyGetPoint
        {
            get { return _DailyGetPoint; }
            set { _DailyGetPoint = value; DailyGetPointHasVal = true; }
        }
        public bool DailyGetPointSpecified
        {
            get { _ = DailyGetPoint; return DailyGetPointHasVal; }
        }
        /// <summary>
        /// CaptureFlagCount and KillCount at tags 11 and 12 have no range check, so any int,
        /// including a negative one, is stored and flagged as set.
        /// </summary>
        public int _CaptureFlagCount = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public int CaptureFlagCount
        {
            get { return _CaptureFlagCount; }
            set { _CaptureFlagCount = value; CaptureFlagCountHasVal = true; }
        }
        public bool CaptureFlagCountSpecified
        {
            get { _ = CaptureFlagCount; return CaptureFlagCountHasVal; }
        }
        public int _KillCount = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = true)]
        public int KillCount
        {
            get { return _KillCount; }
            set { _KillCount = value; KillCountHasVal = true; }
        }
        public bool KillCountSpecified
        {
            get { _ = KillCount; return KillCountHasVal; }
        }
        /// <summary>
        /// LastWeekPoint and LastWeekResult sit at tags 13 and 14; the codes LastWeekResult may
        /// take are not defined in this message.
        /// </summary>
        public int _LastWeekPoint = default(int);
        [global::ProtoBuf.ProtoMember(13, IsRequired = true)]
        public int LastWeekPoint
        {
            get { return _LastWeekPoint; }
            set { _LastWeekPoint = value; LastWeekPointHasVal = true; }
        }
        public bool LastWeekPointSpecified
        {
            get { _ = LastWeekPoint; return LastWeekPointHasVal; }
        }
        public int _LastWeekResult = default(int);
        [global::ProtoBuf.ProtoMember(14, IsRequired = true)]
        public int LastWeekResult
        {
            get { return _LastWeekResult; }
            set { _LastWeekResult = value; LastWeekResultHasVal = true; }
        }
        public bool LastWeekResultSpecified
        {
            get { _ = LastWeekResult; return LastWeekResultHasVal; }
        }
        /// <summary>
        /// MaxDayCount takes tag 16 because tag 15 is used by the ShenYuFengHaoReward list declared
        /// further down.
        /// </summary>
        public int _MaxDayCount = default(int);
        [global::ProtoBuf.ProtoMember(16, IsRequired = true)]
        public int MaxDayCount
        {
            get { return _MaxDayCount; }
            set { _MaxDayCount = value; MaxDayCountHasVal = true; }
        }
        public bool MaxDayCountSpecified
        {
            get { _ = MaxDayCount; return MaxDayCountHasVal; }
        }
        /// <summary>
        /// Each of these fourteen flags and MaxDayCountHasVal below is raised only by its own
        /// property setter. For example, after setting only Camp = 2, CampSpecified is true and
        /// every other Specified property is false, even though those values all read 0.
        /// </summary>
        private bool CampHasVal = false;
        private bool RedPointHasVal = false;
        private bool BluePointHasVal = false;
        private bool YellowPointHasVal = false;
        private bool RedFlagCountHasVal = false;
        private bool BlueFlagCountHasVal = false;
        private bool YellowFlagCountHasVal = false;
        private bool NeutralFlagCountHasVal = false;
        private bool ShenYuPointHasVal = false;
        private bool DailyGetPointHasVal = false;
        private bool CaptureFlagCountHasVal = false;
        private bool KillCountHasVal = false;
        private bool LastWeekPointHasVal = false;
        private bool LastWeekResultHasVal = false;

        /// <summary>
        /// The list starts empty, has no flag and no length limit; protobuf-net places it by its
        /// tag 15, between LastWeekResult and MaxDayCount.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, TypeName = "Shark.int")]
        public List<int> ShenYuFengHaoReward = new List<int>();
        /// <summary>
        /// Declared after the list but guards MaxDayCount at tag 16.
        /// </summary>
        private bool MaxDayCountHasVal = false;
    
    }
}
