/*
 * Pairs a required OptType at tag 1, the same name and tag used by CG_MemoryChallenge_Ask, with
 * optional long Money and Exp at tags 2 and 3. Each setter raises a private flag exposed through
 * its ...Specified getter, and nothing clears that flag.
 */
namespace Shark
{
    /// <summary>
    /// 记忆挑战结果
    /// </summary>
    [Message(635)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_MemoryChallenge_Ret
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
        /// Money and Exp are optional, so read MoneySpecified and ExpSpecified before using them:
        /// an unassigned field and an assigned 0 both read back as 0.
        /// </summary>
        public long _Money;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public long Money
        {
            get { return _Money; }
            set
            {
                _Money = value;
                MoneyHasVal = true;
            }
        }
        public bool MoneySpecified
        {
            get { return MoneyHasVal; }
        }
        private bool MoneyHasVal = false;
        
        public long _Exp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public long Exp
        {
            get { return _Exp; }
            set
            {
                _Exp = value;
                ExpHasVal = true;
            }
        }
        public bool ExpSpecified
        {
            get { return ExpHasVal; }
        }
        private bool ExpHasVal = false;
        
        #endregion
    }
}
