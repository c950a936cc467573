/*
 * Holds a protobuf-net message of ten fields: host and guest addresses, ports and long
 * identifiers, plus scene and copy-scene numbers. Every field follows one pattern. A public
 * backing field holds the value, and a private flag starts false. The property's setter stores the
 * value and raises that flag, and a read-only Specified property reports the flag. Decoding
 * assigns through the properties, so fields missing from a payload keep their flags false.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)881)]
	[global::ProtoBuf.ProtoContract()]
	public  class GLG_SoloMatchReady
	{
		/// <summary>
		/// protobuf-net creates instances through this parameterless constructor before it assigns
		/// decoded members, so every flag begins false.
		/// </summary>
		public GLG_SoloMatchReady() {}
		
		/// <summary>
		/// Only the HostIp setter raises this flag and nothing lowers it, so once set it stays true
		/// for the life of the object.
		/// </summary>
		private bool HostIpHasVal = false;
		/// <summary>
		/// Writing _HostIp directly skips the setter: the value is stored, but HostIpSpecified
		/// keeps reporting false.
		/// </summary>
		public string _HostIp;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public string HostIp
		{
			get { return _HostIp; }
			set { _HostIp = value; HostIpHasVal = true;}
		}
		public bool HostIpSpecified
		{
			// Needs both a prior assignment and a non-null value, so HostIp = null raises the flag
			// yet this still yields false.
			get { object unused = this.HostIp; return (null!=HostIp) && HostIpHasVal; }
		}
		private bool GuestInternalIpHasVal = false;
		public string _GuestInternalIp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string GuestInternalIp
		{
			get { return _GuestInternalIp; }
			set { _GuestInternalIp = value; GuestInternalIpHasVal = true;}
		}
		public bool GuestInternalIpSpecified
		{
			get { object unused = this.GuestInternalIp; return (null!=GuestInternalIp) && GuestInternalIpHasVal; }
		}
		private bool SceneClassIdHasVal = false;
		public int _SceneClassId;
		/// <summary>
		/// Fields 3 to 8 are optional; this message marks only fields 1, 2, 9 and 10 as required.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int SceneClassId
		{
			get { return _SceneClassId; }
			set { _SceneClassId = value; SceneClassIdHasVal = true; }
		}
		public bool SceneClassIdSpecified
		{
			// Value-type members check the flag alone: after SceneClassId = 0 this is true, while
			// a never-assigned 0 reads false.
			get { object unused = this.SceneClassId; return SceneClassIdHasVal; }
		}
		private bool SceneInstIdHasVal = false;
		public int _SceneInstId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int SceneInstId
		{
			get { return _SceneInstId; }
			set { _SceneInstId = value; SceneInstIdHasVal = true; }
		}
		public bool SceneInstIdSpecified
		{
			get { object unused = this.SceneInstId; return SceneInstIdHasVal; }
		}
		private bool HostGuidHasVal = false;
		public long _HostGuid;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public long HostGuid
		{
			get { return _HostGuid; }
			set { _HostGuid = value; HostGuidHasVal = true; }
		}
		public bool HostGuidSpecified
		{
			get { object unused = this.HostGuid; return HostGuidHasVal; }
		}
		private bool GuestGuidHasVal = false;
		public long _GuestGuid;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public long GuestGuid
		{
			get { return _GuestGuid; }
			set { _GuestGuid = value; GuestGuidHasVal = true; }
		}
		public bool GuestGuidSpecified
		{
			get { object unused = this.GuestGuid; return GuestGuidHasVal; }
		}
		private bool HostPortHasVal = false;
		public int _HostPort;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public int HostPort
		{
			get { return _HostPort; }
			set { _HostPort = value; HostPortHasVal = true; }
		}
		public bool HostPortSpecified
		{
			get { object unused = this.HostPort; return HostPortHasVal; }
		}
		private bool GuestPortHasVal = false;
		public int _GuestPort;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false)]
		public int GuestPort
		{
			get { return _GuestPort; }
			set { _GuestPort = value; GuestPortHasVal = true; }
		}
		public bool GuestPortSpecified
		{
			get { object unused = this.GuestPort; return GuestPortHasVal; }
		}
		private bool CopySceneIdHasVal = false;
		public int _CopySceneId;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true)]
		public int CopySceneId
		{
			get { return _CopySceneId; }
			set { _CopySceneId = value; CopySceneIdHasVal = true; }
		}
		public bool CopySceneIdSpecified
		{
			get { object unused = this.CopySceneId; return CopySceneIdHasVal; }
		}
		private bool HostInternalIpHasVal = false;
		public string _HostInternalIp;
		/// <summary>
		/// Field numbers, not the order of members in the class, decide the encoding;
		/// HostInternalIp is number 10 here but 9 in LG_SoloMatchStart.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = true)]
		public string HostInternalIp
		{
			get { return _HostInternalIp; }
			set { _HostInternalIp = value; HostInternalIpHasVal = true;}
		}
		public bool HostInternalIpSpecified
		{
			get { object unused = this.HostInternalIp; return (null!=HostInternalIp) && HostInternalIpHasVal; }
		}
	}
}
