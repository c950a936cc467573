/*
 * Holds a protobuf-net message tagged MessageAttribute(175) pairing an int ObjId at tag 1 with a
 * float faceDir at tag 2. Each has its own set-once HasVal flag, exposed through an XmlIgnore'd
 * Specified getter.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Shark
{
	[MessageAttribute(175)]
	[global::ProtoBuf.ProtoContract()]
	public  class GC_ChangeFaceDir
	{
			
		public int _ObjId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ObjId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ObjId
		{
			get { return _ObjId; }
			set { _ObjId = value; this.ObjIdHasVal = true; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		public bool ObjIdSpecified
		{
			get { {var pro = ObjId;} ; return ObjIdHasVal; }
		}
		private bool ObjIdHasVal =false;
		public float _faceDir;
		/// <summary>
		/// FixedSize writes the float as four raw bytes, so every value, 0 and NaN included, takes
		/// the same space.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"faceDir", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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

        public GC_ChangeFaceDir ()
		{
		}
	}
}
