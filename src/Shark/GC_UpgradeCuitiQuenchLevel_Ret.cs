/*
 * Holds a protobuf-net message tagged MessageAttribute(179) with two required ints, cuitiLv and
 * cuitiExp, and a required bool, succ. Each sits behind a property whose setter raises a private
 * HasVal flag. The matching Specified getter returns that flag and is kept out of XML output.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Shark
{
	[MessageAttribute(179)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_UpgradeCuitiQuenchLevel_Ret
	{
			
		public int _cuitiLv;
		/// <summary>
		/// cuitiLv keeps tag 1, as in CG_UpgradeCuitiQuenchLevel_Ask.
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
		public int _cuitiExp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"cuitiExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cuitiExp
		{
			get { return _cuitiExp; }
			set { _cuitiExp = value; this.cuitiExpHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool cuitiExpSpecified
		{
			get { {var pro = cuitiExp;} ; return cuitiExpHasVal; }
		}
		private bool cuitiExpHasVal =false;
		public bool _succ;
		/// <summary>
		/// succ has its own flag, apart from those of the two ints, so it can be specified while
		/// they are not.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"succ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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

        public GC_UpgradeCuitiQuenchLevel_Ret ()
		{
		}
	}
}
