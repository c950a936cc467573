/*
 * Request message holding one required guild id; a new instance reports GuildIdSpecified false
 * until GuildId is assigned through its setter.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 拉取公会申请人
	/// </summary>
	[MessageAttribute((ushort)289)]
	[global::ProtoBuf.ProtoContract]
	public  class CG_GetGuildProposers 
	{

		public long _GuildId;
		/// <summary>
		/// Tag 1 is the field's wire identity: renaming the property keeps the encoding compatible,
		/// but renumbering the tag does not.
		/// </summary>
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
	}
}
