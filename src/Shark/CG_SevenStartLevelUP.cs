/*
 * Defines message 1300 with one optional int, tabId at field 1; assigning tabId sets tabIdHasVal,
 * which tabIdSpecified returns to protobuf-net.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1300)]
	[global::ProtoBuf.ProtoContract]
	public class CG_SevenStartLevelUP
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
