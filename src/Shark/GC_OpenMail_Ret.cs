/*
 * Reply message carrying one required integer result code, with ResultSpecified reporting whether
 * the Result setter has run.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 打开邮件回包
	/// </summary>
	[MessageAttribute((ushort)312)]
	[global::ProtoBuf.ProtoContract]
	public  class GC_OpenMail_Ret 
	{

		/// <summary>
		/// Writing this field directly skips the flag.
		/// </summary>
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

		private bool ResultHasVal = false;
	}
}
