/*
 * Protobuf message with six required fields: four ints (ctype, teleportid, sceneclassid,
 * sceneinstid) and two float coordinates. Each property pairs a public backing field with a
 * private HasVal flag that only the setter raises, and the Specified property returns that flag.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(64)]
	[ProtoContract()]
	public class CG_REQ_CHANGE_SCENE
	{
		public CG_REQ_CHANGE_SCENE(){}
		
		/// <summary>
		/// Assigning _ctype or any other underscore field directly leaves its HasVal flag false, so
		/// the matching Specified property still reports false even though the value changed.
		/// </summary>
		public int _ctype;
		[ProtoMember(1, IsRequired = true)]
		public int ctype
		{
			get { return _ctype; }
			set { _ctype = value; ctypeHasVal=true; }
		}
		public bool ctypeSpecified
		{
			get { var tmp = ctype; return ctypeHasVal; }
		}
		private bool ctypeHasVal = false;
		
		public int _teleportid;
		[ProtoMember(2, IsRequired = true)]
		public int teleportid
		{
			get { return _teleportid; }
			set { _teleportid = value; teleportidHasVal=true; }
		}
		public bool teleportidSpecified
		{
			get { var tmp = teleportid; return teleportidHasVal; }
		}
		private bool teleportidHasVal = false;
		
		public int _sceneclassid;
		[ProtoMember(3, IsRequired = true)]
		public int sceneclassid
		{
			get { return _sceneclassid; }
			set { _sceneclassid = value; sceneclassidHasVal=true; }
		}
		public bool sceneclassidSpecified
		{
			get { var tmp = sceneclassid; return sceneclassidHasVal; }
		}
		private bool sceneclassidHasVal = false;
		
		public int _sceneinstid;
		[ProtoMember(4, IsRequired = true)]
		public int sceneinstid
		{
			get { return _sceneinstid; }
			set { _sceneinstid = value; sceneinstidHasVal=true; }
		}
		public bool sceneinstidSpecified
		{
			get { var tmp = sceneinstid; return sceneinstidHasVal; }
		}
		private bool sceneinstidHasVal = false;
		
		/// <summary>
		/// Only X and Z coordinates are carried; this message has no Y member.
		/// </summary>
		public float _posX;
		[ProtoMember(5, IsRequired = true)]
		public float posX
		{
			get { return _posX; }
			set { _posX = value; posXHasVal=true; }
		}
		public bool posXSpecified
		{
			get { var tmp = posX; return posXHasVal; }
		}
		private bool posXHasVal = false;
		
		public float _posZ;
		[ProtoMember(6, IsRequired = true)]
		public float posZ
		{
			get { return _posZ; }
			set { _posZ = value; posZHasVal=true; }
		}
		public bool posZSpecified
		{
			get { var tmp = posZ; return posZHasVal; }
		}
		private bool posZHasVal = false;
	}
}
