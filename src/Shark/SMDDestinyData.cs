/*
 * Groups three optional integer statuses with two lists of nested messages, SMDDestinyLevelUpData
 * and SMDNewBloodData, in one protobuf-net contract. The scalar properties use the
 * setter-plus-flag pattern, so their Specified getters report whether they were assigned. The
 * lists are created in field initializers, so a new instance has empty lists rather than null.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
	[MessageAttribute(2054)] 
		[ProtoBuf.ProtoContract()]
	public  class SMDDestinyData
	{
        /// <summary>
        /// This member is declared before fields 1 and 2, but the wire identifies it only by its
        /// number 3. Its key byte is (3 &lt;&lt; 3) | 0 = 0x18 for a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"DestinyMovStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DestinyMovStatus
        {
            get {
                return _DestinyMovStatus;
            }
            set {
                _DestinyMovStatus = value;
                DestinyMovStatusHasVal = true; }
        }

        public int _DestinyMovStatus;
        public bool DestinyMovStatusSpecified {
            get { return DestinyMovStatusHasVal; }
}
        private bool DestinyMovStatusHasVal = false;
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"StarArrayMovStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int StarArrayMovStatus
        {
            get {
                return _StarArrayMovStatus;
            }
            set {
                _StarArrayMovStatus = value;
                StarArrayMovStatusHasVal = true; }
        }

        public int _StarArrayMovStatus;
        public bool StarArrayMovStatusSpecified {
            get { return StarArrayMovStatusHasVal; }
}
        private bool StarArrayMovStatusHasVal = false;
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"YuanShenMovStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int YuanShenMovStatus
        {
            get {
                return _YuanShenMovStatus;
            }
            set {
                _YuanShenMovStatus = value;
                YuanShenMovStatusHasVal = true; }
        }

        public int _YuanShenMovStatus;
        public bool YuanShenMovStatusSpecified {
            get { return YuanShenMovStatusHasVal; }
}
        private bool YuanShenMovStatusHasVal = false;
        
        /// <summary>
        /// Each element is written as its own length-delimited entry under key (1 &lt;&lt; 3) | 2 =
        /// 0x0A. When decoding, protobuf-net adds elements to the list the field already holds.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"DestinyLevelUpData", TypeName="Shark.SMDDestinyLevelUpData")]
        public  List<global::Shark.SMDDestinyLevelUpData> DestinyLevelUpData = new List<global::Shark.SMDDestinyLevelUpData>();
        /// <summary>
        /// Repeated entries keep their list order on the wire, so the receiver sees them in the
        /// order they were added.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"NewBloodData", TypeName="Shark.SMDNewBloodData")]
        public  List<global::Shark.SMDNewBloodData> NewBloodData = new List<global::Shark.SMDNewBloodData>();
        
	}
}
