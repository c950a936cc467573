/*
 * Reply message with a required result code at tag 1 and an optional name string at tag 2, each
 * with a flag its setter raises.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 设置公会名称回包
	/// </summary>
	[MessageAttribute((ushort)296)]
	[global::ProtoBuf.ProtoContract]
	public  class GC_SetGuildName_Ret 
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
		public string _Name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public string Name
		{
			get { return _Name; }
			set 
			{
				this._Name = value;
				NameHasVal = true;
			}
		}

		/// <summary>
		/// Needs both NameHasVal and a non-null Name; assigning null yields false.
		/// </summary>
		public bool NameSpecified{
			get { return Name!=null && NameHasVal; }
		}

		private bool NameHasVal = false;
	}
}
