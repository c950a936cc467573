/*
 * Reply message with three required integers at protobuf tags 1 to 3: a result code, a guild level
 * and a guild capital, each with a presence flag its setter raises.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 升级公会回包
	/// </summary>
	[MessageAttribute((ushort)300)]
	[global::ProtoBuf.ProtoContract]
	public  class GC_UpgradeGuild_Ret 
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
		public int _GuildLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int GuildLevel
		{
			get { return _GuildLevel; }
			set 
			{
				this._GuildLevel = value;
				GuildLevelHasVal = true;
			}
		}
		/// <summary>
		/// Only the flag matters, so GuildLevel = 0 set through the property reports true, while a
		/// level never set reports false.
		/// </summary>
		public bool GuildLevelSpecified{
			get { var t =GuildLevel; return GuildLevelHasVal; }
		}

		private bool GuildLevelHasVal = false;
		/// <summary>
		/// Writing this field directly leaves GuildCapitalSpecified false even though the value
		/// changes.
		/// </summary>
		public int _GuildCapital;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int GuildCapital
		{
			get { return _GuildCapital; }
			set 
			{
				this._GuildCapital = value;
				GuildCapitalHasVal = true;
			}
		}
		public bool GuildCapitalSpecified{
			get { var t =GuildCapital; return GuildCapitalHasVal; }
		}

		private bool GuildCapitalHasVal = false;
	}
}
