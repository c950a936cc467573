/*
 * Reply message with a result code, a single SMDGuildData and an integer stage, each a required
 * protobuf field whose setter raises its own presence flag.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 拉取公会成员数据回包
	/// </summary>
	[MessageAttribute((ushort)286)]
	[global::ProtoBuf.ProtoContract]
	public  class GC_GetAllGuildMembersData_Ret 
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
		/// Null on a new instance; GuildDataSpecified stays false until a non-null value is set
		/// through the property.
		/// </summary>
		public SMDGuildData _GuildData;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public SMDGuildData GuildData
		{
			get { return _GuildData; }
			set 
			{
				this._GuildData = value;
				GuildDataHasVal = true;
			}
		}
		/// <summary>
		/// Also checks for null, so GuildData = null reports false even though the flag is raised.
		/// </summary>
		public bool GuildDataSpecified{
			get { return GuildData!=null && GuildDataHasVal; }
		}

		private bool GuildDataHasVal = false;
		public int _Stage;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int Stage
		{
			get { return _Stage; }
			set 
			{
				this._Stage = value;
				StageHasVal = true;
			}
		}
		public bool StageSpecified{
			get { var t =Stage; return StageHasVal; }
		}

		private bool StageHasVal = false;
	}
}
