/*
 * Holds a protobuf-net message tagged MessageAttribute(181) with ints bodySmeltLvl and
 * bodySmeltExp at tags 1 and 2, cuiDouble, cuiThree and cuiFive at tags 3 to 5, and a bool succ at
 * tag 6. Every member stores into a public field through a setter that also raises a private
 * HasVal flag. Its Specified getter, hidden from XML serialization, returns that flag.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Shark
{
	[MessageAttribute(181)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_UpgradeCuiBodySmelt_Ret
	{
			
		public int _bodySmeltLvl;
		/// <summary>
		/// bodySmeltLvl shares tag 1 with the field of the same name in CG_UpgradeCuiBodySmelt_Ask.
		/// </summary>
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
			// The local inside the braces is never used, so only bodySmeltLvlHasVal decides the
			// result.
			get { {var pro = bodySmeltLvl;} ; return bodySmeltLvlHasVal; }
		}
		private bool bodySmeltLvlHasVal =false;
		public int _bodySmeltExp;
		/// <summary>
		/// Writing _bodySmeltExp directly bypasses bodySmeltExpHasVal, so bodySmeltExpSpecified
		/// would still read false afterwards.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"bodySmeltExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bodySmeltExp
		{
			get { return _bodySmeltExp; }
			set { _bodySmeltExp = value; this.bodySmeltExpHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool bodySmeltExpSpecified
		{
			get { {var pro = bodySmeltExp;} ; return bodySmeltExpHasVal; }
		}
		private bool bodySmeltExpHasVal =false;
		public int _cuiDouble;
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
		public bool _succ;
		/// <summary>
		/// succ is required, so an explicit false is still written, and its flag goes true as soon
		/// as the setter runs.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"succ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool succ
		{
			get { return _succ; }
			set { _succ = value; this.succHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool succSpecified
		{
			get { {var pro = succ;} ; return succHasVal; }
		}
		private bool succHasVal =false;

        /// <summary>
        /// Until a setter runs, every Specified getter returns false.
        /// </summary>
        public GC_UpgradeCuiBodySmelt_Ret ()
		{
		}
	}
}
