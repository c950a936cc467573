/*
 * Pairs a required Id with a required Level as one protobuf-net message, the element type of
 * SMDLingGangData.SkillList. Each setter raises a flag that its Specified getter reports.
 */
using ProtoBuf;
namespace Shark
{
	[MessageAttribute(2046)] 
		[ProtoBuf.ProtoContract()]
	public  class SMDLingGangSkillData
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
        /// A Level of 5 is encoded as key 0x10 followed by the value byte 0x05, two bytes in all.
        /// </summary>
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
        
	}
}
