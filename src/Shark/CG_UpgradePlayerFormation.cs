/*
 * Request message with a guild id at tag 1 and a formation index at tag 2, both required integers
 * whose setters raise separate presence flags.
 */
using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// 公会会员升级组织
	/// </summary>
	[MessageAttribute((ushort)303)]
	[global::ProtoBuf.ProtoContract]
	public  class CG_UpgradePlayerFormation 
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
		public int _FormationIndex;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int FormationIndex
		{
			get { return _FormationIndex; }
			set 
			{
				this._FormationIndex = value;
				FormationIndexHasVal = true;
			}
		}
		/// <summary>
		/// Depends only on FormationIndexHasVal, so an index of 0 set through the property reads as
		/// specified, while a field never set reads as not.
		/// </summary>
		public bool FormationIndexSpecified{
			get { var t =FormationIndex; return FormationIndexHasVal; }
		}

		private bool FormationIndexHasVal = false;
	}
}
