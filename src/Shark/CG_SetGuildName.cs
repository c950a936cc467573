/*
 * Request message pairing a guild id with a new name string; both fields are required, and each is
 * tracked by a flag its setter raises.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 设置公会名称
	/// </summary>
	[MessageAttribute((ushort)295)]
	[global::ProtoBuf.ProtoContract]
	public  class CG_SetGuildName 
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

		private bool GuildIdHasVal = false;
		public string _Name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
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
		/// Name = null raises NameHasVal yet returns false here, because a null string also counts
		/// as absent.
		/// </summary>
		public bool NameSpecified{
			get { return Name!=null && NameHasVal; }
		}

		private bool NameHasVal = false;
	}
}
