/*
 * Carries one optional JoinRew integer and four independent lists, two of int and two of long, as
 * a protobuf-net message.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
	[MessageAttribute(2043)] 
		[ProtoBuf.ProtoContract()]
	public  class SMDPeelFruitsData
	{
        /// <summary>
        /// JoinRew is numbered 5 but declared first, and it is the only member here with a
        /// Specified flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"JoinRew", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int JoinRew
        {
            get {
                return _JoinRew;
            }
            set {
                _JoinRew = value;
                JoinRewHasVal = true; }
        }

        public int _JoinRew;
        public bool JoinRewSpecified {
            get { return JoinRewHasVal; }
}
        private bool JoinRewHasVal = false;
        
        [global::ProtoBuf.ProtoMember(1, Name=@"CompleteFlag", TypeName="Shark.int")]
        public  List<global::System.Int32> CompleteFlag = new List<int>();
        /// <summary>
        /// Nothing here keeps OpenTime, EndTime, CompleteFlag and KnifeCount the same length,
        /// because each list encodes its own count of entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"OpenTime", TypeName="Shark.long")]
        public  List<global::System.Int64> OpenTime = new List<long>();
        [global::ProtoBuf.ProtoMember(3, Name=@"EndTime", TypeName="Shark.long")]
        public  List<global::System.Int64> EndTime = new List<long>();
        [global::ProtoBuf.ProtoMember(4, Name=@"KnifeCount", TypeName="Shark.int")]
        public  List<global::System.Int32> KnifeCount = new List<int>();
        
	}
}
