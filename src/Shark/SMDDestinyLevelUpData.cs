/*
 * Describes one level-up entry with optional Id, Level and TotalCount integers plus two integer
 * lists. Each scalar reports through its Specified getter whether it has been assigned. The lists
 * start empty and can hold any number of values.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
	[MessageAttribute(2056)] 
		[ProtoBuf.ProtoContract()]
	public  class SMDDestinyLevelUpData
	{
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
        
        /// <summary>
        /// No IsPacked setting is given, so each integer is written with its own key 0x18 rather
        /// than in one packed block. Three values therefore cost three keys.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"DestinyTemperList", TypeName="Shark.int")]
        public  List<global::System.Int32> DestinyTemperList = new List<int>();
        [global::ProtoBuf.ProtoMember(4, Name=@"DestinyCultureList", TypeName="Shark.int")]
        public  List<global::System.Int32> DestinyCultureList = new List<int>();
        /// <summary>
        /// Field 5 is declared after the two lists, and its number places it after them in the
        /// encoding under key 0x28.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"TotalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TotalCount
        {
            get {
                return _TotalCount;
            }
            set {
                _TotalCount = value;
                TotalCountHasVal = true; }
        }

        public int _TotalCount;
        public bool TotalCountSpecified {
            get { return TotalCountHasVal; }
}
        private bool TotalCountHasVal = false;
        
	}
}
