/*
 * Holds a protobuf-net message tagged MessageAttribute(187) with three required ints: wingId,
 * result and type. Each is stored through a property whose setter also raises a private HasVal
 * flag. An XmlIgnore'd Specified getter reports that flag.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Shark
{
	[MessageAttribute(187)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_WingChange_Ret
	{
			
		public int _wingId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"wingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int wingId
		{
			get { return _wingId; }
			set { _wingId = value; this.wingIdHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool wingIdSpecified
		{
			get { {var pro = wingId;} ; return wingIdHasVal; }
		}
		private bool wingIdHasVal =false;
		public int _result;
		/// <summary>
		/// result takes tag 2 and type moves to tag 3, whereas CG_WingChange_Ask has type at tag 2,
		/// so the two classes disagree on what tag 2 holds.
		/// </summary>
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
			// The block reads result into an unused local; the answer comes from resultHasVal
			// alone.
			get { {var pro = result;} ; return resultHasVal; }
		}
		private bool resultHasVal =false;
		public int _type;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

        public GC_WingChange_Ret ()
		{
		}
	}
}
