/*
 * Defines message 1285 holding one optional int, TabId at field 1; TabIdSpecified stays false
 * until the setter runs, so a fresh instance reports no TabId.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1285)]
	[global::ProtoBuf.ProtoContract]
	public class CG_BuyJalsaBexRelic
	{
		private bool TabIdHasVal = false;

		public int _TabId;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int TabId
		{
			get
			{
				return _TabId;
			}
			set
			{
				_TabId = value;
				TabIdHasVal = true;
			}
		}

		public bool TabIdSpecified
		{
			get
			{
				_ = TabId;
				return TabIdHasVal;
			}
		}
	}
}
