/*
 * Holds a single-field protobuf-net message tagged MessageAttribute(173): transmitId at tag 1,
 * whose setter raises transmitIdHasVal so transmitIdSpecified can tell an assigned 0 from an
 * untouched field.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Shark
{
	[MessageAttribute(173)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_TRANSMIT
	{
			
		public int _transmitId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"transmitId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int transmitId
		{
			get { return _transmitId; }
			set { _transmitId = value; this.transmitIdHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool transmitIdSpecified
		{
			get { {var pro = transmitId;} ; return transmitIdHasVal; }
		}
		private bool transmitIdHasVal =false;

        public CG_TRANSMIT ()
		{
		}
	}
}
