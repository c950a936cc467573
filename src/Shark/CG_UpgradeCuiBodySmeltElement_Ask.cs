/*
 * Holds a protobuf-net message tagged MessageAttribute(182) with two required int fields,
 * bodySmeltElementLvl and countMoney. Each is reached through a property whose setter also sets a
 * private HasVal flag. The matching Specified getter returns that flag and is hidden from XML
 * serialization.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Shark
{
	[MessageAttribute(182)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_UpgradeCuiBodySmeltElement_Ask
	{
			
		public int _bodySmeltElementLvl;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"bodySmeltElementLvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bodySmeltElementLvl
		{
			get { return _bodySmeltElementLvl; }
			set { _bodySmeltElementLvl = value; this.bodySmeltElementLvlHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool bodySmeltElementLvlSpecified
		{
			get { {var pro = bodySmeltElementLvl;} ; return bodySmeltElementLvlHasVal; }
		}
		private bool bodySmeltElementLvlHasVal =false;
		public int _countMoney;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"countMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int countMoney
		{
			get { return _countMoney; }
			// Setting countMoney to 0 still marks it as specified; only an object on which this
			// setter never ran reports false.
			set { _countMoney = value; this.countMoneyHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool countMoneySpecified
		{
			get { {var pro = countMoney;} ; return countMoneyHasVal; }
		}
		private bool countMoneyHasVal =false;

        public CG_UpgradeCuiBodySmeltElement_Ask ()
		{
		}
	}
}
