/*
 * Holds a protobuf-net message tagged MessageAttribute(174) with four required floats: posX, posZ,
 * faceDir and posY. Each float is stored in a public field behind a property whose setter raises a
 * private HasVal flag. A matching XmlIgnore'd Specified getter reports that flag.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Shark
{
	[MessageAttribute(174)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_TRANSMIT
	{
			
		public float _posX;
		/// <summary>
		/// All four floats are FixedSize, so when every one is set the body costs one tag byte plus
		/// four value bytes per float, 20 bytes in all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"posX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float posX
		{
			get { return _posX; }
			set { _posX = value; this.posXHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool posXSpecified
		{
			get { {var pro = posX;} ; return posXHasVal; }
		}
		private bool posXHasVal =false;
		public float _posZ;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"posZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float posZ
		{
			get { return _posZ; }
			set { _posZ = value; this.posZHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool posZSpecified
		{
			get { {var pro = posZ;} ; return posZHasVal; }
		}
		private bool posZHasVal =false;
		public float _faceDir;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"faceDir", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float faceDir
		{
			get { return _faceDir; }
			set { _faceDir = value; this.faceDirHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool faceDirSpecified
		{
			get { {var pro = faceDir;} ; return faceDirHasVal; }
		}
		private bool faceDirHasVal =false;
		public float _posY;
		/// <summary>
		/// posY comes last at tag 4, after faceDir at tag 3, so the tag order is not x, y, z. Code
		/// that maps fields by tag must map 4 to posY.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"posY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float posY
		{
			get { return _posY; }
			set { _posY = value; this.posYHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool posYSpecified
		{
			get { {var pro = posY;} ; return posYHasVal; }
		}
		private bool posYHasVal =false;

        /// <summary>
        /// A new instance reports false from all four Specified getters and reads 0 for every
        /// coordinate.
        /// </summary>
        public GC_TRANSMIT ()
		{
		}
	}
}
