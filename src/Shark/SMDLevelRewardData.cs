/*
 * Wraps a list of per-player level reward entries, which starts as an empty list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [Message(1952)]
    [ProtoContract]
    public class SMDLevelRewardData 
    {
        [ProtoMember(1, TypeName = "Shark.SMDLvRewardPlayerData")]
        public List<Shark.SMDLvRewardPlayerData> LvRewardPlayerData = new List<Shark.SMDLvRewardPlayerData>();



    }
}
