/*
 * Reply message holding only a required integer result code, whose setter raises the flag that
 * ResultSpecified returns.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 退出公会回包
	/// </summary>
	[MessageAttribute((ushort)282)]
	[global::ProtoBuf.ProtoContract]
	public  class GC_QuitGuild_Ret 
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
		public bool ResultSpecified{
			get { var t =Result; return ResultHasVal; }
		}

		/// <summary>
		/// Starts false, so an unset result reads as unspecified.
		/// </summary>
		private bool ResultHasVal = false;
	}
}
