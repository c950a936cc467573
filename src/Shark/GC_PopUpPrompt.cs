/*
 * Message numbered 1495 carrying an optional ActivityId; ActivityIdSpecified is false until the
 * setter runs and then stays true for any value, 0 included.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1495)]
[global::ProtoBuf.ProtoContract()]
public class GC_PopUpPrompt
	{
		public   int _ActivityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { _ActivityId = value; ActivityIdHasVal = true;}
		}
		public bool ActivityIdSpecified { get { bool _x = ActivityId != null; return _x && ActivityIdHasVal; } }
		private   bool ActivityIdHasVal = false;
}
}
