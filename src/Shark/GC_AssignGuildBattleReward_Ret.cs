/*
 * Returns a result code, an item id and a name, all required, each paired with a flag that its
 * setter raises.
 */
using ProtoBuf;

namespace Shark
{
    //请求分配奖励的联盟成员(返回)
    [global::MessageAttribute(563)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_AssignGuildBattleReward_Ret
    {
        public int _Result = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultVal = true; }
        }
        public bool ResultSpecified
        {
            // Result 0 assigned through the setter reports true; the same 0 left as the field
            // default reports false.
            get { return Result != null && ResultVal; }
        }
        private bool ResultVal = false;
        public int _ItemId = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; ItemIdVal = true; }
        }
        public bool ItemIdSpecified
        {
            get { return ItemId != null && ItemIdVal; }
        }
        private bool ItemIdVal = false;
        public string _Name = default(string);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; NameVal = true; }
        }
        public bool NameSpecified
        {
            // For the string, the null check counts: setting Name to null raises NameVal, yet this
            // returns false; any non-null name that was set returns true.
            get { return Name != null && NameVal; }
        }
        private bool NameVal = false;
    }
}
