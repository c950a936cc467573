/*
 * Pairs a required int State with three repeated lists: guild guids, guild names and round
 * entries.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
    //公会战对战对阵信息
    [global::MessageAttribute(560)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GuildBattleInfo
    {
        public int _State = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int State
        {
            get { return _State; }
            set { _State = value; StateVal = true; }
        }
        public bool StateSpecified
        {
            get { return State != null && StateVal; }
        }
        private bool StateVal = false;
        /// <summary>
        /// GuildList and GuildName are separate repeated fields; nothing here checks that their
        /// lengths match, so any pairing by index is up to the reader.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.long")]
        public List<long> GuildList = new List<long>();
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.string")]
        public List<string> GuildName = new List<string>();
        /// <summary>
        /// Starts empty, like the other lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, TypeName = "Shark.SMDGuildBattleRound")]
        public List<SMDGuildBattleRound> RoundList = new List<SMDGuildBattleRound>();
    }
}
