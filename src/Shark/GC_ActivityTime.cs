/*
 * Carries seven required fields for an activity, five int and two long, tagged 1 to 7 in
 * declaration order. Each property's setter stores into a public underscore field and raises a
 * private flag. The matching ...Specified getter returns that flag, which starts false and is
 * never cleared, so setting only some fields leaves the others reporting unset.
 */
namespace Shark
{
    [Message(614)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ActivityTime
    {

        #region Generated Properties

        /// <summary>
        /// The first two ids are independent ints with no cross-check against each other or against
        /// ActivityId.
        /// </summary>
        public int _TAId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int TAId
        {
            get { return _TAId; }
            set
            {
                _TAId = value;
                TAIdHasVal = true;
            }
        }
        public bool TAIdSpecified
        {
            get { return TAIdHasVal; }
        }
        private bool TAIdHasVal = false;

        public int _ABId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ABId
        {
            get { return _ABId; }
            set
            {
                _ABId = value;
                ABIdHasVal = true;
            }
        }
        public bool ABIdSpecified
        {
            get { return ABIdHasVal; }
        }
        private bool ABIdHasVal = false;
        
        /// <summary>
        /// StartTime and EndTime are long, and nothing here keeps StartTime at or below EndTime.
        /// Their unit is not fixed by this class. If only StartTime is assigned, StartTimeSpecified
        /// is true while EndTimeSpecified stays false.
        /// </summary>
        public long _StartTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long StartTime
        {
            get { return _StartTime; }
            set
            {
                _StartTime = value;
                StartTimeHasVal = true;
            }
        }
        public bool StartTimeSpecified
        {
            get { return StartTimeHasVal; }
        }
        private bool StartTimeHasVal = false;
        
        public long _EndTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public long EndTime
        {
            get { return _EndTime; }
            set
            {
                _EndTime = value;
                EndTimeHasVal = true;
            }
        }
        public bool EndTimeSpecified
        {
            get { return EndTimeHasVal; }
        }
        private bool EndTimeHasVal = false;

        /// <summary>
        /// WorldLevel and RewardRate are plain ints, so a rate cannot carry a fractional part here.
        /// </summary>
        public int _WorldLevel;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int WorldLevel
        {
            get { return _WorldLevel; }
            set
            {
                _WorldLevel = value;
                WorldLevelHasVal = true;
            }
        }
        public bool WorldLevelSpecified
        {
            get { return WorldLevelHasVal; }
        }
        private bool WorldLevelHasVal = false;
        
        public int _RewardRate;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int RewardRate
        {
            get { return _RewardRate; }
            set
            {
                _RewardRate = value;
                RewardRateHasVal = true;
            }
        }
        public bool RewardRateSpecified
        {
            get { return RewardRateHasVal; }
        }
        private bool RewardRateHasVal = false;
        
        
        /// <summary>
        /// ActivityId takes tag 7. Any further member needs a new tag above 7, since reusing an
        /// existing tag would misread previously encoded data.
        /// </summary>
        public int _ActivityId;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int ActivityId
        {
            get { return _ActivityId; }
            set
            {
                _ActivityId = value;
                ActivityIdHasVal = true;
            }
        }
        public bool ActivityIdSpecified
        {
            get { return ActivityIdHasVal; }
        }
        private bool ActivityIdHasVal = false;
        
        
        #endregion
    }
}
