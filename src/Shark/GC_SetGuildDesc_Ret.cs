/*
 * Reply message with a required result code and an optional description string, each tracked by a
 * flag its setter raises.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 设置公会描述回包
	/// </summary>
	[MessageAttribute((ushort)294)]
	[global::ProtoBuf.ProtoContract]
	public  class GC_SetGuildDesc_Ret 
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

		private bool ResultHasVal = false;
		public string _Desc;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public string Desc
		{
			get { return _Desc; }
			set 
			{
				this._Desc = value;
				DescHasVal = true;
			}
		}

		/// <summary>
		/// Reports false for a null description even when DescHasVal is true, so only a non-null
		/// value set through the property counts.
		/// </summary>
		public bool DescSpecified{
			get { return Desc!=null && DescHasVal; }
		}

		private bool DescHasVal = false;
	}
}
