/*
 * Packs the state of the question activity into eleven tagged members, numbered 1 to 11 in
 * declaration order: ten required scalars of int, long or bool, and one int list. Each scalar's
 * property stores into a public underscore field and raises a private flag that its ...Specified
 * getter returns. The flag starts false and nothing resets it. The list, AnswerNum, is a public
 * field created empty, so it has no flag and reads as empty rather than null until filled.
 */
using System.Collections.Generic;

namespace Shark
{
    [Message(627)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SynActivityQuestionData
    {
        #region Generated Properties

        /// <summary>
        /// LastQuestionChangeTime and LastBackwordTime are long values with no unit or ordering
        /// enforced here.
        /// </summary>
        public long _LastQuestionChangeTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long LastQuestionChangeTime
        {
            get { return _LastQuestionChangeTime; }
            set
            {
                _LastQuestionChangeTime = value;
                LastQuestionChangeTimeHasVal = true;
            }
        }
        public bool LastQuestionChangeTimeSpecified
        {
            get { return LastQuestionChangeTimeHasVal; }
        }
        private bool LastQuestionChangeTimeHasVal = false;
        
        public int _QuestionId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int QuestionId
        {
            get { return _QuestionId; }
            set
            {
                _QuestionId = value;
                QuestionIdHasVal = true;
            }
        }
        public bool QuestionIdSpecified
        {
            get { return QuestionIdHasVal; }
        }
        private bool QuestionIdHasVal = false;
        
        /// <summary>
        /// QuestionNum and QuestionId are independent ints; nothing in this class relates one to
        /// the other.
        /// </summary>
        public int _QuestionNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int QuestionNum
        {
            get { return _QuestionNum; }
            set
            {
                _QuestionNum = value;
                QuestionNumHasVal = true;
            }
        }
        public bool QuestionNumSpecified
        {
            get { return QuestionNumHasVal; }
        }
        private bool QuestionNumHasVal = false;
        
        /// <summary>
        /// QuestionStage is a plain int with no set of allowed values declared in this class.
        /// </summary>
        public int _QuestionStage;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int QuestionStage
        {
            get { return _QuestionStage; }
            set
            {
                _QuestionStage = value;
                QuestionStageHasVal = true;
            }
        }
        public bool QuestionStageSpecified
        {
            get { return QuestionStageHasVal; }
        }
        private bool QuestionStageHasVal = false;

        public long _LastBackwordTime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public long LastBackwordTime
        {
            get { return _LastBackwordTime; }
            set
            {
                _LastBackwordTime = value;
                LastBackwordTimeHasVal = true;
            }
        }
        public bool LastBackwordTimeSpecified
        {
            get { return LastBackwordTimeHasVal; }
        }
        private bool LastBackwordTimeHasVal = false;
        
        /// <summary>
        /// GainExp and GainMoney are long, matching the same-named fields of
        /// GC_ActivityQuestionEnd, so values move between the two messages without conversion.
        /// </summary>
        public long _GainExp;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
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
        
        public long _GainMoney;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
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
        /// After an explicit IsSynAll = false, IsSynAllSpecified reads true. That is what tells an
        /// explicit false apart from an instance never filled.
        /// </summary>
        public bool _IsSynAll;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public bool IsSynAll
        {
            get { return _IsSynAll; }
            set
            {
                _IsSynAll = value;
                IsSynAllHasVal = true;
            }
        }
        public bool IsSynAllSpecified
        {
            get { return IsSynAllHasVal; }
        }
        private bool IsSynAllHasVal = false;

        /// <summary>
        /// CorrectAnswerNum is a single int kept apart from the AnswerNum list below; nothing here
        /// ties it to that list's length or contents.
        /// </summary>
        public int _CorrectAnswerNum;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int CorrectAnswerNum
        {
            get { return _CorrectAnswerNum; }
            set
            {
                _CorrectAnswerNum = value;
                CorrectAnswerNumHasVal = true;
            }
        }
        public bool CorrectAnswerNumSpecified
        {
            get { return CorrectAnswerNumHasVal; }
        }
        private bool CorrectAnswerNumHasVal = false;
        
        /// <summary>
        /// AnswerNum has no ...Specified flag, so an emptied list and one never touched look the
        /// same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, TypeName = "Shark.int")]
        public List<int> AnswerNum = new List<int>();
        
        /// <summary>
        /// GainScore is int here, unlike the long GainScore in GC_ActivityQuestionEnd. A long score
        /// needs an explicit cast and must stay within int.MaxValue (2,147,483,647).
        /// </summary>
        public int _GainScore;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public int GainScore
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
