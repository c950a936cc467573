/*
 * Aggregates four lists of nested messages and six required scalar values into one protobuf-net
 * message. Fields 1 to 4 are lists of SMDStarSoulDataUnit, SMDHunJiangShangZhenUnit,
 * SMDHunJiangItemUnit and SMDHunJiangJiBanUnit. Fields 5 to 10 are ints plus one 64-bit time
 * value. The scalars are declared first but numbered after the lists, and protobuf-net orders the
 * encoding by number. Each scalar setter raises a flag that its Specified getter reports, and each
 * list exists from construction.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
	[MessageAttribute(2049)] 
		[ProtoBuf.ProtoContract()]
	public  class SMDStarSoulAndHunJiangData
	{
        /// <summary>
        /// The backing field is public, so writing it directly skips the flag and leaves
        /// HunJiangXunBaoValueSpecified unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"HunJiangXunBaoValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HunJiangXunBaoValue
        {
            get {
                return _HunJiangXunBaoValue;
            }
            set {
                _HunJiangXunBaoValue = value;
                HunJiangXunBaoValueHasVal = true; }
        }

        public int _HunJiangXunBaoValue;
        public bool HunJiangXunBaoValueSpecified {
            get { return HunJiangXunBaoValueHasVal; }
}
        private bool HunJiangXunBaoValueHasVal = false;
        
        /// <summary>
        /// This value is stored separately from HunJiangXunBaoValue above, and nothing in this
        /// class relates the two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"HunJiangXunBaoAdvanceValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HunJiangXunBaoAdvanceValue
        {
            get {
                return _HunJiangXunBaoAdvanceValue;
            }
            set {
                _HunJiangXunBaoAdvanceValue = value;
                HunJiangXunBaoAdvanceValueHasVal = true; }
        }

        public int _HunJiangXunBaoAdvanceValue;
        public bool HunJiangXunBaoAdvanceValueSpecified {
            get { return HunJiangXunBaoAdvanceValueHasVal; }
}
        private bool HunJiangXunBaoAdvanceValueHasVal = false;
        
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"HunJiangXunBaoFreeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HunJiangXunBaoFreeCount
        {
            get {
                return _HunJiangXunBaoFreeCount;
            }
            set {
                _HunJiangXunBaoFreeCount = value;
                HunJiangXunBaoFreeCountHasVal = true; }
        }

        public int _HunJiangXunBaoFreeCount;
        public bool HunJiangXunBaoFreeCountSpecified {
            get { return HunJiangXunBaoFreeCountHasVal; }
}
        private bool HunJiangXunBaoFreeCountHasVal = false;
        
        /// <summary>
        /// This is the only long among these scalars. As a varint, a value of 2^40 needs 41 bits
        /// and so takes six bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"HunJiangXunBaoLastFreeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long HunJiangXunBaoLastFreeTime
        {
            get {
                return _HunJiangXunBaoLastFreeTime;
            }
            set {
                _HunJiangXunBaoLastFreeTime = value;
                HunJiangXunBaoLastFreeTimeHasVal = true; }
        }

        public long _HunJiangXunBaoLastFreeTime;
        public bool HunJiangXunBaoLastFreeTimeSpecified {
            get { return HunJiangXunBaoLastFreeTimeHasVal; }
}
        private bool HunJiangXunBaoLastFreeTimeHasVal = false;
        
        /// <summary>
        /// HunJiangJuHunFreeCount and HunJiangJuHunLeftCount are independent ints. No code here
        /// decrements one or bounds it by the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"HunJiangJuHunFreeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HunJiangJuHunFreeCount
        {
            get {
                return _HunJiangJuHunFreeCount;
            }
            set {
                _HunJiangJuHunFreeCount = value;
                HunJiangJuHunFreeCountHasVal = true; }
        }

        public int _HunJiangJuHunFreeCount;
        public bool HunJiangJuHunFreeCountSpecified {
            get { return HunJiangJuHunFreeCountHasVal; }
}
        private bool HunJiangJuHunFreeCountHasVal = false;
        
        /// <summary>
        /// Field 10 is encoded under key 0x50, which is (10 &lt;&lt; 3) | 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"HunJiangJuHunLeftCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HunJiangJuHunLeftCount
        {
            get {
                return _HunJiangJuHunLeftCount;
            }
            set {
                _HunJiangJuHunLeftCount = value;
                HunJiangJuHunLeftCountHasVal = true; }
        }

        public int _HunJiangJuHunLeftCount;
        public bool HunJiangJuHunLeftCountSpecified {
            get { return HunJiangJuHunLeftCountHasVal; }
}
        private bool HunJiangJuHunLeftCountHasVal = false;
        
        /// <summary>
        /// Each SMDStarSoulDataUnit is written as a length-delimited submessage with key 0x0A and
        /// carries its own Id, Level and skill list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"StarSoulData", TypeName="Shark.SMDStarSoulDataUnit")]
        public  List<global::Shark.SMDStarSoulDataUnit> StarSoulData = new List<global::Shark.SMDStarSoulDataUnit>();
        /// <summary>
        /// Items equipped in each slot are nested one level deeper, inside
        /// SMDHunJiangShangZhenUnit.EquipList.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"HunJiangShangZhenList", TypeName="Shark.SMDHunJiangShangZhenUnit")]
        public  List<global::Shark.SMDHunJiangShangZhenUnit> HunJiangShangZhenList = new List<global::Shark.SMDHunJiangShangZhenUnit>();
        /// <summary>
        /// This list uses the same SMDHunJiangItemUnit type as EquipList. An item held here and one
        /// held in a slot are separate objects unless code adds the same reference to both.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"HunJiangBagList", TypeName="Shark.SMDHunJiangItemUnit")]
        public  List<global::Shark.SMDHunJiangItemUnit> HunJiangBagList = new List<global::Shark.SMDHunJiangItemUnit>();
        /// <summary>
        /// Each bond entry is written under key 0x22, which is (4 &lt;&lt; 3) | 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"HunJiangJiBanList", TypeName="Shark.SMDHunJiangJiBanUnit")]
        public  List<global::Shark.SMDHunJiangJiBanUnit> HunJiangJiBanList = new List<global::Shark.SMDHunJiangJiBanUnit>();
        
	}
}
