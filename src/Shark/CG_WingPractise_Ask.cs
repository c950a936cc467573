/*
 * Holds a protobuf-net message tagged MessageAttribute(184) with one required int, type, at tag 1,
 * tracked by typeHasVal through the setter and reported by typeSpecified.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Shark
{
	[MessageAttribute(184)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_WingPractise_Ask
	{
			
		public int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; this.typeHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool typeSpecified
		{
			get { {var pro = type;} ; return typeHasVal; }
		}
		private bool typeHasVal =false;

        public CG_WingPractise_Ask ()
		{
		}
	}
}
