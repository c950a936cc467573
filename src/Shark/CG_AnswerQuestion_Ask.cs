/*
 * Carries one required int, AnswerId, as protobuf tag 1. Assigning it through the property also
 * raises a private flag that AnswerIdSpecified reports, so a fresh instance reads as unset even
 * though AnswerId is 0.
 */
namespace Shark
{
    /// <summary>
    /// 回答问题请求
    /// </summary>
    [Message(631)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_AnswerQuestion_Ask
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
        
        #endregion
    }
}
