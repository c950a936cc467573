/*
 * Describes one entry of the list that CG_FindRewardList carries in FindList: a required TabId at
 * tag 1 and a required FindCount at tag 2.
 */
namespace Shark
{
    [global::MessageAttribute(1642)]
    [global::ProtoBuf.ProtoContract()]
    public class FindRewardUnit
    {
        public int _TabId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int TabId
        {
            get { return _TabId; }
            set { _TabId = value; TabIdHasVal = true; }
        }
        public bool TabIdSpecified
        {
            get { _ = TabId; return TabIdHasVal; }
        }
        public int _FindCount = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int FindCount
        {
            get { return _FindCount; }
            // FindCount is a plain int with no range check, so zero or negative counts are stored
            // as given and still mark the field as set.
            set { _FindCount = value; FindCountHasVal = true; }
        }
        public bool FindCountSpecified
        {
            get { _ = FindCount; return FindCountHasVal; }
        }
        private bool TabIdHasVal = false;
        private bool FindCountHasVal = false;
    
    }
}
