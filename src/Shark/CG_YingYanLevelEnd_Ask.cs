/*
 * Reports two required values, the bool Ret at tag 1 and the int FindCount at tag 2. Each is
 * tracked by a flag that only its property setter raises.
 */
namespace Shark
{
    /// <summary>
    /// 萤眼玩法结束
    /// </summary>
    [Message(638)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_YingYanLevelEnd_Ask
    {
        #region Generated Properties

        public bool _Ret;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool Ret
        {
            get { return _Ret; }
            set
            {
                _Ret = value;
                RetHasVal = true;
            }
        }
        public bool RetSpecified
        {
            get { return RetHasVal; }
        }
        private bool RetHasVal = false;
        
        /// <summary>
        /// FindCount accepts any int, negatives included, with no range check in this class.
        /// FindCountSpecified says only whether the setter ran.
        /// </summary>
        public int _FindCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int FindCount
        {
            get { return _FindCount; }
            set
            {
                _FindCount = value;
                FindCountHasVal = true;
            }
        }
        public bool FindCountSpecified
        {
            get { return FindCountHasVal; }
        }
        private bool FindCountHasVal = false;
        
        #endregion
    }
}
