/*
 * Carries one required Id at tag 1, in the same shape as CG_RequestShenYuFengHaoReward;
 * IdSpecified turns true on the first assignment.
 */
namespace Shark
{
    [global::MessageAttribute(1658)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ReceiveShenYuFengHaoReward
    {
        public int _Id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get { _ = Id; return IdHasVal; }
        }
        private bool IdHasVal = false;
    
    }
}
