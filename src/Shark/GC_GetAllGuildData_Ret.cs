/*
 * Reply message with a required integer result and a repeated list of SMDGuildData entries under
 * tag 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 拉取所有公会数据回包
	/// </summary>
	[MessageAttribute((ushort)284)]
	[global::ProtoBuf.ProtoContract]
	public  class GC_GetAllGuildData_Ret 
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
		/// <summary>
		/// The list has no presence flag and starts empty, so a reply with no guilds carries zero
		/// entries rather than null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default,TypeName="Shark.SMDGuildData")]
		public List<SMDGuildData> GuildData = new List<SMDGuildData>();
	}
}
