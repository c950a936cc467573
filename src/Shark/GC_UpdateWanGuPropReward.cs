/*
 * Message numbered 1476 with exactly the members and field numbers of the request numbered 1475: a
 * required nType and an optional nLevelRewardId.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1476)]
[global::ProtoBuf.ProtoContract()]
public class GC_UpdateWanGuPropReward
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
		/// Assigning nLevelRewardId = 0 makes this true; never assigning it keeps it false.
		/// </summary>
		public bool nLevelRewardIdSpecified { get { bool _x = nLevelRewardId != null; return _x && nLevelRewardIdHasVal; } }
		private   bool nLevelRewardIdHasVal = false;
}
}
