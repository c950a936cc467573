/*
 * Request numbered 1475 whose field 1, nType, is required and whose field 2, nLevelRewardId, is
 * optional; both use the set-flag pattern.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1475)]
[global::ProtoBuf.ProtoContract()]
public class CG_UpdateWanGuPropReward
	{
		public   int _nType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int nType
		{
			get { return _nType; }
			set { _nType = value; nTypeHasVal = true;}
		}
		public bool nTypeSpecified { get { bool _x = nType != null; return _x && nTypeHasVal; } }
		private   bool nTypeHasVal = false;
		public   int _nLevelRewardId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int nLevelRewardId
		{
			get { return _nLevelRewardId; }
			set { _nLevelRewardId = value; nLevelRewardIdHasVal = true;}
		}
		/// <summary>
		/// Stays false when only nType is assigned, so the optional id can be left unset while
		/// nTypeSpecified reports true.
		/// </summary>
		public bool nLevelRewardIdSpecified { get { bool _x = nLevelRewardId != null; return _x && nLevelRewardIdHasVal; } }
		private   bool nLevelRewardIdHasVal = false;
}
}
