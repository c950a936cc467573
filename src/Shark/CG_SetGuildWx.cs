/*
 * Request message pairing a guild id with a Weixing string, both required protobuf fields with
 * presence flags raised by their setters.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 设置公会微信
	/// </summary>
	[MessageAttribute((ushort)297)]
	[global::ProtoBuf.ProtoContract]
	public  class CG_SetGuildWx 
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
		/// <summary>
		/// Writing this field directly leaves WeixingHasVal false.
		/// </summary>
		public string _Weixing;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public string Weixing
		{
			get { return _Weixing; }
			set 
			{
				this._Weixing = value;
				WeixingHasVal = true;
			}
		}

		/// <summary>
		/// Returns true only when the value is non-null and the setter has been called.
		/// </summary>
		public bool WeixingSpecified{
			get { return Weixing!=null && WeixingHasVal; }
		}

		private bool WeixingHasVal = false;
	}
}
