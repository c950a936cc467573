/*
 * Reply message carrying only a required integer result code under protobuf tag 1, with a private
 * flag that the Result setter raises.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 升级公会阵法 回包
	/// </summary>
	[MessageAttribute((ushort)302)]
	[global::ProtoBuf.ProtoContract]
	public  class GC_UpgradeFormation_Ret 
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
		/// Zero still counts as specified.
		/// </summary>
		public bool ResultSpecified{
			get { var t =Result; return ResultHasVal; }
		}

		private bool ResultHasVal = false;
	}
}
