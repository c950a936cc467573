/*
 * Wraps one required bool, bFlag, whose setter marks it assigned, so bFlagSpecified turns true
 * even when false is stored.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1134)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_AddChiJiEffect
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public bool bFlag
		{
			get { return _bFlag; }
			set{ _bFlag = value; bFlagHasVal = true;}
		}
		public bool bFlagSpecified
		{
			get { return bFlag != null && bFlagHasVal; }
		}
		private bool bFlagHasVal = false;
		public bool _bFlag;
	}
}
