/*
 * Protobuf message whose fields carry scene class and instance ids, a main player id, a position,
 * pk settings, copy scene data, an effect type, a flying flag and Hp. Every scalar uses the same
 * scheme: a public backing field, a property whose setter also raises a private HasVal flag, and a
 * Specified property that reports the flag. A field therefore counts as present once it is
 * assigned through its property, even with a default value. Fields 1 to 5, 11 and 12 are marked
 * required, 6 to 9, 13 and 14 are optional, and 10 is a repeated int list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[Message(65)]
	[ProtoContract]
	public class GC_ENTER_SCENE
	{
		
		/// <summary>
		/// Starts false, so sceneclassSpecified is false on a new instance until the setter runs.
		/// </summary>
		private bool sceneclassHasVal = false;
		public int _sceneclass;
		[ProtoMember(1, IsRequired = true)]
		public int sceneclass
		{
			get { return _sceneclass; }
			set { _sceneclass = value; sceneclassHasVal = true; }
		}

		public bool sceneclassSpecified
		{
			get { var val = this.sceneclass; return sceneclassHasVal; }
		}
		
		private bool sceneinstHasVal = false;
		public int _sceneinst;
		[ProtoMember(2, IsRequired = true)]
		public int sceneinst
		{
			get { return _sceneinst; }
			set { _sceneinst = value; sceneinstHasVal = true; }
		}

		public bool sceneinstSpecified
		{
			get { var val = this.sceneinst; return sceneinstHasVal; }
		}
		
		private bool mainplayerserveridHasVal = false;
		/// <summary>
		/// Assigning _mainplayerserverid directly, as with any public backing field here, leaves
		/// the HasVal flag unchanged.
		/// </summary>
		public int _mainplayerserverid;
		[ProtoMember(3, IsRequired = true)]
		public int mainplayerserverid
		{
			get { return _mainplayerserverid; }
			set { _mainplayerserverid = value; mainplayerserveridHasVal = true; }
		}

		public bool mainplayerserveridSpecified
		{
			get { var val = this.mainplayerserverid; return mainplayerserveridHasVal; }
		}
		
		/// <summary>
		/// posX and posZ are required, but posY sits apart as optional field 13.
		/// </summary>
		private bool posXHasVal = false;
		public float _posX;
		[ProtoMember(4, IsRequired = true)]
		public float posX
		{
			get { return _posX; }
			set { _posX = value; posXHasVal = true; }
		}

		public bool posXSpecified
		{
			get { var val = this.posX; return posXHasVal; }
		}
		
		private bool posZHasVal = false;
		public float _posZ;
		[ProtoMember(5, IsRequired = true)]
		public float posZ
		{
			get { return _posZ; }
			set { _posZ = value; posZHasVal = true; }
		}

		public bool posZSpecified
		{
			get { var val = this.posZ; return posZHasVal; }
		}
		
		/// <summary>
		/// Optional field: assigning defaultpkmode = 0 still makes defaultpkmodeSpecified true, so
		/// an explicit zero can be told apart from a value that was never set.
		/// </summary>
		private bool defaultpkmodeHasVal = false;
		public int _defaultpkmode;
		[ProtoMember(6, IsRequired = false)]
		public int defaultpkmode
		{
			get { return _defaultpkmode; }
			set { _defaultpkmode = value; defaultpkmodeHasVal = true; }
		}

		public bool defaultpkmodeSpecified
		{
			get { var val = this.defaultpkmode; return defaultpkmodeHasVal; }
		}
		
		private bool allowpkchangeHasVal = false;
		/// <summary>
		/// For a bool, a false assigned through the property still marks allowpkchange as
		/// specified.
		/// </summary>
		public bool _allowpkchange;
		[ProtoMember(7, IsRequired = false)]
		public bool allowpkchange
		{
			get { return _allowpkchange; }
			set { _allowpkchange = value; allowpkchangeHasVal = true; }
		}

		public bool allowpkchangeSpecified
		{
			get { var val = this.allowpkchange; return allowpkchangeHasVal; }
		}
		
		private bool pkvalueHasVal = false;
		public int _pkvalue;
		[ProtoMember(8, IsRequired = false)]
		public int pkvalue
		{
			get { return _pkvalue; }
			set { _pkvalue = value; pkvalueHasVal = true; }
		}

		public bool pkvalueSpecified
		{
			get { var val = this.pkvalue; return pkvalueHasVal; }
		}
		
		private bool CopySceneIdHasVal = false;
		public int _CopySceneId;
		[ProtoMember(9, IsRequired = false)]
		public int CopySceneId
		{
			get { return _CopySceneId; }
			set { _CopySceneId = value; CopySceneIdHasVal = true; }
		}

		public bool CopySceneIdSpecified
		{
			get { var val = this.CopySceneId; return CopySceneIdHasVal; }
		}
		
		/// <summary>
		/// Repeated field with no presence flag; it is initialised to an empty list, so it is not
		/// null on a fresh instance, and an empty list is its unset state.
		/// </summary>
		[ProtoMember(10, TypeName="Shark.int")]
		public List<int> CopySceneParam = new List<int>();
		/// <summary>
		/// Required field numbered after the optional block; in the encoding it is identified by
		/// its field number, not by declaration order.
		/// </summary>
		private bool sceneeffecttypeHasVal = false;
		public int _sceneeffecttype;
		[ProtoMember(11, IsRequired = true)]
		public int sceneeffecttype
		{
			get { return _sceneeffecttype; }
			set { _sceneeffecttype = value; sceneeffecttypeHasVal = true; }
		}

		public bool sceneeffecttypeSpecified
		{
			get { var val = this.sceneeffecttype; return sceneeffecttypeHasVal; }
		}
		
		private bool isFlyingHasVal = false;
		public bool _isFlying;
		[ProtoMember(12, IsRequired = true)]
		public bool isFlying
		{
			get { return _isFlying; }
			set { _isFlying = value; isFlyingHasVal = true; }
		}

		public bool isFlyingSpecified
		{
			get { var val = this.isFlying; return isFlyingHasVal; }
		}
		
		/// <summary>
		/// Unset, posY reads 0 with posYSpecified false; check the flag to tell an omitted value
		/// from an explicit zero.
		/// </summary>
		private bool posYHasVal = false;
		public float _posY;
		[ProtoMember(13, IsRequired = false)]
		public float posY
		{
			get { return _posY; }
			set { _posY = value; posYHasVal = true; }
		}

		public bool posYSpecified
		{
			get { var val = this.posY; return posYHasVal; }
		}
		
		private bool HpHasVal = false;
		/// <summary>
		/// Hp is the only 64-bit field in the message.
		/// </summary>
		public long _Hp;
		[ProtoMember(14, IsRequired = false)]
		public long Hp
		{
			get { return _Hp; }
			set { _Hp = value; HpHasVal = true; }
		}

		public bool HpSpecified
		{
			get { var val = this.Hp; return HpHasVal; }
		}
		

		public GC_ENTER_SCENE()
		{
		}
	}
}
