/*
 * Holds a protobuf-net message tagged MessageAttribute(176) carrying one required int, countMoney,
 * at tag 1. Its setter raises countMoneyHasVal, which countMoneySpecified returns unchanged.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Shark
{
	[MessageAttribute(176)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_UpgradeCuitibyItem_Ask
	{
			
		public int _countMoney;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"countMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

        public CG_UpgradeCuitibyItem_Ask ()
		{
		}
	}
}
