/*
 * Holds a protobuf-net message tagged MessageAttribute(171) with one required bool, Succ. Its
 * setter raises SuccHasVal, so SuccSpecified separates an explicit false from a Succ that was
 * never assigned.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Shark
{
	[MessageAttribute(171)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_MoneyChangeToActive_Ret
	{
			
		public bool _Succ;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Succ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool Succ
		{
			get { return _Succ; }
			set { _Succ = value; this.SuccHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool SuccSpecified
		{
			get { {var pro = Succ;} ; return SuccHasVal; }
		}
		private bool SuccHasVal =false;

        public GC_MoneyChangeToActive_Ret ()
		{
		}
	}
}
