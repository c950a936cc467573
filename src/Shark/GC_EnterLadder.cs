/*
 * Message carrying one required 64-bit ServerTime. Assigning it sets ServerTimeHasVal, which
 * ServerTimeSpecified passes to protobuf-net.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(889)]
	[ProtoContract()]
	public class GC_EnterLadder
	{
		public long _ServerTime;
		[ProtoMember(1, IsRequired = true)]
		public long ServerTime
		{
			get
			{
				return _ServerTime;
			}
			set 
			{
				_ServerTime = value;
				ServerTimeHasVal = true;
			}
		}
		public bool ServerTimeSpecified
		{
			get
			{
				var val = ServerTime;
				return ServerTimeHasVal;		
			}
		}
		/// <summary>
		/// False until the setter runs.
		/// </summary>
		private bool ServerTimeHasVal = false;
	}
}
