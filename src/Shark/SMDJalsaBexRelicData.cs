/*
 * Wraps an optional RefStatus integer and a list of RelicShopData entries in one protobuf-net
 * message.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
	[MessageAttribute(2057)] 
		[ProtoBuf.ProtoContract()]
	public  class SMDJalsaBexRelicData
	{
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"RefStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RefStatus
        {
            get {
                return _RefStatus;
            }
            set {
                _RefStatus = value;
                RefStatusHasVal = true; }
        }

        public int _RefStatus;
        public bool RefStatusSpecified {
            get { return RefStatusHasVal; }
}
        private bool RefStatusHasVal = false;
        
        /// <summary>
        /// This field has the same name as its element type, so the declaration spells out
        /// global::Shark.RelicShopData to name the type unambiguously.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"RelicShopData", TypeName="Shark.RelicShopData")]
        public  List<global::Shark.RelicShopData> RelicShopData = new List<global::Shark.RelicShopData>();
        
	}
}
