/*
 * Message with seven required members describing both sides of a match: an internal IP string and
 * a 64-bit guid for both host and guest, then result, season and end state ints. Each setter
 * stores the value in its public backing field and raises a private flag. The Specified getter
 * hands that flag to protobuf-net, and for the two IP strings it also needs a non-null value.
 * Writing the underscore fields directly skips the flags.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(882)]
	[ProtoContract()]
	public class GLG_SoloMatchEnd
	{
		/// <summary>
		/// Backing fields are public; set members through the properties so their flags follow.
		/// </summary>
		public string _HostInternalIp;
		public long _HostGuid;
		public string _GuestInternalIp;
		public long _GuestGuid;
		public int _Result;
		public int _CurSeason;
		public int _EndState;
		[ProtoMember(1, IsRequired = true)]
		public string HostInternalIp
		{
			get
			{
				return _HostInternalIp;
			}
			set 
			{
				_HostInternalIp = value;
				HostInternalIpHasVal = true;
			}
		}
		public bool HostInternalIpSpecified
		{
			get
			{
				return HostInternalIp != null && HostInternalIpHasVal;		
			}
		}
		[ProtoMember(2, IsRequired = true)]
		public long HostGuid
		{
			get
			{
				return _HostGuid;
			}
			set 
			{
				_HostGuid = value;
				HostGuidHasVal = true;
			}
		}
		public bool HostGuidSpecified
		{
			get
			{
				var val = HostGuid;
				return HostGuidHasVal;		
			}
		}
		[ProtoMember(3, IsRequired = true)]
		public string GuestInternalIp
		{
			get
			{
				return _GuestInternalIp;
			}
			set 
			{
				_GuestInternalIp = value;
				GuestInternalIpHasVal = true;
			}
		}
		public bool GuestInternalIpSpecified
		{
			get
			{
				// Example: GuestInternalIp = null sets GuestInternalIpHasVal, yet this returns
				// false.
				return GuestInternalIp != null && GuestInternalIpHasVal;		
			}
		}
		[ProtoMember(4, IsRequired = true)]
		public long GuestGuid
		{
			get
			{
				return _GuestGuid;
			}
			set 
			{
				_GuestGuid = value;
				GuestGuidHasVal = true;
			}
		}
		public bool GuestGuidSpecified
		{
			get
			{
				// GuestGuid = 0 still reports true; only a never-assigned guid reports false.
				var val = GuestGuid;
				return GuestGuidHasVal;		
			}
		}
		[ProtoMember(5, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}
			set 
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get
			{
				var val = Result;
				return ResultHasVal;		
			}
		}
		[ProtoMember(6, IsRequired = true)]
		public int CurSeason
		{
			get
			{
				return _CurSeason;
			}
			set 
			{
				_CurSeason = value;
				CurSeasonHasVal = true;
			}
		}
		public bool CurSeasonSpecified
		{
			get
			{
				var val = CurSeason;
				return CurSeasonHasVal;		
			}
		}
		[ProtoMember(7, IsRequired = true)]
		public int EndState
		{
			get
			{
				return _EndState;
			}
			set 
			{
				_EndState = value;
				EndStateHasVal = true;
			}
		}
		public bool EndStateSpecified
		{
			get
			{
				var val = EndState;
				return EndStateHasVal;		
			}
		}
		/// <summary>
		/// All flags start false, so a fresh instance reports every member unspecified until its
		/// setter runs.
		/// </summary>
		private bool HostInternalIpHasVal = false;
		private bool HostGuidHasVal = false;
		private bool GuestInternalIpHasVal = false;
		private bool GuestGuidHasVal = false;
		private bool ResultHasVal = false;
		private bool CurSeasonHasVal = false;
		private bool EndStateHasVal = false;
	}
}
