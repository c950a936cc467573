/*
 * Reply message with a required result code, a repeated list of guild ids and an optional guild
 * name, at tags 1 to 3.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 快速加入公会回包
	/// </summary>
	[MessageAttribute((ushort)278)]
	[global::ProtoBuf.ProtoContract]
	public  class GC_QuickApplyGuild_Ret 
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
		/// A list rather than a single id: it starts empty and has no presence flag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName="Shark.long")]
		public List<long> GuildId = new List<long>();

		public string _GuildName;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public string GuildName
		{
			get { return _GuildName; }
			set 
			{
				this._GuildName = value;
				GuildNameHasVal = true;
			}
		}

		/// <summary>
		/// A null name reports false even after assignment.
		/// </summary>
		public bool GuildNameSpecified{
			get { return GuildName!=null && GuildNameHasVal; }
		}

		private bool GuildNameHasVal = false;
	}
}
