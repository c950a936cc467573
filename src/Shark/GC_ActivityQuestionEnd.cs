/*
 * Returns four required results: GainExp, GainMoney and GainScore as long, and RankPer as float,
 * at tags 1 to 4. Each property's setter records that the value was set and the ...Specified
 * getter reports it, so a 0 that was assigned can be told from one never set.
 */
namespace Shark
{
    [Message(632)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ActivityQuestionEnd
    {
        #region Generated Properties

        public long _GainExp;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long GainExp
        {
            get { return _GainExp; }
            set
            {
                _GainExp = value;
                GainExpHasVal = true;
            }
        }
        public bool GainExpSpecified
        {
            get { return GainExpHasVal; }
        }
        private bool GainExpHasVal = false;
        
        /// <summary>
        /// RankPer is a float, so values such as 0.1 are stored approximately; compare with a
        /// tolerance rather than ==.
        /// </summary>
        public float _RankPer;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public float RankPer
        {
            get { return _RankPer; }
            set
            {
                _RankPer = value;
                RankPerHasVal = true;
            }
        }
        public bool RankPerSpecified
        {
            get { return RankPerHasVal; }
        }
        private bool RankPerHasVal = false;
        
        public long _GainMoney;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long GainMoney
        {
            get { return _GainMoney; }
            set
            {
                _GainMoney = value;
                GainMoneyHasVal = true;
            }
        }
        public bool GainMoneySpecified
        {
            get { return GainMoneyHasVal; }
        }
        private bool GainMoneyHasVal = false;

        /// <summary>
        /// GainScore is long here, while GC_SynActivityQuestionData declares its GainScore as int.
        /// Copying this value into that one needs an explicit cast, and values above int.MaxValue
        /// (2,147,483,647) do not fit.
        /// </summary>
        public long _GainScore;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public long GainScore
        {
            get { return _GainScore; }
            set
            {
                _GainScore = value;
                GainScoreHasVal = true;
            }
        }
        public bool GainScoreSpecified
        {
            get { return GainScoreHasVal; }
        }
        private bool GainScoreHasVal = false;
        
        #endregion
    }
}
