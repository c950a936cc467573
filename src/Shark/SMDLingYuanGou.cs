/*
 * Records one entry with a required Id, a 64-bit buytime and an integer state as a protobuf-net
 * message. Lists of these entries make up SMDLingYuanGouData.data.
 */
using ProtoBuf;
namespace Shark
{
	[MessageAttribute(2047)] 
		[ProtoBuf.ProtoContract()]
	public  class SMDLingYuanGou
	{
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
        /// The binary encoding identifies this member by field number 2, not by the lowercase Name,
        /// so renaming the property or its Name leaves the bytes unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buytime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long buytime
        {
            get {
                return _buytime;
            }
            set {
                _buytime = value;
                buytimeHasVal = true; }
        }

        public long _buytime;
        public bool buytimeSpecified {
            get { return buytimeHasVal; }
}
        private bool buytimeHasVal = false;
        
        /// <summary>
        /// state is a raw int with no enum behind it in this class, so any value round-trips,
        /// including negative ones at ten bytes each.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int state
        {
            get {
                return _state;
            }
            set {
                _state = value;
                stateHasVal = true; }
        }

        public int _state;
        public bool stateSpecified {
            get { return stateHasVal; }
}
        private bool stateHasVal = false;
        
	}
}
