/*
 * Pairs a long user guid with an int level gap, and each property raises its own assignment flag.
 */
using ProtoBuf;

namespace Shark
{
    [Message(1953)]
    [ProtoContract]
    public class SMDLvRewardPlayerData 
    {
        private bool UserGuidHasVal = false;
        public long _UserGuid = default(long);
        [ProtoMember(1, IsRequired = true)]
        public long UserGuid
        {
            get { return _UserGuid; }
            set { _UserGuid = value; UserGuidHasVal=true;}
        }
        public bool UserGuidSpecified
        {
            get { return UserGuid != null && UserGuidHasVal; }
        }

        private bool UserLevelGapHasVal = false;
        /// <summary>
        /// Defaults to 0. UserLevelGapSpecified separates an assigned 0 from an unset gap: it is
        /// false on a fresh instance and true after UserLevelGap = 0.
        /// </summary>
        public int _UserLevelGap = default(int);
        [ProtoMember(2, IsRequired = true)]
        public int UserLevelGap
        {
            get { return _UserLevelGap; }
            set { _UserLevelGap = value; UserLevelGapHasVal=true;}
        }
        public bool UserLevelGapSpecified
        {
            get { return UserLevelGap != null && UserLevelGapHasVal; }
        }


    }
}
