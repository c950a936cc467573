/*
 * Carries one required int, Time; TimeSpecified turns true only after the Time setter runs,
 * whatever value it stores.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1128)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_ChiJiStartcountDown
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Time
		{
			get { return _Time; }
			set{ _Time = value; TimeHasVal = true;}
		}
		public bool TimeSpecified
		{
			get { return Time != null && TimeHasVal; }
		}
		private bool TimeHasVal = false;
		public int _Time;
	}
}
