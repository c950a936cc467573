/*
 * Request message with a guild id at tag 1 and a stage at tag 2, each a required long whose setter
 * raises its own presence flag.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 拉取公会成员数据
	/// </summary>
	[MessageAttribute((ushort)285)]
	[global::ProtoBuf.ProtoContract]
	public  class CG_GetAllGuildMembersData 
	{

		/// <summary>
		/// Writing this public field directly skips the flag, so GuildIdSpecified stays false even
		/// though the value changes.
		/// </summary>
		public long _GuildId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public long GuildId
		{
			get { return _GuildId; }
			set 
			{
				this._GuildId = value;
				GuildIdHasVal = true;
			}
		}
		public bool GuildIdSpecified{
			get { var t =GuildId; return GuildIdHasVal; }
		}

		private bool GuildIdHasVal = false;
		public long _Stage;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public long Stage
		{
			get { return _Stage; }
			set 
			{
				this._Stage = value;
				StageHasVal = true;
			}
		}
		/// <summary>
		/// The answer comes from StageHasVal alone, so Stage = 0 set through the property reports
		/// true.
		/// </summary>
		public bool StageSpecified{
			get { var t =Stage; return StageHasVal; }
		}

		private bool StageHasVal = false;
	}
}
