/*
 * Holds an item id and a character guid, each a long with a flag raised by its property setter;
 * when protobuf-net fills an instance, a flag stays false for any field the data did not carry.
 */
using ProtoBuf;

namespace Shark
{
    //请求分配奖励的联盟成员
    [global::MessageAttribute(562)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_AssignGuildBattleReward
    {
        public long _ItemId = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; ItemIdVal = true; }
        }
        public bool ItemIdSpecified
        {
            // A long never equals null, so this is just the flag: true after any set, 0 included.
            get { return ItemId != null && ItemIdVal; }
        }
        private bool ItemIdVal = false;
        public long _CharGuid = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long CharGuid
        {
            get { return _CharGuid; }
            set { _CharGuid = value; CharGuidVal = true; }
        }
        public bool CharGuidSpecified
        {
            get { return CharGuid != null && CharGuidVal; }
        }
        private bool CharGuidVal = false;
    }
}
