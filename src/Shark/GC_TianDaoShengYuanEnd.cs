/*
 * Its first five members, IsWin, Time, ItemIdList_1, ItemNumList_1 and Exp at tags 1 to 5, match
 * the layout of GC_HuanTianShenDianEnd. They are followed by an int CSEvaluation, a second pair of
 * int lists, an int Index and two SMDBenYuanItemUnit lists at tags 6 to 11. The scalars report
 * assignment through Specified flags, while the six lists start empty and have no flags.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
    //天道生元处死战斗结束
    [global::MessageAttribute(967)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_TianDaoShengYuanEnd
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
        /// Nothing here requires ItemIdList_1 and ItemNumList_1 to have equal lengths. The same
        /// goes for the _2 lists at tags 7 and 8.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.int")]
        public List<int> ItemIdList_1 = new List<int>();
  
        [global::ProtoBuf.ProtoMember(4, TypeName = "Shark.int")]
        public List<int> ItemNumList_1 = new List<int>();
        
        public long _Exp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public long Exp
        {
            get { return _Exp; }
            set { _Exp = value;ExpHasVal = true; }
        }
        
        private bool ExpHasVal = false;
        public bool ExpSpecified{get{Exp.GetType();return ExpHasVal;}}
        
        public int _CSEvaluation;
        /// <summary>
        /// Tag 6 sits between Exp and the second list pair. Keeping the tag numbers unchanged keeps
        /// both peers reading the same field at each number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int CSEvaluation
        {
            get { return _CSEvaluation; }
            set { _CSEvaluation = value;CSEvaluationHasVal = true; }
        }
        
        private bool CSEvaluationHasVal = false;
        public bool CSEvaluationSpecified{get{CSEvaluation.GetType();return CSEvaluationHasVal;}}
        
        [global::ProtoBuf.ProtoMember(7, TypeName = "Shark.int")]
        public List<int> ItemIdList_2 = new List<int>();
  
        [global::ProtoBuf.ProtoMember(8, TypeName = "Shark.int")]
        public List<int> ItemNumList_2 = new List<int>();
        
        public int _Index;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value;IndexHasVal = true; }
        }
        
        private bool IndexHasVal = false;
        public bool IndexSpecified{get{Index.GetType();return IndexHasVal;}}
        
        /// <summary>
        /// BenYuanList1 at tag 10 and BenYuanList2 at tag 11 hold the same element type, so only
        /// the tag tells a reader which list an entry belongs to.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, TypeName = "Shark.SMDBenYuanItemUnit")]
        public List<SMDBenYuanItemUnit> BenYuanList1 = new List<SMDBenYuanItemUnit>();
  
        [global::ProtoBuf.ProtoMember(11, TypeName = "Shark.SMDBenYuanItemUnit")]
        public List<SMDBenYuanItemUnit> BenYuanList2 = new List<SMDBenYuanItemUnit>();
        
    }
}
