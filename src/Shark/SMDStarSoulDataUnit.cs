/*
 * Describes one entry with required Id and Level plus a SkillList of integers, as a protobuf-net
 * message held in SMDStarSoulAndHunJiangData.StarSoulData.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
	[MessageAttribute(2050)] 
		[ProtoBuf.ProtoContract()]
	public  class SMDStarSoulDataUnit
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
        /// Unlike SMDLingGangData.SkillList, which holds submessages, this list holds each skill as
        /// a bare int under key 0x18. An empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"SkillList", TypeName="Shark.int")]
        public  List<global::System.Int32> SkillList = new List<int>();
        
	}
}
