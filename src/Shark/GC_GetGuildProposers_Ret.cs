/*
 * Reply message with a required result code and a repeated list of SMDGuildProposer entries under
 * protobuf tag 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 拉取公会申请人回包
	/// </summary>
	[MessageAttribute((ushort)290)]
	[global::ProtoBuf.ProtoContract]
	public  class GC_GetGuildProposers_Ret 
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
		/// Starts as an empty list with no presence flag, so zero proposers are encoded as no
		/// entries for this tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default,TypeName="Shark.SMDGuildProposer")]
		public List<SMDGuildProposer> Proposers = new List<SMDGuildProposer>();
	}
}
