/*
 * Describes one slot with required Index, HunJiangId and IsActive values plus EquipList, a nested
 * list of SMDHunJiangItemUnit messages. The scalar setters flag assignment for their Specified
 * getters. The list starts empty because its initializer creates it.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
	[MessageAttribute(2051)] 
		[ProtoBuf.ProtoContract()]
	public  class SMDHunJiangShangZhenUnit
	{
        /// <summary>
        /// Index is an ordinary int, and nothing in this class checks its range or whether it is
        /// unique in the containing list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Index
        {
            get {
                return _Index;
            }
            set {
                _Index = value;
                IndexHasVal = true; }
        }

        public int _Index;
        public bool IndexSpecified {
            get { return IndexHasVal; }
}
        private bool IndexHasVal = false;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"HunJiangId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HunJiangId
        {
            get {
                return _HunJiangId;
            }
            set {
                _HunJiangId = value;
                HunJiangIdHasVal = true; }
        }

        public int _HunJiangId;
        public bool HunJiangIdSpecified {
            get { return HunJiangIdHasVal; }
}
        private bool HunJiangIdHasVal = false;
        
        /// <summary>
        /// The bool is sent as one varint byte after key 0x18, so false and true each cost two
        /// bytes when written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"IsActive", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsActive
        {
            get {
                return _IsActive;
            }
            set {
                _IsActive = value;
                IsActiveHasVal = true; }
        }

        public bool _IsActive;
        public bool IsActiveSpecified {
            get { return IsActiveHasVal; }
}
        private bool IsActiveHasVal = false;
        
        /// <summary>
        /// Each item is encoded as a length-delimited submessage under key 0x22, which is (4
        /// &lt;&lt; 3) | 2, and carries its own five required fields inside it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"EquipList", TypeName="Shark.SMDHunJiangItemUnit")]
        public  List<global::Shark.SMDHunJiangItemUnit> EquipList = new List<global::Shark.SMDHunJiangItemUnit>();
        
	}
}
