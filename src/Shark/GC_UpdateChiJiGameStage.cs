/*
 * Carries a required int Stage and a required long Time, each with a flag that its setter raises
 * and its Specified property reads.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1132)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_UpdateChiJiGameStage
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Stage
		{
			get { return _Stage; }
			set{ _Stage = value; StageHasVal = true;}
		}
		public bool StageSpecified
		{
			get { return Stage != null && StageHasVal; }
		}
		private bool StageHasVal = false;
		public int _Stage;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long Time
		{
			get { return _Time; }
			set{ _Time = value; TimeHasVal = true;}
		}
		public bool TimeSpecified
		{
			get { return Time != null && TimeHasVal; }
		}
		private bool TimeHasVal = false;
		/// <summary>
		/// Direct writes to _Time bypass TimeHasVal, which leaves TimeSpecified false.
		/// </summary>
		public long _Time;
	}
}
