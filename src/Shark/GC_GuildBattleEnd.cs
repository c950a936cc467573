/*
 * Holds outcome data: a winning guild guid, a list of rank entries and two int money amounts. The
 * scalar fields are required and flag-tracked. The list is a repeated member with no flag, so an
 * empty list is its only sign of absence.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
    //公会战结束
    [global::MessageAttribute(558)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GuildBattleEnd
    {
        public long _WinGuildGuid = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long WinGuildGuid
        {
            get { return _WinGuildGuid; }
            set { _WinGuildGuid = value; WinGuildGuidVal = true; }
        }
        public bool WinGuildGuidSpecified
        {
            get { return WinGuildGuid != null && WinGuildGuidVal; }
        }
        private bool WinGuildGuidVal = false;
        /// <summary>
        /// Field 2 sits between the scalars; entries keep the order they were written in, and a
        /// fresh instance starts with an empty list rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDRankUnit")]
        public List<SMDRankUnit> RankData = new List<SMDRankUnit>();
        public int _WinGuildMoney = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int WinGuildMoney
        {
            get { return _WinGuildMoney; }
            set { _WinGuildMoney = value; WinGuildMoneyVal = true; }
        }
        public bool WinGuildMoneySpecified
        {
            get { return WinGuildMoney != null && WinGuildMoneyVal; }
        }
        private bool WinGuildMoneyVal = false;
        /// <summary>
        /// Nothing ties LoseGuildMoney to WinGuildMoney; each one is set and flagged on its own.
        /// </summary>
        public int _LoseGuildMoney = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int LoseGuildMoney
        {
            get { return _LoseGuildMoney; }
            set { _LoseGuildMoney = value; LoseGuildMoneyVal = true; }
        }
        public bool LoseGuildMoneySpecified
        {
            get { return LoseGuildMoney != null && LoseGuildMoneyVal; }
        }
        private bool LoseGuildMoneyVal = false;
    }
}
