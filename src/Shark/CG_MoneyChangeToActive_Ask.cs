/*
 * Holds a protobuf-net message tagged MessageAttribute(170) with three required int fields, each a
 * property over a public field plus a private HasVal flag that its setter raises. Specified on
 * each property reports whether that setter has run, not whether the value differs from 0.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Shark
{
	[MessageAttribute(170)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_MoneyChangeToActive_Ask
	{
			
		public int _BaseMoneyType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"BaseMoneyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int BaseMoneyType
		{
			get { return _BaseMoneyType; }
			set { _BaseMoneyType = value; this.BaseMoneyTypeHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool BaseMoneyTypeSpecified
		{
			// The block in braces reads the property into a local that is never used, so the
			// result depends only on BaseMoneyTypeHasVal.
			get { {var pro = BaseMoneyType;} ; return BaseMoneyTypeHasVal; }
		}
		private bool BaseMoneyTypeHasVal =false;
		public int _ToChangeMoneyTYpe;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ToChangeMoneyTYpe", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ToChangeMoneyTYpe
		{
			get { return _ToChangeMoneyTYpe; }
			set { _ToChangeMoneyTYpe = value; this.ToChangeMoneyTYpeHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool ToChangeMoneyTYpeSpecified
		{
			get { {var pro = ToChangeMoneyTYpe;} ; return ToChangeMoneyTYpeHasVal; }
		}
		private bool ToChangeMoneyTYpeHasVal =false;
		public int _ChangeNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ChangeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ChangeNum
		{
			get { return _ChangeNum; }
			// Negative ChangeNum values are accepted by the int type, and TwosComplement writes
			// each of them as a ten-byte varint.
			set { _ChangeNum = value; this.ChangeNumHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool ChangeNumSpecified
		{
			get { {var pro = ChangeNum;} ; return ChangeNumHasVal; }
		}
		private bool ChangeNumHasVal =false;

        public CG_MoneyChangeToActive_Ask ()
		{
		}
	}
}
