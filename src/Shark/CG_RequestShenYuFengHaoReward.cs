/*
 * Holds a single required Id at tag 1; assigning Id, including 0, makes IdSpecified report true,
 * while a fresh instance reports false.
 */
namespace Shark
{
    [global::MessageAttribute(1655)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestShenYuFengHaoReward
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
