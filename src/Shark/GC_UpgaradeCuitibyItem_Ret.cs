/*
 * Holds a protobuf-net message tagged MessageAttribute(177) with five required ints: cuitiLv,
 * getExp, cuiDouble, cuiThree and cuiFive. Each follows the same pattern of a public backing
 * field, a setter that sets a private HasVal flag and an XmlIgnore'd Specified getter returning
 * that flag. The class only stores values, and nothing in it relates one field to another.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Shark
{
	[MessageAttribute(177)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_UpgaradeCuitibyItem_Ret
	{
			
		public int _cuitiLv;
		/// <summary>
		/// cuitiLv is tag 1 here, the same tag it uses in CG_UpgradeCuitiQuenchLevel_Ask.
		/// </summary>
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
		public int _getExp;
		/// <summary>
		/// No range is enforced. Any int, negative included, is stored, flagged and written, and a
		/// negative value takes ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"getExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int getExp
		{
			get { return _getExp; }
			set { _getExp = value; this.getExpHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool getExpSpecified
		{
			get { {var pro = getExp;} ; return getExpHasVal; }
		}
		private bool getExpHasVal =false;
		public int _cuiDouble;
		/// <summary>
		/// cuiDouble, cuiThree and cuiFive each keep their own flag, so one can read as specified
		/// while the others do not.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"cuiDouble", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cuiDouble
		{
			get { return _cuiDouble; }
			set { _cuiDouble = value; this.cuiDoubleHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool cuiDoubleSpecified
		{
			get { {var pro = cuiDouble;} ; return cuiDoubleHasVal; }
		}
		private bool cuiDoubleHasVal =false;
		public int _cuiThree;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"cuiThree", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cuiThree
		{
			get { return _cuiThree; }
			set { _cuiThree = value; this.cuiThreeHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool cuiThreeSpecified
		{
			get { {var pro = cuiThree;} ; return cuiThreeHasVal; }
		}
		private bool cuiThreeHasVal =false;
		public int _cuiFive;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"cuiFive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cuiFive
		{
			get { return _cuiFive; }
			set { _cuiFive = value; this.cuiFiveHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool cuiFiveSpecified
		{
			get { {var pro = cuiFive;} ; return cuiFiveHasVal; }
		}
		private bool cuiFiveHasVal =false;

        /// <summary>
        /// With no setter called, every Specified getter returns false and all five values read 0.
        /// </summary>
        public GC_UpgaradeCuitibyItem_Ret ()
		{
		}
	}
}
