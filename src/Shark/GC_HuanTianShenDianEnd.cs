/*
 * Message with a required bool IsWin, an int Time, two int lists and a long Exp under tags 1 to 5.
 * GC_TianDaoShengYuanEnd begins with these same five kinds of member at the same tags, then adds
 * more.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
    //幻天圣殿结束战斗
    [global::MessageAttribute(969)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_HuanTianShenDianEnd
    {
        
        public bool _IsWin;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool IsWin
        {
            get { return _IsWin; }
            set { _IsWin = value;IsWinHasVal = true; }
        }
        
        private bool IsWinHasVal = false;
        public bool IsWinSpecified{get{IsWin.GetType();return IsWinHasVal;}}
        
        public int _Time;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Time
        {
            get { return _Time; }
            set { _Time = value;TimeHasVal = true; }
        }
        
        private bool TimeHasVal = false;
        public bool TimeSpecified{get{Time.GetType();return TimeHasVal;}}
        
        /// <summary>
        /// Kept beside ItemNumList with no check that the two lists match in length. Both start
        /// empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.int")]
        public List<int> ItemIdList = new List<int>();
  
        [global::ProtoBuf.ProtoMember(4, TypeName = "Shark.int")]
        public List<int> ItemNumList = new List<int>();
        
        /// <summary>
        /// A long, unlike the int members, so it holds values beyond int.MaxValue (2147483647).
        /// </summary>
        public long _Exp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public long Exp
        {
            get { return _Exp; }
            set { _Exp = value;ExpHasVal = true; }
        }
        
        private bool ExpHasVal = false;
        public bool ExpSpecified{get{Exp.GetType();return ExpHasVal;}}
        
    }
}
