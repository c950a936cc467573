/*
 * Holds a protobuf-net message tagged MessageAttribute(183) with ints bodySmeltElementLvl and
 * bodySmeltElementExp at tags 1 and 2, cuiDouble, cuiThree and cuiFive at tags 3 to 5, and a bool
 * succ at tag 6. Its tags and types match GC_UpgradeCuiBodySmelt_Ret one for one, so bytes written
 * by either class decode into the other with only the first two names changed. Each member has a
 * set-once HasVal flag behind its setter.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Shark
{
	[MessageAttribute(183)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_UpgradeCuiBodySmeltElement_Ret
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
		public int _bodySmeltElementExp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"bodySmeltElementExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bodySmeltElementExp
		{
			get { return _bodySmeltElementExp; }
			// The setter both stores and flags; assigning _bodySmeltElementExp directly does only
			// the first.
			set { _bodySmeltElementExp = value; this.bodySmeltElementExpHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool bodySmeltElementExpSpecified
		{
			get { {var pro = bodySmeltElementExp;} ; return bodySmeltElementExpHasVal; }
		}
		private bool bodySmeltElementExpHasVal =false;
		public int _cuiDouble;
		/// <summary>
		/// cuiDouble keeps tag 3 here and in both body smelt reply classes.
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
		public bool _succ;
		/// <summary>
		/// succ is independent of the ints: nothing stops it from being false while the levels hold
		/// values, and each member has its own flag.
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
        /// A fresh instance reports false from all six Specified getters; numbers read 0 and succ
        /// reads false.
        /// </summary>
        public GC_UpgradeCuiBodySmeltElement_Ret ()
		{
		}
	}
}
