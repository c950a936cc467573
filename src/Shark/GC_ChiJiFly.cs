/*
 * Wraps one required bool, bFly, whose setter also marks it assigned so that bFlySpecified can
 * report it.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1135)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_ChiJiFly
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public bool bFly
		{
			get { return _bFly; }
			set{ _bFly = value; bFlyHasVal = true;}
		}
		public bool bFlySpecified
		{
			get { return bFly != null && bFlyHasVal; }
		}
		private bool bFlyHasVal = false;
		public bool _bFly;
	}
}
