/*
 * Reply message with a required integer result and an optional name string, each guarded by a flag
 * its setter raises.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 获取公会会长回包
	/// </summary>
	[MessageAttribute((ushort)280)]
	[global::ProtoBuf.ProtoContract]
	public  class GC_GetGuildInheritor_Ret 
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
		public string _InheritorName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public string InheritorName
		{
			get { return _InheritorName; }
			set 
			{
				this._InheritorName = value;
				InheritorNameHasVal = true;
			}
		}

		/// <summary>
		/// Requires a non-null name as well as a setter call, so a reply that sets InheritorName =
		/// null reports the name as absent.
		/// </summary>
		public bool InheritorNameSpecified{
			get { return InheritorName!=null && InheritorNameHasVal; }
		}

		private bool InheritorNameHasVal = false;
	}
}
