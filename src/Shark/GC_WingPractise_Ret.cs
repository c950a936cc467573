/*
 * Holds a protobuf-net message tagged MessageAttribute(185) with six required ints: type, result,
 * wingBigLevel, wingSmallLevel, exp and addedExp. Every field is a public backing field behind a
 * property whose setter raises a private HasVal flag. The matching Specified getter, hidden from
 * XML serialization, reports that flag, so an assigned 0 differs from an untouched field.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Shark
{
	[MessageAttribute(185)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_WingPractise_Ret
	{
			
		public int _type;
		/// <summary>
		/// type keeps tag 1, the same tag it has in CG_WingPractise_Ask.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; this.typeHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool typeSpecified
		{
			get { {var pro = type;} ; return typeHasVal; }
		}
		private bool typeHasVal =false;
		public int _result;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; this.resultHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool resultSpecified
		{
			get { {var pro = result;} ; return resultHasVal; }
		}
		private bool resultHasVal =false;
		public int _wingBigLevel;
		/// <summary>
		/// wingBigLevel and wingSmallLevel are independent ints with separate flags. Nothing here
		/// checks that they fit together.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"wingBigLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int wingBigLevel
		{
			get { return _wingBigLevel; }
			set { _wingBigLevel = value; this.wingBigLevelHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool wingBigLevelSpecified
		{
			get { {var pro = wingBigLevel;} ; return wingBigLevelHasVal; }
		}
		private bool wingBigLevelHasVal =false;
		public int _wingSmallLevel;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"wingSmallLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int wingSmallLevel
		{
			get { return _wingSmallLevel; }
			set { _wingSmallLevel = value; this.wingSmallLevelHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool wingSmallLevelSpecified
		{
			get { {var pro = wingSmallLevel;} ; return wingSmallLevelHasVal; }
		}
		private bool wingSmallLevelHasVal =false;
		public int _exp;
		/// <summary>
		/// No range is enforced on exp or addedExp; negative values are stored as given and cost
		/// ten bytes each on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; this.expHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool expSpecified
		{
			get { {var pro = exp;} ; return expHasVal; }
		}
		private bool expHasVal =false;
		public int _addedExp;
		/// <summary>
		/// addedExp is stored apart from exp, and nothing in the class adds one to the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"addedExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int addedExp
		{
			get { return _addedExp; }
			set { _addedExp = value; this.addedExpHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool addedExpSpecified
		{
			get { {var pro = addedExp;} ; return addedExpHasVal; }
		}
		private bool addedExpHasVal =false;

        /// <summary>
        /// A new instance reads 0 in all six fields and reports false from each Specified getter
        /// until its setter runs.
        /// </summary>
        public GC_WingPractise_Ret ()
		{
		}
	}
}
