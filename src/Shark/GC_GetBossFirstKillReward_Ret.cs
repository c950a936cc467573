/*
 * Defines message 1295 with one required int, RetType at field 1, whose setter sets RetTypeHasVal
 * so RetTypeSpecified reports it as supplied.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1295)]
	[global::ProtoBuf.ProtoContract]
	public class GC_GetBossFirstKillReward_Ret
	{
		private bool RetTypeHasVal = false;

		public int _RetType;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int RetType
		{
			get
			{
				return _RetType;
			}
			set
			{
				_RetType = value;
				RetTypeHasVal = true;
			}
		}

		public bool RetTypeSpecified
		{
			get
			{
				_ = RetType;
				return RetTypeHasVal;
			}
		}
	}
}
