/*
 * Holds an optional Id and Level as a protobuf-net message and appears in the
 * SMDSevenStartData.SevenStartLevelData list. The setters raise flags that the Specified getters
 * read.
 */
using ProtoBuf;
namespace Shark
{
	[MessageAttribute(2060)] 
		[ProtoBuf.ProtoContract()]
	public  class SMDSevenStartLevelUpData
	{
        /// <summary>
        /// SMDLingGangSkillData has the same shape, but here both members are optional. An
        /// untouched instance reports IdSpecified as false while Id reads 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
