/*
 * Message with four required members: a host internal IP string, a 64-bit host guid, an int result
 * and an int season number. Each setter stores into a public underscore field and marks a private
 * flag. Each Specified getter returns that flag, and the string one also requires a non-null
 * value.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(883)]
	[ProtoContract()]
	public class GLG_SoloBotMatchEnd
	{
		/// <summary>
		/// Assigning these public fields directly leaves the HasVal flags false, so the members
		/// read as unset.
		/// </summary>
		public string _HostInternalIp;
		public long _HostGuid;
		public int _Result;
		public int _CurSeason;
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
				// Null counts as unset even after assignment.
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
		[ProtoMember(4, IsRequired = true)]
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
		private bool HostInternalIpHasVal = false;
		private bool HostGuidHasVal = false;
		private bool ResultHasVal = false;
		private bool CurSeasonHasVal = false;
	}
}
