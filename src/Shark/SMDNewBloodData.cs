/*
 * Holds optional Id, Level and BreachLv integers and a PartLv integer list for one entry, which is
 * nested in SMDDestinyData.NewBloodData. The scalar setters raise flags that the Specified getters
 * read.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
	[MessageAttribute(2055)] 
		[ProtoBuf.ProtoContract()]
	public  class SMDNewBloodData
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
        /// PartLv takes field number 4 even though it is declared before BreachLv at 3. The
        /// numbers, not the declaration order, decide the encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"PartLv", TypeName="Shark.int")]
        public  List<global::System.Int32> PartLv = new List<int>();
        /// <summary>
        /// BreachLv is written under key 0x18, ahead of the PartLv entries under 0x20.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"BreachLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BreachLv
        {
            get {
                return _BreachLv;
            }
            set {
                _BreachLv = value;
                BreachLvHasVal = true; }
        }

        public int _BreachLv;
        public bool BreachLvSpecified {
            get { return BreachLvHasVal; }
}
        private bool BreachLvHasVal = false;
        
	}
}
