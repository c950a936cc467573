/*
 * Defines message 1317 with one required long, NextTime at field 1; NextTimeSpecified turns true
 * on the first assignment and never goes back to false.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1317)]
	[global::ProtoBuf.ProtoContract]
	public class GC_RefreshGuideCollection
	{
		private bool NextTimeHasVal = false;

		public long _NextTime;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long NextTime
		{
			get
			{
				return _NextTime;
			}
			set
			{
				_NextTime = value;
				NextTimeHasVal = true;
			}
		}

		public bool NextTimeSpecified
		{
			get
			{
				_ = NextTime;
				return NextTimeHasVal;
			}
		}
	}
}
