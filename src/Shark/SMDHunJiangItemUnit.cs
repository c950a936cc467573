/*
 * Models one item as a protobuf-net message with five required scalars (Id, Guid, StarCount,
 * Level, Exp) and a repeated integer list, AttrAndValue. Even for required members the setter
 * still raises a private flag, so the Specified getters report which values code has assigned.
 * Instances of this type appear both in SMDHunJiangShangZhenUnit.EquipList and in
 * SMDStarSoulAndHunJiangData.HunJiangBagList.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
	[MessageAttribute(2052)] 
		[ProtoBuf.ProtoContract()]
	public  class SMDHunJiangItemUnit
	{
        /// <summary>
        /// IsRequired = true marks this member as required in the contract, unlike the optional
        /// members of RelicShopData. The backing field reads 0 until it is set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get {
                return _Id;
            }
            set {
                _Id = value;
                IdHasVal = true; }
        }

        public int _Id;
        public bool IdSpecified {
            get { return IdHasVal; }
}
        private bool IdHasVal = false;
        
        /// <summary>
        /// Guid is a 64-bit long encoded as a varint. Values up to 127 fit in one byte, but a
        /// negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Guid
        {
            get {
                return _Guid;
            }
            set {
                _Guid = value;
                GuidHasVal = true; }
        }

        public long _Guid;
        public bool GuidSpecified {
            get { return GuidHasVal; }
}
        private bool GuidHasVal = false;
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"StarCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int StarCount
        {
            get {
                return _StarCount;
            }
            set {
                _StarCount = value;
                StarCountHasVal = true; }
        }

        public int _StarCount;
        public bool StarCountSpecified {
            get { return StarCountHasVal; }
}
        private bool StarCountHasVal = false;
        
        /// <summary>
        /// The list holds any count of integers in insertion order. Each one is written under key
        /// 0x20, which is (4 &lt;&lt; 3) | 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"AttrAndValue", TypeName="Shark.int")]
        public  List<global::System.Int32> AttrAndValue = new List<int>();
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get {
                return _Level;
            }
            set {
                _Level = value;
                LevelHasVal = true; }
        }

        public int _Level;
        public bool LevelSpecified {
            get { return LevelHasVal; }
}
        private bool LevelHasVal = false;
        
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Exp
        {
            get {
                return _Exp;
            }
            set {
                _Exp = value;
                ExpHasVal = true; }
        }

        public int _Exp;
        public bool ExpSpecified {
            get { return ExpHasVal; }
}
        private bool ExpHasVal = false;
        
	}
}
