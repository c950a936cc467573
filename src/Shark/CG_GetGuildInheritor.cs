/*
 * Request message with one required guild id, tracked by a flag that only the GuildId setter
 * raises and GuildIdSpecified reports.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 获取公会会长
	/// </summary>
	[MessageAttribute((ushort)279)]
	[global::ProtoBuf.ProtoContract]
	public  class CG_GetGuildInheritor 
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
		public bool GuildIdSpecified{
			get { var t =GuildId; return GuildIdHasVal; }
		}

		/// <summary>
		/// Starts false, so a fresh instance reports the id as unspecified.
		/// </summary>
		private bool GuildIdHasVal = false;
	}
}
