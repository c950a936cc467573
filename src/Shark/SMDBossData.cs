/*
 * Gathers a boss record: an id, a long respawn time, an int called Data, a list of kill entries,
 * and nested attention and first-kill messages. Every non-list member follows one pattern. A
 * public backing field sits behind a property whose setter raises a private HasVal flag, and a
 * Specified property combines that flag with a null test. Writing a public backing field directly
 * skips the flag, so its Specified stays false.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [Message(1955)]
    [ProtoContract]
    public class SMDBossData 
    {
        /// <summary>
        /// Starts false, so a fresh instance reports BossIdSpecified false. Assigning BossId = 0
        /// turns it true, which separates an explicit zero from an unset id.
        /// </summary>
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

        private bool RespawnTimeHasVal = false;
        public long _RespawnTime = default(long);
        [ProtoMember(2, IsRequired = true)]
        public long RespawnTime
        {
            get { return _RespawnTime; }
            set { _RespawnTime = value; RespawnTimeHasVal=true;}
        }
        public bool RespawnTimeSpecified
        {
            get { return RespawnTime != null && RespawnTimeHasVal; }
        }

        private bool DataHasVal = false;
        public int _Data = default(int);
        [ProtoMember(3, IsRequired = true)]
        public int Data
        {
            get { return _Data; }
            set { _Data = value; DataHasVal=true;}
        }
        public bool DataSpecified
        {
            get { return Data != null && DataHasVal; }
        }

        /// <summary>
        /// Starts as an empty list and, unlike the other members, has no HasVal flag or Specified
        /// property.
        /// </summary>
        [ProtoMember(4, TypeName = "Shark.SMDBossKillInfo")]
        public List<Shark.SMDBossKillInfo> KillInfo = new List<Shark.SMDBossKillInfo>();

        private bool AttentionInfoHasVal = false;
        public Shark.SMDBossAttention _AttentionInfo = default(Shark.SMDBossAttention);
        [ProtoMember(5, IsRequired = true)]
        public Shark.SMDBossAttention AttentionInfo
        {
            get { return _AttentionInfo; }
            set { _AttentionInfo = value; AttentionInfoHasVal=true;}
        }
        public bool AttentionInfoSpecified
        {
            // For this reference member, Specified is false before any assignment. It is also
            // false after AttentionInfo = null, because the null test fails even though the flag
            // is set.
            get { return AttentionInfo != null && AttentionInfoHasVal; }
        }

        private bool FirstKillInfoHasVal = false;
        public Shark.SMDBossFirstKillInfo _FirstKillInfo = default(Shark.SMDBossFirstKillInfo);
        [ProtoMember(6, IsRequired = true)]
        public Shark.SMDBossFirstKillInfo FirstKillInfo
        {
            get { return _FirstKillInfo; }
            set { _FirstKillInfo = value; FirstKillInfoHasVal=true;}
        }
        public bool FirstKillInfoSpecified
        {
            // Follows the same rule as AttentionInfoSpecified: a null FirstKillInfo reads as
            // unspecified.
            get { return FirstKillInfo != null && FirstKillInfoHasVal; }
        }



    }
}
