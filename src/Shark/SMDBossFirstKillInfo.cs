/*
 * Describes a boss first kill: a boss id, a kill time stored as a long, and a list of kill users.
 * Each scalar flags its own assignment.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [Message(1956)]
    [ProtoContract]
    public class SMDBossFirstKillInfo 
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
            get { return BossId != null && BossIdHasVal; }
        }

        /// <summary>
        /// KillTime is a long here, whereas SMDBossKillInfo stores its KillTime as an int.
        /// </summary>
        private bool KillTimeHasVal = false;
        public long _KillTime = default(long);
        [ProtoMember(2, IsRequired = true)]
        public long KillTime
        {
            get { return _KillTime; }
            set { _KillTime = value; KillTimeHasVal=true;}
        }
        public bool KillTimeSpecified
        {
            get { return KillTime != null && KillTimeHasVal; }
        }

        /// <summary>
        /// Starts as an empty list of SMDBossKillUser entries and has no Specified flag.
        /// </summary>
        [ProtoMember(3, TypeName = "Shark.SMDBossKillUser")]
        public List<Shark.SMDBossKillUser> KillUsers = new List<Shark.SMDBossKillUser>();



    }
}
