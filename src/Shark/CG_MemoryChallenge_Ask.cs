/*
 * Holds a required OptType at protobuf tag 1 and three optional fields at tags 2 to 4. Each
 * property pairs a public backing field with a private flag that only its setter raises. The
 * matching ...Specified getter exposes that flag, so callers can tell an assigned zero or false
 * from a value that was never set.
 */
namespace Shark
{
    /// <summary>
    /// 请求记忆挑战活动数据
    /// </summary>
    [Message(634)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_MemoryChallenge_Ask
    {
        #region Generated Properties

        public int _OptType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int OptType
        {
            get { return _OptType; }
            set
            {
                _OptType = value;
                OptTypeHasVal = true;
            }
        }
        public bool OptTypeSpecified
        {
            get { return OptTypeHasVal; }
        }
        private bool OptTypeHasVal = false;
        
        /// <summary>
        /// Writing _FingerCount directly skips the flag, so FingerCountSpecified stays false even
        /// though the value changed.
        /// </summary>
        public int _FingerCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int FingerCount
        {
            get { return _FingerCount; }
            set
            {
                _FingerCount = value;
                FingerCountHasVal = true;
            }
        }
        public bool FingerCountSpecified
        {
            get { return FingerCountHasVal; }
        }
        private bool FingerCountHasVal = false;
        
        public int _RewardType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int RewardType
        {
            get { return _RewardType; }
            set
            {
                _RewardType = value;
                RewardTypeHasVal = true;
            }
        }
        public bool RewardTypeSpecified
        {
            get { return RewardTypeHasVal; }
        }
        private bool RewardTypeHasVal = false;

        /// <summary>
        /// IsWin defaults to false. After IsWin = false is assigned, IsWinSpecified becomes true,
        /// which is the only way to tell that case from an untouched instance.
        /// </summary>
        public bool _IsWin;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public bool IsWin
        {
            get { return _IsWin; }
            set
            {
                _IsWin = value;
                IsWinHasVal = true;
            }
        }
        public bool IsWinSpecified
        {
            get { return IsWinHasVal; }
        }
        private bool IsWinHasVal = false;
        
        #endregion
    }
}
