/*
 * Reply message carrying only a required integer result code; unlike GC_SetGuildDesc_Ret and
 * GC_SetGuildName_Ret, it returns no string.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 设置公会微信回包
	/// </summary>
	[MessageAttribute((ushort)298)]
	[global::ProtoBuf.ProtoContract]
	public  class GC_SetGuildWx_Ret 
	{

		public int _Result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get { return _Result; }
			set 
			{
				this._Result = value;
				ResultHasVal = true;
			}
		}
		/// <summary>
		/// Zero counts once assigned through the property.
		/// </summary>
		public bool ResultSpecified{
			get { var t =Result; return ResultHasVal; }
		}

		private bool ResultHasVal = false;
	}
}
