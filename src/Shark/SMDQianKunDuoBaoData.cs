/*
 * Combines three optional integers (Integral, RewIndex and Quality) with three integer lists as a
 * protobuf-net message. The scalar setters flag assignment for their Specified getters. The lists
 * start empty and accept any number of values.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
	[MessageAttribute(2061)] 
		[ProtoBuf.ProtoContract()]
	public  class SMDQianKunDuoBaoData
	{
        /// <summary>
        /// RewList is field 2 but is declared first. protobuf-net writes by number, so Integral at
        /// 1 comes before it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"RewList", TypeName="Shark.int")]
        public  List<global::System.Int32> RewList = new List<int>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Integral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Integral
        {
            get {
                return _Integral;
            }
            set {
                _Integral = value;
                IntegralHasVal = true; }
        }

        public int _Integral;
        public bool IntegralSpecified {
            get { return IntegralHasVal; }
}
        private bool IntegralHasVal = false;
        
        [global::ProtoBuf.ProtoMember(3, Name=@"FunIntegralCount", TypeName="Shark.int")]
        public  List<global::System.Int32> FunIntegralCount = new List<int>();
        /// <summary>
        /// RewIndex is a plain int, and nothing in this class checks it against the length of
        /// RewList or any other list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"RewIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RewIndex
        {
            get {
                return _RewIndex;
            }
            set {
                _RewIndex = value;
                RewIndexHasVal = true; }
        }

        public int _RewIndex;
        public bool RewIndexSpecified {
            get { return RewIndexHasVal; }
}
        private bool RewIndexHasVal = false;
        
        [global::ProtoBuf.ProtoMember(5, Name=@"ProgressList", TypeName="Shark.int")]
        public  List<global::System.Int32> ProgressList = new List<int>();
        /// <summary>
        /// A Quality of 3 is encoded as key 0x30 followed by 0x03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Quality
        {
            get {
                return _Quality;
            }
            set {
                _Quality = value;
                QualityHasVal = true; }
        }

        public int _Quality;
        public bool QualitySpecified {
            get { return QualityHasVal; }
}
        private bool QualityHasVal = false;
        
	}
}
