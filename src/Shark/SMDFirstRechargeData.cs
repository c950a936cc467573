/*
 * Carries two optional integers, RMBID and RechargeCount, as a protobuf-net message. Each setter
 * records assignment in a private flag that its Specified getter exposes, so a new instance
 * reports both as unset.
 */
using ProtoBuf;
namespace Shark
{
	[MessageAttribute(2044)] 
		[ProtoBuf.ProtoContract()]
	public  class SMDFirstRechargeData
	{
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"RMBID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RMBID
        {
            get {
                return _RMBID;
            }
            set {
                _RMBID = value;
                RMBIDHasVal = true; }
        }

        public int _RMBID;
        public bool RMBIDSpecified {
            get { return RMBIDHasVal; }
}
        private bool RMBIDHasVal = false;
        
        /// <summary>
        /// As with RMBID, this flag only ever goes from false to true, because no member clears it
        /// once it is set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RechargeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RechargeCount
        {
            get {
                return _RechargeCount;
            }
            set {
                _RechargeCount = value;
                RechargeCountHasVal = true; }
        }

        public int _RechargeCount;
        public bool RechargeCountSpecified {
            get { return RechargeCountHasVal; }
}
        private bool RechargeCountHasVal = false;
        
	}
}
