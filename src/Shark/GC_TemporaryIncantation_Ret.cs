/*
 * Returns a single required int result code, flagged when its setter runs.
 */
using ProtoBuf;

namespace Shark
{
    //临时咒印返回
    [global::MessageAttribute(552)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_TemporaryIncantation_Ret
    {
        /// <summary>
        /// The public field can be written without the setter, which leaves ResultSpecified false
        /// even when Result is nonzero.
        /// </summary>
        public int _Result = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultVal = true; }
        }
        public bool ResultSpecified
        {
            get { return Result != null && ResultVal; }
        }
        private bool ResultVal = false;
    }
}
