/*
 * Holds five optional numeric values as a protobuf-net contract: three 32-bit ints and two 64-bit
 * longs, each under a fixed field number. Each property setter stores into a public backing field
 * and raises a private flag. The matching read-only Specified property reports that flag, so code
 * can tell a value that was assigned from one left at its default. A new instance reports all five
 * as unset. Instances of this type fill the RelicShopData list of SMDJalsaBexRelicData.
 */
using ProtoBuf;
namespace Shark
{
	[MessageAttribute(2058)] 
		[ProtoBuf.ProtoContract()]
	public  class RelicShopData
	{
        /// <summary>
        /// TwosComplement writes the int as a plain varint. A value of 300 takes two bytes, but any
        /// negative value takes ten, because it is sign-extended to 64 bits first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TabId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TabId
        {
            get {
                return _TabId;
            }
            set {
                _TabId = value;
                // Setting the property raises the flag even when the value is 0, so TabIdSpecified
                // turns true after TabId = 0. The setter is the only place that changes the flag.
                TabIdHasVal = true; }
        }

        /// <summary>
        /// Writing this public field directly changes the value without touching the flag, so
        /// TabIdSpecified keeps whatever it reported before.
        /// </summary>
        public int _TabId;
        public bool TabIdSpecified {
            get { return TabIdHasVal; }
}
        private bool TabIdHasVal = false;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"BuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BuyCount
        {
            get {
                return _BuyCount;
            }
            set {
                _BuyCount = value;
                BuyCountHasVal = true; }
        }

        public int _BuyCount;
        public bool BuyCountSpecified {
            get { return BuyCountHasVal; }
}
        private bool BuyCountHasVal = false;
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"PushCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PushCount
        {
            get {
                return _PushCount;
            }
            set {
                _PushCount = value;
                PushCountHasVal = true; }
        }

        public int _PushCount;
        public bool PushCountSpecified {
            get { return PushCountHasVal; }
}
        private bool PushCountHasVal = false;
        
        /// <summary>
        /// The long is also a varint, so a value below 128 fits in one byte and a negative one
        /// still takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ItemValidTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ItemValidTime
        {
            get {
                return _ItemValidTime;
            }
            set {
                _ItemValidTime = value;
                ItemValidTimeHasVal = true; }
        }

        public long _ItemValidTime;
        public bool ItemValidTimeSpecified {
            get { return ItemValidTimeHasVal; }
}
        private bool ItemValidTimeHasVal = false;
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"CoolingTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CoolingTime
        {
            get {
                return _CoolingTime;
            }
            set {
                _CoolingTime = value;
                CoolingTimeHasVal = true; }
        }

        public long _CoolingTime;
        public bool CoolingTimeSpecified {
            get { return CoolingTimeHasVal; }
}
        private bool CoolingTimeHasVal = false;
        
	}
}
