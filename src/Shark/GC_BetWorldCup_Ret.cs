/*
 * Message with the same three required ints as CG_BetWorldCup_Ask, MatchId, Point and Type, under
 * the same tags 1 to 3, so both sides read the fields by the same numbers.
 */
using System;
using ProtoBuf;
namespace Shark
{
    //世界杯下注返回
    [global::MessageAttribute(959)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_BetWorldCup_Ret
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
        /// Returns the flag raised by the MatchId setter. The GetType call on the value has no
        /// bearing on the result.
        /// </summary>
        public bool MatchIdSpecified{get{MatchId.GetType();return MatchIdHasVal;}}
        
        /// <summary>
        /// An int; nothing here limits its sign or size.
        /// </summary>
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
