/*
 * Holds a boss id and a list of attention users as a protobuf contract. BossId records whether it
 * was assigned, and the user list starts empty rather than null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [Message(1957)]
    [ProtoContract]
    public class SMDBossAttention 
    {
        private bool BossIdHasVal = false;
        public int _BossId = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int BossId
        {
            get { return _BossId; }
            set { _BossId = value; BossIdHasVal=true;}
        }
        public bool BossIdSpecified
        {
            // An int is never null, so this is simply BossIdHasVal.
            get { return BossId != null && BossIdHasVal; }
        }

        [ProtoMember(2, TypeName = "Shark.SMDBossAttentionUser")]
        public List<Shark.SMDBossAttentionUser> AttentionUser = new List<Shark.SMDBossAttentionUser>();



    }
}
