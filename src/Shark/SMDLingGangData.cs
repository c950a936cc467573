/*
 * Holds one set of progression values as a protobuf-net message: eight required scalars that mix
 * int and long, plus SkillList, a nested list of SMDLingGangSkillData. The members use field
 * numbers 1 to 9, and the list at 6 sits between LingGangValue and TotlePoint. Each setter fills a
 * public backing field and raises a private flag that its Specified getter reports. Because
 * decoding goes through those setters, code can see which values arrived.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
	[MessageAttribute(2045)] 
		[ProtoBuf.ProtoContract()]
	public  class SMDLingGangData
	{
        /// <summary>
        /// ProtoMember is placed on the property rather than the backing field, so protobuf-net
        /// assigns through the setter when decoding, and the flag is raised along with the value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LingGangLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LingGangLevel
        {
            get {
                return _LingGangLevel;
            }
            set {
                _LingGangLevel = value;
                LingGangLevelHasVal = true; }
        }

        public int _LingGangLevel;
        public bool LingGangLevelSpecified {
            get { return LingGangLevelHasVal; }
}
        private bool LingGangLevelHasVal = false;
        
        /// <summary>
        /// LingGangExp is a long, while LingGangStepExp below is an int. The int fields wrap past
        /// 2,147,483,647, but the long fields do not wrap until 9,223,372,036,854,775,807.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LingGangExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long LingGangExp
        {
            get {
                return _LingGangExp;
            }
            set {
                _LingGangExp = value;
                LingGangExpHasVal = true; }
        }

        public long _LingGangExp;
        public bool LingGangExpSpecified {
            get { return LingGangExpHasVal; }
}
        private bool LingGangExpHasVal = false;
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"LingGangStepLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LingGangStepLevel
        {
            get {
                return _LingGangStepLevel;
            }
            set {
                _LingGangStepLevel = value;
                LingGangStepLevelHasVal = true; }
        }

        public int _LingGangStepLevel;
        public bool LingGangStepLevelSpecified {
            get { return LingGangStepLevelHasVal; }
}
        private bool LingGangStepLevelHasVal = false;
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"LingGangStepExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LingGangStepExp
        {
            get {
                return _LingGangStepExp;
            }
            set {
                _LingGangStepExp = value;
                LingGangStepExpHasVal = true; }
        }

        public int _LingGangStepExp;
        public bool LingGangStepExpSpecified {
            get { return LingGangStepExpHasVal; }
}
        private bool LingGangStepExpHasVal = false;
        
        /// <summary>
        /// As a varint, a long of 1,000,000 takes three bytes, because it needs 20 bits at 7 bits
        /// per byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"LingGangValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long LingGangValue
        {
            get {
                return _LingGangValue;
            }
            set {
                _LingGangValue = value;
                LingGangValueHasVal = true; }
        }

        public long _LingGangValue;
        public bool LingGangValueSpecified {
            get { return LingGangValueHasVal; }
}
        private bool LingGangValueHasVal = false;
        
        /// <summary>
        /// List number 6 is declared between fields 5 and 7. protobuf-net orders the encoding by
        /// number, so each skill submessage is written after LingGangValue under key 0x32, which is
        /// (6 &lt;&lt; 3) | 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"SkillList", TypeName="Shark.SMDLingGangSkillData")]
        public  List<global::Shark.SMDLingGangSkillData> SkillList = new List<global::Shark.SMDLingGangSkillData>();
        /// <summary>
        /// TotlePoint and UnUsePoint are stored independently. Nothing in this class ties the
        /// unused count to the total or keeps it within range.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"TotlePoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TotlePoint
        {
            get {
                return _TotlePoint;
            }
            set {
                _TotlePoint = value;
                TotlePointHasVal = true; }
        }

        public int _TotlePoint;
        public bool TotlePointSpecified {
            get { return TotlePointHasVal; }
}
        private bool TotlePointHasVal = false;
        
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"UnUsePoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UnUsePoint
        {
            get {
                return _UnUsePoint;
            }
            set {
                _UnUsePoint = value;
                UnUsePointHasVal = true; }
        }

        public int _UnUsePoint;
        public bool UnUsePointSpecified {
            get { return UnUsePointHasVal; }
}
        private bool UnUsePointHasVal = false;
        
        /// <summary>
        /// Field 9 needs a single key byte, 0x48, which is (9 &lt;&lt; 3) | 0. Field numbers up to
        /// 15 keep the key to one byte, and numbers from 16 up need two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"LastLevelUpId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LastLevelUpId
        {
            get {
                return _LastLevelUpId;
            }
            set {
                _LastLevelUpId = value;
                LastLevelUpIdHasVal = true; }
        }

        public int _LastLevelUpId;
        public bool LastLevelUpIdSpecified {
            get { return LastLevelUpIdHasVal; }
}
        private bool LastLevelUpIdHasVal = false;
        
	}
}
