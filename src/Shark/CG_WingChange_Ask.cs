/*
 * Holds a protobuf-net message tagged MessageAttribute(186) with two required ints, wingId and
 * type, and a required ulong, ItemGuid. Every member pairs a public backing field with a property
 * whose setter raises a private HasVal flag. An XmlIgnore'd Specified getter returns that flag.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Shark
{
	[MessageAttribute(186)]
	[global::ProtoBuf.ProtoContract()]
	public  class CG_WingChange_Ask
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
		public int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		public ulong _ItemGuid;
		/// <summary>
		/// ItemGuid is a ulong sent as a varint, so values of 2^63 and above take the full ten
		/// bytes. Its DefaultValue of 0 does not keep it out of the output, because the member is
		/// required.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong ItemGuid
		{
			get { return _ItemGuid; }
			set { _ItemGuid = value; this.ItemGuidHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool ItemGuidSpecified
		{
			get { {var pro = ItemGuid;} ; return ItemGuidHasVal; }
		}
		private bool ItemGuidHasVal =false;

        public CG_WingChange_Ask ()
		{
		}
	}
}
