/*
 * Message with a required host string and port plus an optional session string. Each setter
 * records assignment in a private flag. Specified getters return that flag, and string members
 * also need a non-null value.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(885)]
	[ProtoContract()]
	public class GC_SwitchServer
	{
		public string _HostIp;
		public int _port;
		public string _HostSession;
		[ProtoMember(1, IsRequired = true)]
		public string HostIp
		{
			get
			{
				return _HostIp;
			}
			set 
			{
				_HostIp = value;
				HostIpHasVal = true;
			}
		}
		public bool HostIpSpecified
		{
			get
			{
				return HostIp != null && HostIpHasVal;		
			}
		}
		[ProtoMember(2, IsRequired = true)]
		public int port
		{
			get
			{
				return _port;
			}
			set 
			{
				_port = value;
				portHasVal = true;
			}
		}
		/// <summary>
		/// port has no null case, so port = 0 still reports as specified.
		/// </summary>
		public bool portSpecified
		{
			get
			{
				var val = port;
				return portHasVal;		
			}
		}
		/// <summary>
		/// Optional: leaving HostSession unset or null keeps HostSessionSpecified false.
		/// </summary>
		[ProtoMember(3, IsRequired = false)]
		public string HostSession
		{
			get
			{
				return _HostSession;
			}
			set 
			{
				_HostSession = value;
				HostSessionHasVal = true;
			}
		}
		public bool HostSessionSpecified
		{
			get
			{
				return HostSession != null && HostSessionHasVal;		
			}
		}
		private bool HostIpHasVal = false;
		private bool portHasVal = false;
		private bool HostSessionHasVal = false;
	}
}
