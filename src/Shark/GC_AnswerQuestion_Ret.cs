/*
 * Carries the same AnswerId field at tag 1 as CG_AnswerQuestion_Ask, plus a required bool IsSuc at
 * tag 2. Each property's setter raises the flag that its ...Specified getter returns.
 */
namespace Shark
{
    /// <summary>
    /// 回答问题结果
    /// </summary>
    [Message(630)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_AnswerQuestion_Ret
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
        
        /// <summary>
        /// IsSuc = false still marks IsSucSpecified true; only an untouched instance reports it
        /// unset.
        /// </summary>
        public bool _IsSuc;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool IsSuc
        {
            get { return _IsSuc; }
            set
            {
                _IsSuc = value;
                IsSucHasVal = true;
            }
        }
        public bool IsSucSpecified
        {
            get { return IsSucHasVal; }
        }
        private bool IsSucHasVal = false;
        
        #endregion
    }
}
