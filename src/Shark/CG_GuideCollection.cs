/*
 * Defines request message 1315 with one required int, CollectType at field 1; CollectTypeSpecified
 * is false on a new instance and true after any assignment.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1315)]
	[global::ProtoBuf.ProtoContract]
	public class CG_GuideCollection
	{
		private bool CollectTypeHasVal = false;

		public int _CollectType;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int CollectType
		{
			get
			{
				return _CollectType;
			}
			set
			{
				_CollectType = value;
				CollectTypeHasVal = true;
			}
		}

		public bool CollectTypeSpecified
		{
			get
			{
				_ = CollectType;
				return CollectTypeHasVal;
			}
		}
	}
}
