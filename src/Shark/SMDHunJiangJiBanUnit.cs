/*
 * Holds three required values for one entry, the integers Id and Level and the boolean IsAllIn, as
 * a protobuf-net message. The setters record assignment in private flags, which the Specified
 * getters read back. Lists of these entries sit in SMDStarSoulAndHunJiangData.HunJiangJiBanList.
 */
using ProtoBuf;
namespace Shark
{
	[MessageAttribute(2053)] 
		[ProtoBuf.ProtoContract()]
	public  class SMDHunJiangJiBanUnit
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
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        
        /// <summary>
        /// DataFormat.Default encodes the bool as a varint 0 or 1, so true is written as key 0x18
        /// followed by the byte 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"IsAllIn", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsAllIn
        {
            get {
                return _IsAllIn;
            }
            set {
                _IsAllIn = value;
                IsAllInHasVal = true; }
        }

        public bool _IsAllIn;
        public bool IsAllInSpecified {
            get { return IsAllInHasVal; }
}
        private bool IsAllInHasVal = false;
        
	}
}
