/*
 * Message carrying one required Session string. SessionSpecified is true only when the setter ran
 * and the value is not null.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(887)]
	[ProtoContract()]
	public class LGC_LadderMatchTimeOut
	{
		public string _Session;
		[ProtoMember(1, IsRequired = true)]
		public string Session
		{
			get
			{
				return _Session;
			}
			set 
			{
				_Session = value;
				SessionHasVal = true;
			}
		}
		public bool SessionSpecified
		{
			get
			{
				return Session != null && SessionHasVal;		
			}
		}
		private bool SessionHasVal = false;
	}
}
