/*
 * Holds a protobuf-net message tagged MessageAttribute(178) carrying one required int, cuitiLv,
 * whose setter raises cuitiLvHasVal so that cuitiLvSpecified reports whether it was ever assigned,
 * even to 0.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Shark
{
	[MessageAttribute(178)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_UpgradeCuitiQuenchLevel_Ask
	{
			
		public int _cuitiLv;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"cuitiLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cuitiLv
		{
			get { return _cuitiLv; }
			set { _cuitiLv = value; this.cuitiLvHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool cuitiLvSpecified
		{
			get { {var pro = cuitiLv;} ; return cuitiLvHasVal; }
		}
		private bool cuitiLvHasVal =false;

        public CG_UpgradeCuitiQuenchLevel_Ask ()
		{
		}
	}
}
