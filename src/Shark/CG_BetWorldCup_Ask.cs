/*
 * Message with three required ints, MatchId, Point and Type, under tags 1 to 3. GC_BetWorldCup_Ret
 * has the same members and tags, and its MessageAttribute number 959 is one above this one's 958.
 */
using System;
using ProtoBuf;
namespace Shark
{
    //世界杯下注
    [global::MessageAttribute(958)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_BetWorldCup_Ask
    {
        
        public int _MatchId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int MatchId
        {
            get { return _MatchId; }
            set { _MatchId = value;MatchIdHasVal = true; }
        }
        
        private bool MatchIdHasVal = false;
        /// <summary>
        /// Each Specified property returns its HasVal flag, which the matching setter raises and
        /// nothing lowers. A value of 0 set through the property therefore still counts as
        /// assigned.
        /// </summary>
        public bool MatchIdSpecified{get{MatchId.GetType();return MatchIdHasVal;}}
        
        public int _Point;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Point
        {
            get { return _Point; }
            set { _Point = value;PointHasVal = true; }
        }
        
        private bool PointHasVal = false;
        public bool PointSpecified{get{Point.GetType();return PointHasVal;}}
        
        public int _Type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value;TypeHasVal = true; }
        }
        
        private bool TypeHasVal = false;
        public bool TypeSpecified{get{Type.GetType();return TypeHasVal;}}
        
    }
}
