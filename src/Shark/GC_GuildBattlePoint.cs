/*
 * Holds a two-side battle snapshot: red and blue points, guild guids, counts and base hp, plus a
 * max point, a begin flag, an end time and a group list. Every scalar member is optional, and each
 * property setter raises its own flag, so after protobuf-net reads an instance, the Specified
 * properties show which fields the data carried. The members are independent: nothing here relates
 * the points to MaxPoint or the red values to the blue ones.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
    //公会战积分
    [global::MessageAttribute(556)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GuildBattlePoint
    {
        /// <summary>
        /// RedPoint and BluePoint start at 0 with false flags; a reader that gets only field 2 ends
        /// with BluePointSpecified true and RedPointSpecified false, with RedPoint still 0.
        /// </summary>
        public int _RedPoint = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int RedPoint
        {
            get { return _RedPoint; }
            set { _RedPoint = value; RedPointVal = true; }
        }
        public bool RedPointSpecified
        {
            get { return RedPoint != null && RedPointVal; }
        }
        private bool RedPointVal = false;
        public int _BluePoint = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int BluePoint
        {
            get { return _BluePoint; }
            set { _BluePoint = value; BluePointVal = true; }
        }
        public bool BluePointSpecified
        {
            get { return BluePoint != null && BluePointVal; }
        }
        private bool BluePointVal = false;
        /// <summary>
        /// MaxPoint is a separate value; no check keeps RedPoint or BluePoint at or below it.
        /// </summary>
        public int _MaxPoint = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int MaxPoint
        {
            get { return _MaxPoint; }
            set { _MaxPoint = value; MaxPointVal = true; }
        }
        public bool MaxPointSpecified
        {
            get { return MaxPoint != null && MaxPointVal; }
        }
        private bool MaxPointVal = false;
        /// <summary>
        /// RedGuild and BlueGuild are 64-bit guids; reading leaves 0 and a false flag for whichever
        /// side the data omits.
        /// </summary>
        public long _RedGuild = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public long RedGuild
        {
            get { return _RedGuild; }
            set { _RedGuild = value; RedGuildVal = true; }
        }
        public bool RedGuildSpecified
        {
            get { return RedGuild != null && RedGuildVal; }
        }
        private bool RedGuildVal = false;
        public long _BlueGuild = default(long);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public long BlueGuild
        {
            get { return _BlueGuild; }
            set { _BlueGuild = value; BlueGuildVal = true; }
        }
        public bool BlueGuildSpecified
        {
            get { return BlueGuild != null && BlueGuildVal; }
        }
        private bool BlueGuildVal = false;
        public int _RedCount = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public int RedCount
        {
            get { return _RedCount; }
            set { _RedCount = value; RedCountVal = true; }
        }
        public bool RedCountSpecified
        {
            get { return RedCount != null && RedCountVal; }
        }
        private bool RedCountVal = false;
        public int _BlueCount = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public int BlueCount
        {
            get { return _BlueCount; }
            set { _BlueCount = value; BlueCountVal = true; }
        }
        public bool BlueCountSpecified
        {
            get { return BlueCount != null && BlueCountVal; }
        }
        private bool BlueCountVal = false;
        /// <summary>
        /// GroupList is the only repeated member here and has no flag; a new instance holds an
        /// empty list, and reading appends the ints in the order they come.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, TypeName = "Shark.int")]
        public List<int> GroupList = new List<int>();
        /// <summary>
        /// The base hp values are optional ints like the points, each with its own flag.
        /// </summary>
        public int _RedBaseHp = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
        public int RedBaseHp
        {
            get { return _RedBaseHp; }
            set { _RedBaseHp = value; RedBaseHpVal = true; }
        }
        public bool RedBaseHpSpecified
        {
            get { return RedBaseHp != null && RedBaseHpVal; }
        }
        private bool RedBaseHpVal = false;
        public int _BlueBaseHp = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
        public int BlueBaseHp
        {
            get { return _BlueBaseHp; }
            set { _BlueBaseHp = value; BlueBaseHpVal = true; }
        }
        public bool BlueBaseHpSpecified
        {
            get { return BlueBaseHp != null && BlueBaseHpVal; }
        }
        private bool BlueBaseHpVal = false;
        /// <summary>
        /// For a bool the flag matters most: an IsBegin of false read from data and an IsBegin that
        /// never arrived both read false, and only IsBeginSpecified separates them.
        /// </summary>
        public bool _IsBegin = default(bool);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
        public bool IsBegin
        {
            get { return _IsBegin; }
            set { _IsBegin = value; IsBeginVal = true; }
        }
        public bool IsBeginSpecified
        {
            get { return IsBegin != null && IsBeginVal; }
        }
        private bool IsBeginVal = false;
        /// <summary>
        /// EndTime is a long, like the guild ids; it starts at 0 with no flag until it is set.
        /// </summary>
        public long _EndTime = default(long);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
        public long EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; EndTimeVal = true; }
        }
        public bool EndTimeSpecified
        {
            // A long can't be null, so this returns EndTimeVal unchanged.
            get { return EndTime != null && EndTimeVal; }
        }
        private bool EndTimeVal = false;
    }
}
