/*
 * Request message carrying one guild id as required protobuf field 1. The GuildId setter raises a
 * private flag, and GuildIdSpecified reports it, following the protobuf-net Specified naming
 * convention.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 清空公会申请名单
	/// </summary>
	[MessageAttribute((ushort)291)]
	[global::ProtoBuf.ProtoContract]
	public  class CG_ClearGuildProposers 
	{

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
		/// <summary>
		/// Checks only the flag, so GuildId = 0 set through the property still reports true.
		/// </summary>
		public bool GuildIdSpecified{
			get { var t =GuildId; return GuildIdHasVal; }
		}

		private bool GuildIdHasVal = false;
	}
}
