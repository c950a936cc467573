/*
 * Defines request message 1298 with one optional int, tabId at field 1; its setter records that a
 * value was given, and tabIdSpecified reports that flag to protobuf-net.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1298)]
	[global::ProtoBuf.ProtoContract]
	public class CG_ActiveSevenStart_Ask
	{
		private bool tabIdHasVal = false;

		public int _tabId;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int tabId
		{
			get
			{
				return _tabId;
			}
			set
			{
				_tabId = value;
				tabIdHasVal = true;
			}
		}

		public bool tabIdSpecified
		{
			get
			{
				_ = tabId;
				return tabIdHasVal;
			}
		}
	}
}
