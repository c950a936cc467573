/*
 * Holds end-of-battle results: a point value, two long exp amounts, a kill count, parallel lists
 * of item ids and item counts, and two optional long amounts under the YuanShen names. Fields 1 to
 * 4 are marked required and fields 7 and 8 optional; every scalar has a flag set by its property
 * setter.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
    //联盟防守战结束奖励
    [global::MessageAttribute(568)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GuildDefenceBattleEnd
    {
        public int _Point = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Point
        {
            get { return _Point; }
            set { _Point = value; PointVal = true; }
        }
        public bool PointSpecified
        {
            get { return Point != null && PointVal; }
        }
        private bool PointVal = false;
        /// <summary>
        /// AddExp and RewardExp are independent longs; nothing here derives one from the other or
        /// from Point.
        /// </summary>
        public long _AddExp = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long AddExp
        {
            get { return _AddExp; }
            set { _AddExp = value; AddExpVal = true; }
        }
        public bool AddExpSpecified
        {
            get { return AddExp != null && AddExpVal; }
        }
        private bool AddExpVal = false;
        public long _RewardExp = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long RewardExp
        {
            get { return _RewardExp; }
            set { _RewardExp = value; RewardExpVal = true; }
        }
        public bool RewardExpSpecified
        {
            get { return RewardExp != null && RewardExpVal; }
        }
        private bool RewardExpVal = false;
        public int _KillCount = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int KillCount
        {
            get { return _KillCount; }
            set { _KillCount = value; KillCountVal = true; }
        }
        public bool KillCountSpecified
        {
            get { return KillCount != null && KillCountVal; }
        }
        private bool KillCountVal = false;
        /// <summary>
        /// ItemId and ItemCount are separate repeated fields, and the code does not enforce equal
        /// lengths, so pairing entry i of one with entry i of the other holds only if the writer
        /// filled both in step, such as ids {5, 9} with counts {2, 1}.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, TypeName = "Shark.int")]
        public List<int> ItemId = new List<int>();
        [global::ProtoBuf.ProtoMember(6, TypeName = "Shark.int")]
        public List<int> ItemCount = new List<int>();
        /// <summary>
        /// Fields 7 and 8 are optional; data that lacks them leaves both at 0 with false flags, so
        /// AddYuanShenExpSpecified tells a missing amount from one that was set.
        /// </summary>
        public long _AddYuanShenExp = default(long);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public long AddYuanShenExp
        {
            get { return _AddYuanShenExp; }
            set { _AddYuanShenExp = value; AddYuanShenExpVal = true; }
        }
        public bool AddYuanShenExpSpecified
        {
            get { return AddYuanShenExp != null && AddYuanShenExpVal; }
        }
        private bool AddYuanShenExpVal = false;
        public long _RewardYuanShenExp = default(long);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
        public long RewardYuanShenExp
        {
            get { return _RewardYuanShenExp; }
            set { _RewardYuanShenExp = value; RewardYuanShenExpVal = true; }
        }
        public bool RewardYuanShenExpSpecified
        {
            get { return RewardYuanShenExp != null && RewardYuanShenExpVal; }
        }
        private bool RewardYuanShenExpVal = false;
    }
}
