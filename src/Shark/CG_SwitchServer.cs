/*
 * Request carrying two required session strings. Setters flag each assignment, and the Specified
 * getters report a member only when it was assigned and is not null.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(886)]
	[ProtoContract()]
	public class CG_SwitchServer
	{
		public string _GuestSession;
		public string _HostSession;
		[ProtoMember(1, IsRequired = true)]
		public string GuestSession
		{
			get
			{
				return _GuestSession;
			}
			set 
			{
				_GuestSession = value;
				GuestSessionHasVal = true;
			}
		}
		public bool GuestSessionSpecified
		{
			get
			{
				// Example: GuestSession = null sets the flag, but this still yields false.
				return GuestSession != null && GuestSessionHasVal;		
			}
		}
		[ProtoMember(2, IsRequired = true)]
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
		private bool GuestSessionHasVal = false;
		private bool HostSessionHasVal = false;
	}
}
