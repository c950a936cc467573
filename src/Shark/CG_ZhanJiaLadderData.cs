/*
 * Request numbered 1492 with one optional long TargetGuid; TargetGuidSpecified is false until the
 * setter runs and true afterwards, whatever value it was given.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1492)]
[global::ProtoBuf.ProtoContract()]
public class CG_ZhanJiaLadderData
	{
		public   long _TargetGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public long TargetGuid
		{
			get { return _TargetGuid; }
			set { _TargetGuid = value; TargetGuidHasVal = true;}
		}
		public bool TargetGuidSpecified { get { bool _x = TargetGuid != null; return _x && TargetGuidHasVal; } }
		private   bool TargetGuidHasVal = false;
}
}
