/*
 * Holds a protobuf-net message tagged MessageAttribute(180) with bodySmeltLvl at tag 1 and
 * countMoney at tag 2. Both are ints written as varints, and each is tracked by a HasVal flag that
 * is set once and never cleared.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Shark
{
	[MessageAttribute(180)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_UpgradeCuiBodySmelt_Ask
	{
			
		/// <summary>
		/// Writing this public field directly skips bodySmeltLvlHasVal, leaving
		/// bodySmeltLvlSpecified false even though the value changed.
		/// </summary>
		public int _bodySmeltLvl;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"bodySmeltLvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bodySmeltLvl
		{
			get { return _bodySmeltLvl; }
			set { _bodySmeltLvl = value; this.bodySmeltLvlHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool bodySmeltLvlSpecified
		{
			get { {var pro = bodySmeltLvl;} ; return bodySmeltLvlHasVal; }
		}
		private bool bodySmeltLvlHasVal =false;
		public int _countMoney;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"countMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int countMoney
		{
			get { return _countMoney; }
			set { _countMoney = value; this.countMoneyHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool countMoneySpecified
		{
			get { {var pro = countMoney;} ; return countMoneyHasVal; }
		}
		private bool countMoneyHasVal =false;

        public CG_UpgradeCuiBodySmelt_Ask ()
		{
		}
	}
}
