/*
 * Defines message 1291 with one required int, FunctionBaseId at field 1; as in the other messages,
 * the setter raises a private flag that FunctionBaseIdSpecified returns.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1291)]
	[global::ProtoBuf.ProtoContract]
	public class GC_ShowNewIcon
	{
		private bool FunctionBaseIdHasVal = false;

		public int _FunctionBaseId;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int FunctionBaseId
		{
			get
			{
				return _FunctionBaseId;
			}
			set
			{
				_FunctionBaseId = value;
				FunctionBaseIdHasVal = true;
			}
		}

		public bool FunctionBaseIdSpecified
		{
			get
			{
				_ = FunctionBaseId;
				return FunctionBaseIdHasVal;
			}
		}
	}
}
