/*
 * Request message pairing a guild id with a description string, both required protobuf fields,
 * each with its own presence flag.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 设置公会描述
	/// </summary>
	[MessageAttribute((ushort)293)]
	[global::ProtoBuf.ProtoContract]
	public  class CG_SetGuildDesc 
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
		public string _Desc;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string Desc
		{
			get { return _Desc; }
			set 
			{
				this._Desc = value;
				DescHasVal = true;
			}
		}

		/// <summary>
		/// Unlike GuildIdSpecified, this also requires a non-null value, so Desc = null leaves the
		/// description unspecified even though DescHasVal is true.
		/// </summary>
		public bool DescSpecified{
			get { return Desc!=null && DescHasVal; }
		}

		private bool DescHasVal = false;
	}
}
