/*
 * Carries a required int AnswerId at tag 1 and a required string AnswerUser at tag 2, each with a
 * setter-raised flag.
 */
namespace Shark
{
    /// <summary>
    /// 同步问题答复信息给所有玩家
    /// </summary>
    [Message(633)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SynAnswerInfoToAlluser
    {
        #region Generated Properties

        public int _AnswerId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int AnswerId
        {
            get { return _AnswerId; }
            set
            {
                _AnswerId = value;
                AnswerIdHasVal = true;
            }
        }
        public bool AnswerIdSpecified
        {
            get { return AnswerIdHasVal; }
        }
        private bool AnswerIdHasVal = false;
        
        public string _AnswerUser;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string AnswerUser
        {
            get { return _AnswerUser; }
            set
            {
                _AnswerUser = value;
                AnswerUserHasVal = true;
            }
        }
        /// <summary>
        /// Unlike the other flag getters, AnswerUserSpecified also checks for null. After
        /// AnswerUser = null the private flag is true yet this returns false, and any non-null
        /// string makes it return true.
        /// </summary>
        public bool AnswerUserSpecified
        {
            get { return AnswerUserHasVal && AnswerUser != null; }
        }
        private bool AnswerUserHasVal = false;
        
        #endregion
    }
}
