/*
 * Holds a protobuf-net message of twelve fields. They cover host and guest public and internal
 * addresses, the host's long character id, guest user data, both sessions and both ports. The
 * guest's server name and nested guild data complete the set. Fields 1, 2, 3, 9 and 10 are marked
 * required and the rest are optional. Each member keeps a private flag that only its setter
 * raises, and each Specified property reports it, adding a null check for strings and nested
 * objects.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)879)]
	[global::ProtoBuf.ProtoContract()]
	public  class LG_SoloMatchStart
	{
		public LG_SoloMatchStart() {}
		
		private bool HostIpHasVal = false;
		public string _HostIp;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public string HostIp
		{
			get { return _HostIp; }
			set { _HostIp = value; HostIpHasVal = true;}
		}
		public bool HostIpSpecified
		{
			// HostIp is number 1 here as in GLG_SoloMatchReady, but number 2 is GuestIp here and
			// GuestInternalIp there.
			get { object unused = this.HostIp; return (null!=HostIp) && HostIpHasVal; }
		}
		private bool GuestIpHasVal = false;
		public string _GuestIp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string GuestIp
		{
			get { return _GuestIp; }
			set { _GuestIp = value; GuestIpHasVal = true;}
		}
		public bool GuestIpSpecified
		{
			get { object unused = this.GuestIp; return (null!=GuestIp) && GuestIpHasVal; }
		}
		private bool HostCharguidHasVal = false;
		public long _HostCharguid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public long HostCharguid
		{
			get { return _HostCharguid; }
			set { _HostCharguid = value; HostCharguidHasVal = true; }
		}
		public bool HostCharguidSpecified
		{
			// Assigning HostCharguid = 0 still makes this true, since a long is checked by its
			// flag only.
			get { object unused = this.HostCharguid; return HostCharguidHasVal; }
		}
		private bool GuestDataHasVal = false;
		public SMDFullUserData _GuestData;
		/// <summary>
		/// GuestData is optional; leaving it null and never assigning it both make
		/// GuestDataSpecified false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public SMDFullUserData GuestData
		{
			get { return _GuestData; }
			set { _GuestData = value; GuestDataHasVal = true;}
		}
		public bool GuestDataSpecified
		{
			get { object unused = this.GuestData; return (null!=GuestData) && GuestDataHasVal; }
		}
		private bool HostSessionHasVal = false;
		public string _HostSession;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public string HostSession
		{
			get { return _HostSession; }
			set { _HostSession = value; HostSessionHasVal = true;}
		}
		public bool HostSessionSpecified
		{
			get { object unused = this.HostSession; return (null!=HostSession) && HostSessionHasVal; }
		}
		private bool GuestSessionHasVal = false;
		public string _GuestSession;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public string GuestSession
		{
			get { return _GuestSession; }
			set { _GuestSession = value; GuestSessionHasVal = true;}
		}
		public bool GuestSessionSpecified
		{
			get { object unused = this.GuestSession; return (null!=GuestSession) && GuestSessionHasVal; }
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
		private bool guestPortHasVal = false;
		public int _guestPort;
		/// <summary>
		/// Lower-case guestPort takes number 8, the same as GuestPort in GLG_SoloMatchReady; the
		/// names differ only in case, and guestPortSpecified follows this spelling.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false)]
		public int guestPort
		{
			get { return _guestPort; }
			set { _guestPort = value; guestPortHasVal = true; }
		}
		public bool guestPortSpecified
		{
			get { object unused = this.guestPort; return guestPortHasVal; }
		}
		private bool HostInternalIpHasVal = false;
		public string _HostInternalIp;
		/// <summary>
		/// Numbers 9 and 10 are required while 4 to 8 are optional, so the required set is not one
		/// contiguous range.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = true)]
		public string HostInternalIp
		{
			get { return _HostInternalIp; }
			set { _HostInternalIp = value; HostInternalIpHasVal = true;}
		}
		public bool HostInternalIpSpecified
		{
			get { object unused = this.HostInternalIp; return (null!=HostInternalIp) && HostInternalIpHasVal; }
		}
		private bool GuestInternalIpHasVal = false;
		public string _GuestInternalIp;
		/// <summary>
		/// GuestInternalIp is number 10 here but 2 in GLG_SoloMatchReady, and HostInternalIp is 9
		/// here but 10 there.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = true)]
		public string GuestInternalIp
		{
			get { return _GuestInternalIp; }
			set { _GuestInternalIp = value; GuestInternalIpHasVal = true;}
		}
		public bool GuestInternalIpSpecified
		{
			get { object unused = this.GuestInternalIp; return (null!=GuestInternalIp) && GuestInternalIpHasVal; }
		}
		private bool GuestServerNameHasVal = false;
		public string _GuestServerName;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false)]
		public string GuestServerName
		{
			get { return _GuestServerName; }
			set { _GuestServerName = value; GuestServerNameHasVal = true;}
		}
		public bool GuestServerNameSpecified
		{
			get { object unused = this.GuestServerName; return (null!=GuestServerName) && GuestServerNameHasVal; }
		}
		private bool GuildDataHasVal = false;
		/// <summary>
		/// GuildData nests a LadderGuildData contract as field 12. That type's members carry their
		/// own flags, so GuildDataSpecified says only that the reference was assigned and is
		/// non-null, not that any guild field was set.
		/// </summary>
		public LadderGuildData _GuildData;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false)]
		public LadderGuildData GuildData
		{
			get { return _GuildData; }
			set { _GuildData = value; GuildDataHasVal = true;}
		}
		public bool GuildDataSpecified
		{
			get { object unused = this.GuildData; return (null!=GuildData) && GuildDataHasVal; }
		}
	}
}
